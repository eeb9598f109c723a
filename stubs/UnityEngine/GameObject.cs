// Stand-in for Unity's GameObject: components, activation and the messages that it sends.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public int layer;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
				Changed(value);
		}

		// This object has just become active, or inactive, in the hierarchy.
		internal void Changed(bool active)
		{
			if (!active)
				Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				if (active)
					behaviour.Enter();
				else if (behaviour.enabled)
					behaviour.Send("OnDisable");
			}
			foreach (var child in transform.children.ToList())
			{
				if (child.gameObject.activeSelf)
					child.gameObject.Changed(active);
			}
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			if (activeInHierarchy && component is MonoBehaviour)
				(component as MonoBehaviour).Enter();
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
			{
				T component = t.gameObject.GetComponent<T>();
				if (component != null)
					return component;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		internal void SendAll(string message, params object[] args)
		{
			foreach (var component in components.ToList())
				component.Send(message, args);
		}
	}
}
