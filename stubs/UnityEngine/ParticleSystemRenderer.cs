// Stand-in for Unity's ParticleSystemRenderer.
namespace UnityEngine
{
	public class ParticleSystemRenderer : Renderer
	{
	}
}
