/*
 * Spawns tornadoes from the pool and follows one clone along +z as it flies, stops at a wall or a
 * layer-8 car, expires and is reused.
 */
using System;
using Game.Character.CharacterController;
using Game.GlobalComponent;
using UnityEngine;
using Xunit;

// The spawner at the origin faces +z; the tornado's speed is 4, its first spawn at 4 s.
public class TornadoTests : Scene
{
	static GameObject Find(string name)
	{
		// Only active objects are searched, so an inactive or unknown name leaves Array.Find with
		// null, and .gameObject then throws.
		return Array.Find(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.gameObject.name == name).gameObject;
	}

	[Fact]
	public void TornadoFliesAndIsPooled()
	{
		d.move.timeOfLife = 2;
		d.wall.SetActive(false);
		d.scene.SetActive(true);
		Until(5);
		GameObject tornado = Find("Tornado(Clone)");
		// Spawned at 4 s with speed 4, it is near z = 4 one second later.
		Assert.InRange(tornado.transform.position.z, 3.6f, 4.1f);
		Until(6.2f);
		// With timeOfLife 2 it is gone by 6.2 s; the single move_forward_and_destroy below shows
		// that the spawn by 14.1 s reuses that same clone.
		Assert.False(tornado.activeSelf);
		Until(14.1f);
		Assert.True(tornado.activeSelf);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<move_forward_and_destroy>());
		Until(15.5f);
		d.Make("Car", 0, 6).AddComponent<Collider>().gameObject.layer = 8;
		Until(16.5f);
		PoolManager.Instance.GetFromPool(d.tornado);
		Until(17.1f);
		Assert.True(tornado.activeSelf);
	}

	[Fact]
	public void TornadoStopsAtAWall()
	{
		d.scene.SetActive(true);
		Until(6);
		GameObject tornado = Find("Tornado(Clone)");
		Vector3 stop = tornado.transform.position;
		// Unstopped, it would be near z = 8 at 6 s, so stopping at about 5 means the wall held it.
		Assert.InRange(stop.z, 5, 5.1f);
		Near(stop, Find("TornadoEnd(Clone)").transform.position);
		GameObject car = d.Make("Car", 0, 5);
		car.layer = 8;
		car.AddComponent<Collider>();
		Until(6.6f);
		Near(stop, tornado.transform.position);
		Until(7);
		Assert.False(tornado.activeSelf);
		car.SetActive(false);
		Until(15);
		Assert.InRange(tornado.transform.position.z, 3.2f, 4);
	}

	[Fact]
	public void WallOnAnotherLayerLetsItPass()
	{
		d.wall.layer = 5;
		d.scene.SetActive(true);
		Until(7);
		// Three seconds at speed 4 would reach z = 12, so anything past 8 means the wall on layer
		// 5 did not stop it.
		Assert.True(Find("Tornado(Clone)").transform.position.z > 8);
	}
}
