// Stand-in for Unity's Cloth: whether it simulates.
namespace UnityEngine
{
	public class Cloth : Component
	{
		public bool enabled = true;
	}
}
