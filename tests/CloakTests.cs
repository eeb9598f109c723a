/*
 * Drives the demo scene's cloak, clothes, cloth and town through quality changes, moto events,
 * hiding the rider and engine steps, and reads back active flags, enabled flags and the cloth's
 * renderer reference.
 */
using Game.GlobalComponent.Quality;
using UnityEngine;
using Xunit;

public class CloakTests : Scene
{
	[Fact]
	public void CloakShowsOnTheMoto()
	{
		d.scene.SetActive(true);
		QualityManager.ChangeQuality(QualityLvls.VeryLow, true);
		Engine.Step(0.02f);
		Assert.False(d.cloak.activeSelf);
		Assert.True(d.jacket.activeSelf && !d.hat.activeSelf);
		d.stuff.changeCloakOnMoto.Invoke();
		Assert.True(d.cloak.activeSelf && d.head.activeSelf);

		d.stuff.WornClothes = new[] { "Hat" };
		d.interactions.sinInMoto = true;
		d.interactions.sitInMotoEvent.Invoke();
		Assert.True(d.hat.activeSelf && !d.jacket.activeSelf);
		Assert.False(d.head.activeSelf || d.cloth.enabled);
		d.rider.SetActive(false);
		Assert.True(d.cloth.enabled);
		Assert.False(d.cloak.activeSelf);
		Engine.Reset();
		d.interactions.sitInMotoEvent.Invoke();
		Assert.False(d.cloak.activeSelf);
	}

	[Fact]
	public void UpdaterClearsTheClothsRendererInRealTime()
	{
		Time.timeScale = 0;
		d.scene.SetActive(true);
		Assert.Null(d.obiCloth.skinnedMeshRenderer);
		var renderer = d.cloak.GetComponent<SkinnedMeshRenderer>();
		d.obiCloth.skinnedMeshRenderer = renderer;
		// With timeScale 0 only unscaled time can run the clearing: three half-second steps (1.5
		// s) keep the renderer, and the fourth (2 s) clears it.
		for (int i = 0; i < 3; i++)
			Engine.Step(0.5f);
		Assert.Same(renderer, d.obiCloth.skinnedMeshRenderer);
		Engine.Step(0.5f);
		Assert.Null(d.obiCloth.skinnedMeshRenderer);

		// With the updater disabled, six more steps (3 s) leave the renderer assigned, so the
		// clearing depends on the updater being enabled.
		d.updater.enabled = false;
		d.obiCloth.skinnedMeshRenderer = renderer;
		for (int i = 0; i < 6; i++)
			Engine.Step(0.5f);
		Assert.Same(renderer, d.obiCloth.skinnedMeshRenderer);
	}

	[Fact]
	public void TownIsActivatedAtStart()
	{
		d.scene.SetActive(true);
		Assert.False(d.town.activeSelf);
		Engine.Step(0.02f);
		Assert.True(d.town.activeSelf);
	}
}
