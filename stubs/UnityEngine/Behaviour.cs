// Stand-in for Unity's Behaviour: a component that can be enabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		[SerializeField]
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject.activeInHierarchy)
					Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}
}
