// Stand-in for Unity's Coroutine: a routine that the engine resumes when its wait is over.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Func<bool> ready;
	}
}
