using System.Collections.Generic;
using Game.Character;
using Game.Character.CharacterController;
using Game.Character.WorldInteraction;
using Game.GlobalComponent;
using Game.GlobalComponent.Quality;
using Game.GlobalComponent.Qwest;
using Game.Items;
using Game.Weapons;
using Obi;
using UnityEngine;
using UnityEngine.UI;

// The scene, built in code as a scene file holds it: filled while inactive, as Unity fills fields before Awake.
// Activating scene starts it.
public class Demo
{
	public GameObject scene = new GameObject("Scene");
	public GameObject player, head, tornado, wall, smoke, block, shop, rider, jacket, hat, cloak, whirl, crate, falling, town;
	public Camera camera;
	public StuffManager stuff;
	public QwestCompletePanel panel;
	public PlayerInteractionsManager interactions;
	public SectorManager sectors;
	public move_forward_and_destroy move;
	public MeshRenderer renderer;
	public ParticleSystemRenderer smokeRenderer;
	public Material main = new Material { name = "main" }, low = new Material { name = "low" }, rich = new Material { name = "rich" };
	public SectorChilderShowing blockShowing;
	public Cloth cloth;
	public ObiCloth obiCloth;
	public CloakUpdaterManager updater;
	public Rigidbody body;
	public TimeBehaviour time;
	public TraceSFX tracer;
	public ParticleEmitter gunEmitter, otherEmitter;
	public EllipsoidParticleEmitter laserEmitter;

	public GameObject Make(string name, float x, float z, GameObject parent = null)
	{
		var obj = new GameObject(name);
		obj.transform.SetParent((parent ?? scene).transform);
		obj.transform.position = new Vector3(x, 0, z);
		return obj;
	}

	// What Odin loads into the serialized dictionary.
	static void Depend(GameObject holder, QualityLvls lvl, params IQualityDependence<QualityLvls>[] dependences)
	{
		typeof(QualityDependentObject).GetField("dependences", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(holder.AddComponent<QualityDependentObject>(),
			new Dictionary<QualityLvls, List<IQualityDependence<QualityLvls>>> { { lvl, new List<IQualityDependence<QualityLvls>>(dependences) } });
	}

	public Demo()
	{
		scene.SetActive(false);
		var managers = Make("Managers", 0, 0);
		managers.AddComponent<PoolManager>();
		managers.AddComponent<QualityManager>();
		stuff = managers.AddComponent<StuffManager>();
		stuff.WornClothes = new[] { "Jacket" };
		panel = managers.AddComponent<QwestCompletePanel>();
		panel.BuyItemText = Make("BuyItemPanel", 0, 0).AddComponent<Text>();
		panel.BuyItemText.gameObject.SetActive(false);
		camera = managers.AddComponent<Camera>();
		managers.AddComponent<CameraManager>().UnityCamera = camera;
		player = Make("Player", 50, 50);
		player.tag = "Player";
		head = Make("Head", 50, 50, player);
		player.AddComponent<HideMe>().Models = new[] { head };
		interactions = managers.AddComponent<PlayerInteractionsManager>();
		interactions.Player = player.AddComponent<Player>();
		interactions.Player.rootModel = player;
		sectors = managers.AddComponent<SectorManager>();
		sectors.target = player.transform;

		// Prefabs stay out of the scene: the pool copies them.
		tornado = new GameObject("Tornado");
		tornado.SetActive(false);
		move = tornado.AddComponent<move_forward_and_destroy>();
		move.timeOfLife = 10;
		tornado.AddComponent<Collider>().isTrigger = true;
		var stop = tornado.AddComponent<ReturtATornadoToPoolOnCollisionWithStaticObject>();
		stop.parentTornado = tornado;
		stop.endingTornado = new GameObject("TornadoEnd");
		stop.endingTornado.SetActive(false);
		stop.endingTornado.AddComponent<ParticleSystem>();
		Make("Spawner", 0, 0).AddComponent<SpawnATornado>().tornado = tornado;
		wall = Make("Wall", 0, 6);
		wall.layer = 27;
		wall.AddComponent<Collider>().size = new Vector3(10, 10, 1);

		var house = Make("House", 0, 30);
		renderer = house.AddComponent<MeshRenderer>();
		renderer.sharedMaterials = new[] { main, main };
		var toLow = ScriptableObject.CreateInstance<RendererQualityDependence>();
		toLow.material_low = low;
		toLow.material_main = main;
		Depend(house, QualityLvls.VeryLow, toLow);
		smoke = Make("Smoke", 0, 40);
		smoke.AddComponent<ParticleSystem>();
		smokeRenderer = smoke.AddComponent<ParticleSystemRenderer>();
		var toRich = ScriptableObject.CreateInstance<ParticleQualityDependence>();
		toRich.material = rich;
		Depend(smoke, QualityLvls.High, toRich, ScriptableObject.CreateInstance<MyEditedParticleQualityDependence>());
		Make("Culling", 0, 0).AddComponent<MyScriptSetLowQuality>();
		block = Make("Block", 450, 450);
		shop = Make("Shop", 450, 450, block);
		Make("Car", 450, 450, block);
		blockShowing = block.AddComponent<SectorChilderShowing>();

		rider = Make("Rider", 10, 10);
		jacket = Make("Jacket", 10, 10, rider);
		hat = Make("Hat", 10, 10, rider);
		rider.AddComponent<StuffHelper>().Clothes = new[] { jacket, hat };
		cloak = Make("Cloak", 10, 10, rider);
		cloth = cloak.AddComponent<Cloth>();
		cloak.AddComponent<SkinnedMeshRenderer>();
		rider.AddComponent<CloakMotoStuffHelperHelper>().cloak = cloak;
		obiCloth = cloak.AddComponent<ObiCloth>();
		updater = managers.AddComponent<CloakUpdaterManager>();
		updater.targetCloth = obiCloth;

		whirl = Make("Whirl", 100, 0);
		whirl.AddComponent<Collider>().isTrigger = true;
		whirl.AddComponent<ThewUp>();
		crate = Make("Crate", 100, 0.5f);
		crate.AddComponent<Collider>();
		crate.AddComponent<PseudoDynamicObject>();
		falling = Make("Falling", 200, 0);
		body = falling.AddComponent<Rigidbody>();
		time = falling.AddComponent<TimeBehaviour>();
		time.localTimeScale = 0.5f;

		tracer = Make("Tracer", 0, 0).AddComponent<TraceSFX>();
		gunEmitter = Make("GunTracer", 0, 0, tracer.gameObject).AddComponent<ParticleEmitter>();
		tracer.tracerGun = gunEmitter.gameObject;
		tracer.laserTracer = Make("LaserTracer", 0, 0, tracer.gameObject);
		laserEmitter = tracer.laserTracer.AddComponent<EllipsoidParticleEmitter>();
		otherEmitter = Make("Sparks", 0, 0, tracer.laserTracer).AddComponent<ParticleEmitter>();
		town = Make("Town", 0, 500);
		town.SetActive(false);
		Make("TownActivator", 0, 0).AddComponent<ActivateTown>().townForActivation = town;
	}
}
