/*
 * Checks when the block's shop shows as the player moves between 100-unit sectors, and where the
 * grid's edges and active sectors lie.
 */
using System.Reflection;
using Game.GlobalComponent;
using UnityEngine;
using Xunit;

// Sectors of 100 units, 10 a side, from the origin; the player at (50, 0, 50), the block at (450, 0, 450).
public class SectorTests : Scene
{
	[Fact]
	public void ChildrenShowWhileThePlayerIsNear()
	{
		d.scene.SetActive(true);
		Engine.Step(0.02f);
		Assert.False(d.shop.activeSelf);
		// (420, 0, 480) falls in the block's sector, which spans 400 to 500 on both axes.
		d.player.transform.position = new Vector3(420, 0, 480);
		Engine.Step(0.02f);
		Assert.True(d.shop.activeSelf);
		d.player.transform.position = new Vector3(50, 0, 50);
		Engine.Step(0.02f);
		Assert.False(d.shop.activeSelf);

		d.blockShowing.enabled = false;
		d.player.transform.position = new Vector3(420, 0, 480);
		Engine.Step(0.02f);
		Assert.False(d.shop.activeSelf);

		// The unloaded block's observer no longer hears the manager, which lives on.
		d.blockShowing.enabled = true;
		d.shop.SetActive(true);
		Engine.Reset();
		d.player.transform.position = new Vector3(50, 0, 50);
		// Update is private, so reflection calls it with the player back in sector 0.
		typeof(SectorManager).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d.sectors, null);
		Assert.True(d.shop.activeSelf);
	}

	[Fact]
	public void GridEndsAtItsEdges()
	{
		Assert.Equal(-1, d.sectors.GetSector(new Vector3(-1, 0, 50)));
		// The grid's upper edge is exclusive: 1000 on either axis is outside, while (999, 0, 999)
		// lies in the last sector, 99.
		Assert.Equal(-1, d.sectors.GetSector(new Vector3(50, 0, 1000)));
		Assert.Equal(-1, d.sectors.GetSector(new Vector3(1000, 0, 50)));
		Assert.Equal(99, d.sectors.GetSector(new Vector3(999, 0, 999)));
		d.player.transform.position = new Vector3(950, 0, 50);
		// With the player at (950, 0, 50), the point (850, 0, 150) sits in the diagonally adjacent
		// sector and counts as active; (50, 0, 150), nine columns away, does not.
		Assert.True(d.sectors.IsInActiveSector(new Vector3(850, 0, 150)));
		Assert.False(d.sectors.IsInActiveSector(new Vector3(50, 0, 150)));
	}
}
