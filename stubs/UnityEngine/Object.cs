// Stand-in for Unity's UnityEngine.Object: names, scene queries and Instantiate.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Instantiate copies every public or [SerializeField] field by reference, so arrays and lists
	/// stay shared with the original; Unity copies only serializable fields and gives the clone its
	/// own arrays and lists.
	/// </summary>
	public class Object
	{
		public string name;

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}

		public static GameObject Instantiate(GameObject original)
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (var pair in copies.Where(p => p.Key is Component))
			{
				// Public and [SerializeField] fields are copied, references into the copied hierarchy point at the copies.
				for (var t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
					{
						if (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
						{
							object value = f.GetValue(pair.Key);
							Object mapped;
							f.SetValue(pair.Value, value is Object && copies.TryGetValue((Object)value, out mapped) ? mapped : value);
						}
					}
				}
			}
			if (original.activeSelf)
				copy.SetActive(true);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(original.name) { layer = original.layer, tag = original.tag, activeSelf = parent != null && original.activeSelf };
			copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (var component in original.components.Skip(1))
				copies[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform, copies);
			return copy;
		}
	}
}
