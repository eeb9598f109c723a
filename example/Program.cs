using System;
using System.Collections.Generic;
using Game.GlobalComponent.Quality;
using Game.GlobalComponent.Qwest;
using UnityEngine;

// Plays the scene for 30 seconds through the engine stand-in and prints what happens.
// The calls whose callers are outside this project (settings menu, moto, gun, quest, level-up) are made here.
class Program
{
	static void Run(float until, Func<string> log)
	{
		while (Time.time < until - 0.01f)
			Engine.Step(0.05f);
		Debug.Log(until + " s: " + log());
	}

	static void Main()
	{
		var d = new Demo();
		d.scene.SetActive(true);
		Run(1, () => "town active " + d.town.activeSelf + ", cloak shown " + d.cloak.activeSelf + ", jacket shown " + d.jacket.activeSelf + ", house " + d.renderer.material.name
			+ ", shop shown " + d.shop.activeSelf + "; crate thrown to " + d.crate.transform.position + "; time-scaled body falling at " + d.body.velocity);
		// Its FixedUpdate logs every frame: put away once seen.
		d.falling.SetActive(false);
		QualityManager.ChangeQuality(QualityLvls.High, true);
		d.stuff.changeCloakOnMoto.Invoke();
		d.tracer.Emit(new Vector3(1, 2, 3), Vector3.right, false);
		Run(2, () => "High: house " + d.renderer.material.name + ", smoke " + d.smokeRenderer.material.name + ", layer 27 culled at " + d.camera.layerCullDistances[27] + "; cloak changed: shown " + d.cloak.activeSelf
			+ ", head shown " + d.head.activeSelf + "; tracer at " + d.tracer.transform.position + " facing " + d.tracer.transform.forward + ", emitted " + d.gunEmitter.particleCount);
		Run(5, () => "tornado spawned at 4 s, now at " + Tornado().transform.position);
		GameObject flying = Tornado();
		d.player.transform.position = new Vector3(420, 0, 480);
		QualityManager.ChangeQuality(QualityLvls.Ultra, true);
		Run(5.6f, () => "tornado stopped at " + flying.transform.position + ", ending at " + UnityEngine.Object.FindObjectsOfType<ParticleSystem>()[0].transform.position + "; shop shown " + d.shop.activeSelf);

		new QuestForBuyItem(new[] { new BaseTask() }) { buyItemReward = new BuyItemReward { isBuyRewardActive = true } }.MoveToTask(null);
		var achievement = new GetLevellAchievement();
		achievement.Init();
		achievement.GetLevelEvent(20);
		Run(7.5f, () => "tornado pooled: active " + flying.activeSelf + "; quest done, panel: " + d.panel.BuyItemText.text + "; level 20 achievement done " + achievement.achiveParams.achiveDone);
		QualityManager.ChangeQuality(QualityLvls.VeryLow, true);
		d.interactions.sinInMoto = true;
		d.interactions.sitInMotoEvent.Invoke();
		Run(13, () => "VeryLow: house " + d.renderer.material.name + ", layer 20 culled at " + d.camera.layerCullDistances[20] + "; seated: cloak shown " + d.cloak.activeSelf + ", cloth on " + d.cloth.enabled + ", head shown " + d.head.activeSelf);
		Run(15, () => "tornado again: same object " + (Tornado() == flying) + ", at " + flying.transform.position);
		QualityManager.ChangeQuality(QualityLvls.Low, true);
		d.rider.SetActive(false);
		Run(30, () => "Low: culling " + string.Join(",", new HashSet<float>(d.camera.layerCullDistances)) + "; rider away: cloak shown " + d.cloak.activeSelf + ", cloth on " + d.cloth.enabled);
		Engine.Reset();
	}

	static GameObject Tornado()
	{
		return UnityEngine.Object.FindObjectsOfType<Game.Character.CharacterController.move_forward_and_destroy>()[0].gameObject;
	}
}
