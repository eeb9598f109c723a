// Stand-in for Unity's UnityEvent.
using System;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action listeners;

		public void AddListener(Action call)
		{
			listeners += call;
		}

		public void RemoveListener(Action call)
		{
			listeners -= call;
		}

		public void Invoke()
		{
			if (listeners != null)
				listeners();
		}
	}
}
