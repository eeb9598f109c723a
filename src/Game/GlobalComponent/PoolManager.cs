using System.Collections.Generic;
using UnityEngine;

namespace Game.GlobalComponent {
	public class PoolManager : MonoBehaviour {
		public static PoolManager Instance;

		private Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>> ();
		private Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject> ();

		void Awake ()
		{
			Instance = this;
		}

		public GameObject GetFromPool (GameObject prefab)
		{
			List<GameObject> pool;
			if (!pools.TryGetValue (prefab, out pool)) {
				pool = pools [prefab] = new List<GameObject> ();
			}
			GameObject obj;
			if (pool.Count > 0) {
				obj = pool [pool.Count - 1];
				pool.RemoveAt (pool.Count - 1);
			} else {
				obj = Instantiate (prefab);
				prefabOf [obj] = prefab;
			}
			obj.SetActive (true);
			return obj;
		}

		public void ReturnToPool (GameObject obj)
		{
			obj.SetActive (false);
			GameObject prefab;
			// One already in its pool is not kept twice.
			if (prefabOf.TryGetValue (obj, out prefab) && !pools [prefab].Contains (obj)) {
				pools [prefab].Add (obj);
			}
		}
	}
}
