// Stand-in for Unity's legacy EllipsoidParticleEmitter.
namespace UnityEngine
{
	public class EllipsoidParticleEmitter : ParticleEmitter
	{
	}
}
