// Stand-in for Unity's ParticleSystem; it draws through the ParticleSystemRenderer beside it.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
	}
}
