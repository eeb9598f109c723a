/*
 * Checks which bodies around the trigger at (100, 0, 0) the throw-up pushes, how the local time
 * scale rescales a body and its time step, and which emitters the tracer fires.
 */
using Game.Enemy;
using UnityEngine;
using Xunit;

public class ThrowTests : Scene
{
	// A body in the trigger at (100, 0, 0), without gravity so that only a push moves it.
	Rigidbody Body(string name, float x, float z)
	{
		var body = d.Make(name, 100 + x, z);
		body.AddComponent<Collider>();
		var rigidbody = body.AddComponent<Rigidbody>();
		rigidbody.useGravity = false;
		return rigidbody;
	}

	[Fact]
	public void CrateIsThrownUp()
	{
		d.scene.SetActive(true);
		Until(0.2f);
		Assert.True(d.crate.GetComponent<Rigidbody>().velocity.y > 0 && d.crate.transform.position.y > 0);
	}

	[Fact]
	public void ThrowUpTellsItsTargetsApart()
	{
		// The crate stays off during the first step, so that only the newly built targets are
		// tested.
		d.crate.SetActive(false);
		var player = Body("Player", 0.5f, 0);
		player.gameObject.tag = "Player";
		var hips = Body("Hips", 0, 0.5f);
		var plain = Body("Plain", 0, -0.5f);
		var car = Body("Car", 5, 5);
		// Only the car's child collider lies in the trigger, yet the car's own body at (105, 0, 5)
		// is the one pushed and spun.
		d.Make("Collider", 99.5f, 0, car.gameObject).AddComponent<Collider>();
		var npc = d.Make("Npc", 99.5f, 0.5f);
		npc.AddComponent<Collider>();
		var status = npc.AddComponent<HumanoidStatusNPC>();
		var spine = d.Make("Spine", 99.5f, 9, npc).AddComponent<Rigidbody>();
		spine.isKinematic = true;
		d.scene.SetActive(true);
		Engine.Step(0.02f);
		Assert.Equal(-11, status.Health);
		Assert.True(!spine.isKinematic && spine.velocity.y > 0);
		Assert.True(car.velocity.y > 0 && car.angularVelocity.magnitude > 0);
		Near(new Vector3(), player.velocity);
		Near(new Vector3(), plain.velocity);

		d.crate.SetActive(true);
		plain.transform.position = new Vector3(100, 0, -5);
		Engine.Step(0.02f);
		Assert.True(d.crate.GetComponent<Rigidbody>().velocity.y > 0);
		plain.transform.position = new Vector3(100, 0, -0.5f);
		Until(3);
		Assert.True(plain.velocity.y > 0);
		// The hips end where their start (100, 0, 0.5) lands when turned 100° about the vertical
		// through (100, 0, 0): 0.5·sin 100° = 0.4924 and 0.5·cos 100° = -0.0868, so they are still
		// 0.5 away and at rest.
		Near(new Vector3(100.4924f, 0, -0.0868f), hips.transform.position);
		Near(new Vector3(), hips.velocity);
	}

	[Fact]
	public void LocalTimeScaleSlowsTheBody()
	{
		d.time.localTimeScale = 1;
		d.body.velocity = new Vector3(4, 0, 0);
		d.body.drag = 2;
		d.time.localTimeScale = 0.5f;
		// Halving the local scale halves velocity (4 to 2) and drag (2 to 1) and doubles mass (1
		// to 2); passing through 0 and back to 0.5 gives the same values.
		Near(new Vector3(2, 1, 2), new Vector3(d.body.velocity.x, d.body.drag, d.body.mass));
		d.time.localTimeScale = 0;
		d.time.localTimeScale = 0.5f;
		Near(new Vector3(2, 1, 2), new Vector3(d.body.velocity.x, d.body.drag, d.body.mass));
		d.body.velocity = new Vector3();
		d.body.drag = 0;
		d.scene.SetActive(true);
		Until(1);
		// -9.81/4 equals gravity times 0.5 squared over 1 s.
		Assert.Equal(-9.81f / 4, d.body.velocity.y, 1);
		Time.timeScale = 0.5f;
		Engine.Step(0.02f);
		// 0.005 = the 0.02 s step × Time.timeScale 0.5 × localTimeScale 0.5.
		Assert.Equal(0.005f, d.time.localDeltaTime, 4);
	}

	[Fact]
	public void TracerEmitsFromTheChosenEmitters()
	{
		d.scene.SetActive(true);
		d.tracer.Emit(new Vector3(1, 2, 3), Vector3.right, false);
		Near(new Vector3(1, 2, 3), d.tracer.transform.position);
		Near(Vector3.right, d.tracer.transform.forward);
		// Emit with false fires only the gun emitter and with true only the laser emitter; the
		// counts add up over both calls.
		Assert.Equal((1, 0, 0), (d.gunEmitter.particleCount, d.laserEmitter.particleCount, d.otherEmitter.particleCount));
		d.tracer.Emit(new Vector3(4, 5, 6), Vector3.up, true);
		Near(Vector3.up, d.tracer.transform.forward);
		Assert.Equal((1, 1, 0), (d.gunEmitter.particleCount, d.laserEmitter.particleCount, d.otherEmitter.particleCount));
	}
}
