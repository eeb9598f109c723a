// Stand-in for Unity's Rigidbody: Engine.Step moves it; forces change its velocity over one physics step.
namespace UnityEngine
{
	/// <summary>
	/// AddForce and AddTorque change velocity at once here; Unity applies them in the next physics
	/// step.
	/// </summary>
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (!isKinematic)
				velocity += Change(force, mode);
		}

		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (!isKinematic)
				angularVelocity += Change(torque, mode);
		}

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		public void MoveRotation(Quaternion rotation)
		{
			transform.rotation = rotation;
		}

		Vector3 Change(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange)
				return force;
			if (mode == ForceMode.Impulse)
				return force / mass;
			return mode == ForceMode.Acceleration ? force * Time.fixedDeltaTime : force * Time.fixedDeltaTime / mass;
		}
	}
}
