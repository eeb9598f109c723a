/*
 * Switches QualityManager between levels and checks what follows: the renderer's material slots,
 * the smoke's material and activity, Unity's quality index, the camera's per-layer cull distances
 * and the block-showing component.
 */
using Game.GlobalComponent.Quality;
using UnityEngine;
using Xunit;

public class QualityTests : Scene
{
	[Fact]
	public void DependencesFollowTheLevel()
	{
		d.scene.SetActive(true);
		QualityManager.ChangeQuality(QualityLvls.VeryLow, true);
		Engine.Step(0.02f);
		Assert.Equal(new[] { d.low, d.low }, d.renderer.sharedMaterials);
		QualityManager.ChangeQuality(QualityLvls.High, true);
		Assert.Equal(new[] { d.main, d.main }, d.renderer.sharedMaterials);
		Assert.Same(d.rich, d.smokeRenderer.material);
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		QualityManager.ChangeQuality(QualityLvls.Ultra, true);
		Assert.False(d.smoke.activeSelf);
		QualityManager.ChangeQuality(QualityLvls.High, true);
		Assert.True(d.smoke.activeSelf);
	}

	[Fact]
	public void CullingFollowsTheLevel()
	{
		d.scene.SetActive(true);
		QualityManager.ChangeQuality(QualityLvls.VeryLow, true);
		Until(9.9f);
		Assert.Equal(0, d.camera.layerCullDistances[20]);
		// Resetting the materials to main between the two waits shows that the change near 10 s
		// also puts the low material back: at 9.9 s layer 20 still culls at 0, at 10.1 s at 30.
		d.renderer.sharedMaterials = new[] { d.main };
		Until(10.1f);
		Assert.Equal(30, d.camera.layerCullDistances[20]);
		Assert.Same(d.low, d.renderer.material);
		Assert.False(d.blockShowing.enabled);

		QualityManager.ChangeQuality(QualityLvls.Ultra, true);
		Assert.Equal(300, d.camera.layerCullDistances[27]);
		Assert.True(d.blockShowing.enabled);
		// Low zeroes every layer's distance but leaves blockShowing enabled as Ultra set it.
		QualityManager.ChangeQuality(QualityLvls.Low, true);
		Assert.All(d.camera.layerCullDistances, distance => Assert.Equal(0, distance));
		Assert.True(d.blockShowing.enabled);
	}
}
