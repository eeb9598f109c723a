// Stand-in for Unity's legacy ParticleEmitter: it counts what it emitted.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public int particleCount;

		public void Emit()
		{
			particleCount++;
		}
	}
}
