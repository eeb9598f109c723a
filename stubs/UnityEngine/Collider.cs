// Stand-in for Unity's Collider: a box of the given size around its transform.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			Vector3 c = transform.position, h = size / 2;
			return new Vector3(Math.Clamp(position.x, c.x - h.x, c.x + h.x), Math.Clamp(position.y, c.y - h.y, c.y + h.y), Math.Clamp(position.z, c.z - h.z, c.z + h.z));
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position, h = (size + other.size) / 2;
			return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y && Math.Abs(d.z) <= h.z;
		}
	}
}
