using System;
using Game.Character.CharacterController;
using UnityEngine;
using Xunit;

// The spawner at the origin faces +z; the tornado's speed is 4, its first spawn at 4 s.
public class TornadoTests : Scene
{
	static GameObject Find(string name)
	{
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
		Assert.InRange(tornado.transform.position.z, 3.6f, 4.1f);
		Until(6.2f);
		Assert.False(tornado.activeSelf);
		Until(14.1f);
		Assert.True(tornado.activeSelf);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<move_forward_and_destroy>());
	}

	[Fact]
	public void TornadoStopsAtAWall()
	{
		d.scene.SetActive(true);
		Until(6);
		GameObject tornado = Find("Tornado(Clone)");
		Vector3 stop = tornado.transform.position;
		Assert.InRange(stop.z, 5, 5.1f);
		Near(stop, Find("TornadoEnd(Clone)").transform.position);
		Until(6.6f);
		Near(stop, tornado.transform.position);
		Until(7);
		Assert.False(tornado.activeSelf);
		Until(15);
		Assert.InRange(tornado.transform.position.z, 3.2f, 4);
	}

	[Fact]
	public void WallOnAnotherLayerLetsItPass()
	{
		d.wall.layer = 5;
		d.scene.SetActive(true);
		Until(7);
		Assert.True(Find("Tornado(Clone)").transform.position.z > 8);
	}
}
