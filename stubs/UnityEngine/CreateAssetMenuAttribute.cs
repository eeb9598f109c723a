// Stand-in for Unity's CreateAssetMenu: the editor's menu entry, which has no editor here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName;
		public string menuName;
		public int order;
	}
}
