// Stand-in for Unity's Camera: a distance a layer, 0 meaning the far clip plane.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float[] layerCullDistances = new float[32];
	}
}
