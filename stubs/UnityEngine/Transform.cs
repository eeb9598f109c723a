// Stand-in for Unity's Transform: a pose in the world, made from the local one and the parent's.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// SetParent sends no OnTransformParentChanged to the moved child, unlike Unity, and nothing
	/// stops a transform being parented under itself or its own child, which Unity refuses.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// The world pose stays as it was.
		public void SetParent(Transform newParent)
		{
			Transform oldParent = parentTransform;
			if (oldParent == newParent)
				return;
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (oldParent != null)
				oldParent.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			position = worldPosition;
			rotation = worldRotation;
			if (oldParent != null)
				oldParent.gameObject.SendAll("OnTransformChildrenChanged");
			if (newParent != null)
				newParent.gameObject.SendAll("OnTransformChildrenChanged");
		}
	}
}
