// Stand-in for Obi's ObiCloth: the skinned mesh renderer that the cloth simulates, taken up afresh once cleared.
using UnityEngine;

namespace Obi
{
	public class ObiCloth : MonoBehaviour
	{
		public SkinnedMeshRenderer skinnedMeshRenderer;

		void Update()
		{
			if (skinnedMeshRenderer == null)
				skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
		}

		public void Null_for_skinnedMeshRenderer()
		{
			skinnedMeshRenderer = null;
		}
	}
}
