// Stand-in for Unity's Renderer: its materials, handed out as a copy.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] slots = new Material[1];

		public Material material
		{
			get { return slots[0]; }
			set { slots[0] = value; }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])slots.Clone(); }
			set { slots = (Material[])value.Clone(); }
		}
	}
}
