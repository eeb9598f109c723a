// Stand-in for the Unity player loop: Step plays one frame of the scene, Reset unloads it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<(float time, MonoBehaviour behaviour, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;
		static float realtime;

		// Advances the game by that many unscaled seconds.
		public static void Step(float seconds)
		{
			frame++;
			realtime += seconds;
			Time.deltaTime = Time.fixedDeltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var behaviour in Live<MonoBehaviour>())
			{
				if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
			}
			Send("FixedUpdate");
			Simulate();
			Send("Update");
			foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(invoke);
				invoke.behaviour.Send(invoke.method);
			}
			foreach (var coroutine in coroutines.ToList())
			{
				if (coroutines.Contains(coroutine) && coroutine.ready())
					Resume(coroutine);
			}
		}

		// Ends the scene as Unity unloads one, and sets time back.
		public static void Reset()
		{
			foreach (var root in objects.Where(o => o.transform.parent == null && o.activeSelf).ToList())
				root.Changed(false);
			foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (behaviour.awoken)
					behaviour.Send("OnDestroy");
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			touching.Clear();
			frame = 0;
			realtime = Time.time = 0;
			Time.timeScale = 1;
		}

		internal static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			int since = frame;
			float time = Time.time, real = realtime;
			object wait = coroutine.routine.Current;
			if (wait is WaitForSeconds)
				coroutine.ready = () => Time.time >= time + ((WaitForSeconds)wait).seconds;
			else if (wait is WaitForSecondsRealtime)
				coroutine.ready = () => realtime >= real + ((WaitForSecondsRealtime)wait).seconds;
			else
				coroutine.ready = () => frame > since;
		}

		static List<T> Live<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
		}

		static void Send(string message)
		{
			foreach (var behaviour in Live<MonoBehaviour>())
			{
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
					behaviour.Send(message);
			}
		}

		static void Simulate()
		{
			float dt = Time.fixedDeltaTime;
			foreach (var body in Live<Rigidbody>().Where(b => !b.isKinematic))
			{
				if (body.useGravity)
					body.velocity += Physics.gravity * dt;
				body.velocity *= 1f / (1f + body.drag * dt);
				body.angularVelocity *= 1f / (1f + body.angularDrag * dt);
				body.transform.position += body.velocity * dt;
				float turn = body.angularVelocity.magnitude;
				if (turn > 0)
					body.transform.rotation = Quaternion.AngleAxis(turn * dt * 57.29578f, body.angularVelocity / turn) * body.transform.rotation;
			}
			List<Collider> colliders = Live<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
				}
			}
			foreach (var pair in now.Where(p => !touching.Contains(p)).ToList())
			{
				pair.Item1.gameObject.SendAll("OnTriggerEnter", pair.Item2);
				pair.Item2.gameObject.SendAll("OnTriggerEnter", pair.Item1);
			}
			touching = now;
		}
	}
}
