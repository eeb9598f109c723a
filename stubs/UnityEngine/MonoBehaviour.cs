// Stand-in for Unity's MonoBehaviour: Awake and OnEnable on activation, Invoke and coroutines.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, StartCoroutine in this stub starts a coroutine even while its GameObject is
	/// inactive.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		internal void Enter()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (enabled)
				Send("OnEnable");
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((Time.time + time, this, methodName));
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.invokes.Exists(i => i.behaviour == this && i.method == methodName);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.behaviour == this && i.method == methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Resume(coroutine);
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine)
		{
			Engine.coroutines.Remove(routine);
		}
	}
}
