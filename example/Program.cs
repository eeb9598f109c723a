using System.Collections.Generic;
using Game.Character;
using Game.Character.CharacterController;
using Game.Character.WorldInteraction;
using Game.Enemy;
using Game.GlobalComponent;
using Game.GlobalComponent.Quality;
using Game.GlobalComponent.Qwest;
using Game.Items;
using Game.Weapons;
using Obi;
using UnityEngine;
using UnityEngine.UI;

// Builds one scene as a scene file holds it, and plays 30 seconds of it through the engine stand-in.
// The calls whose callers are outside this project (settings menu, moto, gun, quest, level-up) are made here.
class Program
{
    static GameObject scene = new GameObject("Scene");

    static GameObject Make(string name, float x, float z, GameObject parent = null)
    {
        var obj = new GameObject(name);
        obj.transform.SetParent((parent ?? scene).transform);
        obj.transform.position = new Vector3(x, 0, z);
        return obj;
    }

    static void Run(float until, System.Func<string> log)
    {
        while (Time.time < until - 0.01f)
            Engine.Step(0.05f);
        Debug.Log(until + " s: " + log());
    }

    static void Main()
    {
        // Unity fills the fields before Awake: the scene is filled while inactive, then activated.
        scene.SetActive(false);
        var managers = Make("Managers", 0, 0);
        managers.AddComponent<PoolManager>();
        managers.AddComponent<QualityManager>();
        var stuff = managers.AddComponent<StuffManager>();
        stuff.WornClothes = new[] { "Jacket" };
        var panel = managers.AddComponent<QwestCompletePanel>();
        panel.BuyItemPanel = Make("BuyItemPanel", 0, 0, managers);
        panel.BuyItemPanel.SetActive(false);
        panel.BuyItemText = panel.BuyItemPanel.AddComponent<Text>();
        var camera = managers.AddComponent<Camera>();
        managers.AddComponent<CameraManager>().UnityCamera = camera;
        var player = Make("Player", 50, 50);
        var model = Make("PlayerModel", 50, 50, player);
        var head = Make("Head", 50, 50, model);
        model.AddComponent<HideMe>().Models = new[] { head };
        var interactions = managers.AddComponent<PlayerInteractionsManager>();
        interactions.Player = player.AddComponent<Player>();
        interactions.Player.rootModel = model;
        managers.AddComponent<SectorManager>().target = player.transform;

        // Prefabs stay out of the scene: the pool copies them.
        var tornado = new GameObject("Tornado");
        tornado.SetActive(false);
        tornado.AddComponent<move_forward_and_destroy>().timeOfLife = 10;
        tornado.AddComponent<Collider>().isTrigger = true;
        var stop = tornado.AddComponent<ReturtATornadoToPoolOnCollisionWithStaticObject>();
        stop.parentTornado = tornado;
        stop.endingTornado = new GameObject("TornadoEnd");
        stop.endingTornado.SetActive(false);
        Make("Spawner", 0, 0).AddComponent<SpawnATornado>().tornado = tornado;
        var wall = Make("Wall", 0, 6);
        wall.layer = 27;
        wall.AddComponent<Collider>().size = new Vector3(10, 10, 1);

        var house = Make("House", 0, 30);
        var renderer = house.AddComponent<MeshRenderer>();
        var toLow = ScriptableObject.CreateInstance<RendererQualityDependence>();
        toLow.material_low = new Material { name = "low" };
        renderer.materials = new[] { toLow.material_main = new Material { name = "main" }, toLow.material_main };
        Depend(house, QualityLvls.VeryLow, toLow);
        Make("Culling", 0, 0).AddComponent<MyScriptSetLowQuality>();

        var block = Make("Block", 450, 450);
        var shop = Make("Shop", 451, 450, block);
        block.AddComponent<SectorChilderShowing>();

        var rider = Make("Rider", 10, 10);
        var jacket = Make("Jacket", 10, 10, rider);
        rider.AddComponent<StuffHelper>().Clothes = new[] { jacket, Make("Hat", 10, 10, rider) };
        var cloak = Make("Cloak", 10, 10, rider);
        var cloth = cloak.AddComponent<Cloth>();
        rider.AddComponent<CloakMotoStuffHelperHelper>().cloak = cloak;
        managers.AddComponent<CloakUpdaterManager>().targetCloth = cloak.AddComponent<ObiCloth>();

        var whirl = Make("Whirl", 100, 0);
        whirl.AddComponent<Collider>().isTrigger = true;
        whirl.AddComponent<ThewUp>();
        var crate = Make("Crate", 100, 0.5f);
        crate.AddComponent<Collider>();
        crate.AddComponent<PseudoDynamicObject>();
        var falling = Make("Falling", 200, 0);
        var body = falling.AddComponent<Rigidbody>();
        falling.AddComponent<TimeBehaviour>().localTimeScale = 0.5f;

        var gun = Make("Tracer", 0, 0);
        var emitter = Make("GunTracer", 0, 0, gun).AddComponent<ParticleEmitter>();
        var tracer = gun.AddComponent<TraceSFX>();
        tracer.tracerGun = emitter.gameObject;
        tracer.laserTracer = Make("LaserTracer", 0, 0, gun);
        tracer.laserTracer.AddComponent<EllipsoidParticleEmitter>();
        var town = Make("Town", 0, 500);
        town.SetActive(false);
        Make("TownActivator", 0, 0).AddComponent<ActivateTown>().townForActivation = town;

        scene.SetActive(true);
        Run(1, () => "town active " + town.activeSelf + ", cloak shown " + cloak.activeSelf + ", rider's jacket shown " + jacket.activeSelf);
        Debug.Log("house " + renderer.materials[0].name + "; block's shop shown " + shop.activeSelf + "; crate thrown to " + crate.transform.position + "; time-scaled body falling at " + body.velocity);
        // Its FixedUpdate logs every frame: put away once seen.
        falling.SetActive(false);
        QualityManager.ChangeQuality(QualityLvls.Ultra, true);
        Run(2, () => "Ultra: house " + renderer.materials[0].name + ", layer 27 culled at " + camera.layerCullDistances[27]);
        stuff.changeCloakOnMoto.Invoke();
        Run(3, () => "cloak changed: cloak shown " + cloak.activeSelf + ", head shown " + head.activeSelf);
        tracer.Emit(new Vector3(1, 2, 3), Vector3.right, false);
        Run(5, () => "tracer at " + gun.transform.position + " facing " + gun.transform.forward + ", emitted " + emitter.particleCount);
        GameObject flying = FindObject("Tornado(Clone)");
        player.transform.position = new Vector3(420, 0, 480);
        Run(5.6f, () => "tornado stopped at " + flying.transform.position + ", ending at " + FindObject("TornadoEnd(Clone)").transform.position + "; shop shown " + shop.activeSelf);
        Run(7.5f, () => "tornado pooled: active " + flying.activeSelf);

        BaseTask[] tasks = { new BaseTask(), new BaseTask() };
        var quest = new QuestForBuyItem(tasks) { buyItemReward = new BuyItemReward { isBuyRewardActive = true } };
        quest.MoveToTask(tasks[1]);
        quest.MoveToTask(null);
        var achievement = new GetLevellAchievement();
        achievement.Init();
        achievement.GetLevelEvent(20);
        Run(8, () => "quest done, panel: " + panel.BuyItemText.text + "; level 20 achievement done " + achievement.achiveParams.achiveDone);
        QualityManager.ChangeQuality(QualityLvls.VeryLow, true);
        interactions.sinInMoto = true;
        interactions.sitInMotoEvent.Invoke();
        Run(13, () => "VeryLow: house " + renderer.materials[0].name + ", layer 20 culled at " + camera.layerCullDistances[20] + "; seated: cloak shown " + cloak.activeSelf + ", cloth on " + cloth.enabled + ", head shown " + head.activeSelf);
        Run(15, () => "tornado again: same object " + (FindObject("Tornado(Clone)") == flying) + ", at " + flying.transform.position);
        QualityManager.ChangeQuality(QualityLvls.Low, true);
        rider.SetActive(false);
        Run(30, () => "Low: culling " + string.Join(",", new HashSet<float>(camera.layerCullDistances)) + "; rider away: cloak shown " + cloak.activeSelf + ", cloth on " + cloth.enabled);
        Engine.Reset();
    }

    // What Odin loads into the serialized dictionary.
    static void Depend(GameObject holder, QualityLvls lvl, IQualityDependence<QualityLvls> dependence)
    {
        var field = typeof(QualityDependentObject).GetField("dependences", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        field.SetValue(holder.AddComponent<QualityDependentObject>(), new Dictionary<QualityLvls, List<IQualityDependence<QualityLvls>>> { { lvl, new List<IQualityDependence<QualityLvls>> { dependence } } });
    }

    static GameObject FindObject(string name)
    {
        foreach (var transform in Object.FindObjectsOfType<Transform>())
        {
            if (transform.gameObject.name == name)
                return transform.gameObject;
        }
        return null;
    }
}
