// The game's scenes, built in code the way the Unity scenes hold them: the GameObjects, components and inspector
// references that the scripts use. Fill sets each reference left unassigned to a blank placeholder named after the
// field, where the Unity scene would hold art: an engine or plug-in component (the object's own one where it has it),
// or, for a game script, a hidden object holding it, as the scene's panels and prefabs are hidden until used.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
    static readonly Vector3[] spawnPoints = { new Vector3(0, 0, 40), new Vector3(-15, 0, 45), new Vector3(15, 0, 45), new Vector3(-30, 0, 50), new Vector3(30, 0, 50) };

    public static void Register()
    {
        Engine.Register("Menu", Menu);
        Engine.Register("LoadingScene", () => Go("SwitchScreen").AddComponent<SwitchScreenScript>());
        for (int i = 0; i < 5; i++) Engine.Register("Level" + i, () => Level(false));
        Engine.Register("TrainingLevel", () => Level(true));
    }

    static void Menu()
    {
        if (!Object.FindObjectOfType<LevelDataLoader>()) Missions();
        if (!Object.FindObjectOfType<InAppHandler>()) Go("InAppHandler").AddComponent<InAppHandler>();
        Go("MainMenu").AddComponent<MainMenu>();
        GameObject levels = Go("Levels");
        LevelButtonsInitializer list = levels.AddComponent<LevelButtonsInitializer>();
        string[] messages = { "Take out the sentry.", "Take out both guards, spare the driver.", "Clear the rooftop, spare the hostage.", "Stop the convoy, spare the civilians.", "Eliminate the whole squad." };
        int[] unlockXP = { 0, 0, 2, 5, 8 };
        for (int i = 0; i < 5; i++)
        {
            LevelButtonController button = Go((i + 1).ToString(), levels.transform, new Vector3(3 * i, 0, 0)).AddComponent<LevelButtonController>();
            button.unlockXP = unlockXP[i];
            button.message = messages[i];
            button.reward = 100 * (i + 1);
            button.type = (LevelButtonController.MissionType)(i % 2);
            button.currentState = Go("Current", button.transform);
            button.currentState.AddComponent<tk2dSprite>();
            Text("MasteryPercecntage", button.currentState.transform);
            button.lockedState = Go("Locked", button.transform);
            Text("UnlockConditionText", button.lockedState.transform);
            button.missionNoTxt = new[] { Text("MissionNumber", button.transform) };
            button.KPCount = new[] { Text("KP", button.transform) };
            Fill(button);
        }
        Transform panel = Go("MissionPanel").transform;
        list.message = Text("Message", panel);
        list.reward = Text("Reward", panel);
        list.scroll = Go("ScrollArea").AddComponent<tk2dUIScrollableArea>();
        list.scroll.ContentLength = 12;
        list.content = levels.transform;
        GameObject store = Go("StorePanel");
        Fill(store.AddComponent<InAppScreenHandler>());
        store.SetActive(false);
    }

    // episode 1: each mission's soldiers and civilians
    static void Missions()
    {
        LevelDataLoader loader = Go("LevelDataLoader").AddComponent<LevelDataLoader>();
        EnemyDO soldier = new EnemyDO { prefab = Enemy("Soldier", loader.transform, false) };
        EnemyDO civilian = new EnemyDO { prefab = Enemy("Civilian", loader.transform, true) };
        int[,] counts = { { 1, 0 }, { 2, 1 }, { 3, 1 }, { 3, 2 }, { 4, 1 } };
        loader.ep1 = new LevelData[5];
        for (int i = 0; i < 5; i++)
            loader.ep1[i] = new LevelData { enemyCount = new[] { counts[i, 0], counts[i, 1] }, enemyData = new[] { soldier, civilian } };
        loader.ep2 = loader.ep1;
    }

    static GameObject Enemy(string name, Transform parent, bool civilian)
    {
        GameObject enemy = Prefab(name, parent);
        enemy.tag = "enemy";
        EnemyScript script = enemy.AddComponent<EnemyScript>();
        script.isCivilian = civilian;
        script.isSoldier = !civilian;
        script.health = civilian ? 50 : 100;
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<Animator>();
        ModelAnimatorScript animator = enemy.AddComponent<ModelAnimatorScript>();
        animator.is_play_default_anim = true;
        BoxCollider body = enemy.AddComponent<BoxCollider>();
        body.center = new Vector3(0, 0.75f, 0);
        body.size = new Vector3(0.8f, 1.5f, 0.5f);
        Go("Head", enemy.transform, new Vector3(0, 1.7f, 0)).AddComponent<BoxCollider>().size = Vector3.one * 0.5f;
        Go("Spine", enemy.transform, new Vector3(0, 1.2f, 0)).AddComponent<DummyScript>();
        Fill(script);
        Fill(animator);
        return enemy;
    }

    static void Level(bool training)
    {
        GameObject rig = Go("CameraParent", null, new Vector3(0, 1.7f, 0));
        GameObject cam = Go("Camera", rig.transform);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        MouseLook look = cam.AddComponent<MouseLook>();
        cam.AddComponent<CameraFade>();
        cam.AddComponent<DragRecognizer>();
        cam.AddComponent<FingerDownDetector>();
        look.CameraParent = rig;
        look.isMovementDisabled = true;
        GameObject sniper = Go("Sniper", cam.transform);
        look._SniperAnimator = sniper.AddComponent<Animator>();
        Go("Body", sniper.transform).AddComponent<SkinnedMeshRenderer>();
        Go("Dummy", cam.transform).AddComponent<DummyScript>();
        Go("Empty", cam.transform).AddComponent<EmptyScript>();
        GameObject emitPoint = Go("CannonEmitPoint", cam.transform);
        emitPoint.tag = "CannonEmitPoint";
        look.killShotBullet = Go("KillShotBullet", emitPoint.transform);
        Go("Fire Burst", look.killShotBullet.transform);
        look.KillShotCamera = Go("KillShotCamera", cam.transform).AddComponent<Animation>();
        look.killshotShell = Go("KillShotShell", cam.transform);
        look.killshotShell.AddComponent<MeshRenderer>();
        GameObject sticky = Go("StickyBullet", cam.transform), stickyLight = Prefab("StickyBulletLight", cam.transform);
        Go("Mesh", sticky.transform).AddComponent<MeshRenderer>();
        Go("Light", sticky.transform).AddComponent<StickyBulletLight>().gameObject.AddComponent<Light>();
        stickyLight.AddComponent<Light>();
        stickyLight.AddComponent<StickyBulletLight>();
        look._bulletType = new MouseLook.BulletType { NormalBullet = Go("NormalBullet", cam.transform), StickyBullet = sticky, StickyBulletExplosion = Go("StickyBulletExplosion", cam.transform), StickbulletLight = stickyLight };
        Guns(look, Go("Guns", cam.transform));
        look.beginScreen = Go("BeginScreen", cam.transform);
        look.beginScreenObjective = Text("KillPoints", look.beginScreen.transform);
        look.d2txt = Text("Briefing", look.beginScreen.transform);

        GameObject hudObject = Go("Hud");
        hudObject.tag = "Hud";
        hudObject.AddComponent<Camera>();
        hudObject.AddComponent<tk2dCamera>();
        HudScript hud = hudObject.AddComponent<HudScript>();
        look.HudScriptRef = hudObject;
        hud.hudItems = Go("HudPanel", hudObject.transform);
        hud.gameItems = Go("GameItems", hudObject.transform);
        hud.aim = Go("Aim", hudObject.transform);
        hud.zoomScope = Go("ZoomScope", hudObject.transform);
        hud.pausePanel = Go("PausePanel", hudObject.transform);
        hud.store = Go("StorePanel", hudObject.transform).AddComponent<NewStoreScript>();
        hud.stickyButton = Go("StickyButton", hud.hudItems.transform);
        hud.stickyButton.AddComponent<tk2dSprite>();
        Fill(hud.stickyButton.AddComponent<AnimateTweenUsingPositionArray>());
        hud.Objective = Text("Objective", hudObject.transform);
        hud.Objective.text = "Eliminate every target. Do not harm the civilians.";
        hud.player = Go("Player").AddComponent<PlayerScript>();
        Fill(hud.player);
        hud.airstrike = Go("AirStrike").AddComponent<AirStrikeScript>();
        hud.mine = Go("Mines").AddComponent<PowerMineScript>();
        hud.mine.minePoints = new[] { Go("MinePoint", null, spawnPoints[0]).transform, Go("MinePoint", null, spawnPoints[1]).transform };

        GameObject result = Go("ResultPanel", hudObject.transform);
        hud.levelFailComplete = result;
        LevelWinFail winFail = result.AddComponent<LevelWinFail>();
        winFail.ControlScript = look;
        winFail.HudItems = hud.hudItems;
        winFail.GameItems = hud.gameItems;
        winFail.MenuButton = Go("MenuButton", result.transform);
        Fill(winFail.MenuButton.AddComponent<AnimateTweenUsingPositionArray>());
        winFail.errorScreen = Go("ErrorScreen", hudObject.transform).AddComponent<ErrorScreenHandler>();
        Fill(winFail.errorScreen);
        winFail.WingShots = Text("WingShots", result.transform);
        winFail.WingShots.text = "0";
        Fill(winFail);

        PoolHandler pool = Go("PoolHandler").AddComponent<PoolHandler>();
        pool.shell = Prefab("Shell", pool.transform);
        pool.splat = Prefab("BloodSplat", pool.transform);
        pool.splat.AddComponent<BloodSplatScript>();
        pool.electricEffect = Prefab("ElectricEffect", pool.transform);
        pool.bulletExplode = Prefab("Explosion", pool.transform);
        pool.bulletHit = Prefab("BulletHit", pool.transform);
        Fill(pool);
        Go("PoolingSystem").AddComponent<PoolingSystem>();
        Go("SoundManager").AddComponent<SoundManager>();
        Fill(Go("Tutorial").AddComponent<Sniper3DGameplayTutorialManager>());
        Go("Tapdaq").AddComponent<TapdaqTest>();
        GameObject audio = Go("AudioContainer");
        audio.tag = "AudioContainer";
        Go("AutoReload", audio.transform).AddComponent<AudioSource>();
        Go("SniperReload", audio.transform).AddComponent<AudioSource>();
        Sniper3DEnemyHandler enemies = Go("EnemyHandler").AddComponent<Sniper3DEnemyHandler>();
        if (training)
        {
            enemies.totalEnemies = 10000;
            GameObject dummy = Go("FiringRangeDummy", null, new Vector3(0, 0, 30));
            dummy.AddComponent<FiringRangeDummy>();
            GameObject head = Go("DummyHead", dummy.transform, new Vector3(0, 1.7f, 0)), bottom = Go("DummyBase", dummy.transform, new Vector3(0, 0.75f, 0));
            head.tag = "DummyHead";
            head.AddComponent<BoxCollider>().size = Vector3.one * 0.5f;
            bottom.tag = "DummyBase";
            bottom.AddComponent<BoxCollider>().size = new Vector3(0.8f, 1.5f, 0.5f);
        }
        else
        {
            LevelPositionData positions = Go("LevelPositionData").AddComponent<LevelPositionData>();
            positions.SoldierSpawnPointParent = Go("SoldierSpawnPoints", positions.transform);
            foreach (Vector3 point in spawnPoints)
                Go("SpawnPoint", positions.SoldierSpawnPointParent.transform, point).transform.rotation = Quaternion.Euler(0, 180, 0);
            Fill(positions);
            hud.spawnManager = Go("EnemySpawnManager").AddComponent<EnemySpawnManager>();
            hud.spawnManager.positionData = positions;
        }
        Fill(hud, hud.hudItems);
        Fill(look);
        Hide(hud.hudItems, hud.gameItems, hud.zoomScope, hud.pausePanel, hud.store.gameObject, winFail.errorScreen.gameObject, hud.CivilianWarning, hud.headShot, hud.wingShot, hud.distaceShot,
             hud.player.hitSprite.gameObject, hud.player.shield, result, look._bulletType.StickyBullet, look.killShotBullet, look.binoculour, look.reloadText);
    }

    static void Guns(MouseLook look, GameObject guns)
    {
        int[] special = { 8, 9, 10, 11, 20, 21, 22, 23 };
        look.GunsSection = new GameObject[27];
        look.GunsAnimators = new Animator[27];
        look.SGAnimation = new SpecialGunAnimScript[8];
        look.MuzzleFlash = new GameObject[27];
        look.fireEffectTransform = new GameObject[27];
        for (int i = 0; i < 27; i++)
        {
            GameObject gun = look.GunsSection[i] = Go("Gun" + (i + 1), guns.transform);
            look.GunsAnimators[i] = gun.AddComponent<Animator>();
            Go("Muzzle", gun.transform, new Vector3(0, 0, 1)).AddComponent<Sniper3DCannonEmitPoint>();
            int index = Array.IndexOf(special, i);
            if (index < 0) continue;
            SpecialGunAnimScript clips = look.SGAnimation[index] = gun.AddComponent<SpecialGunAnimScript>();
            clips.anim = gun.AddComponent<Animation>();
            clips.fire_clip_name = "Fire";
            clips.stop_clip_name = "Stop";
            clips.reload_clip_name = "Reload";
        }
        GunAnimScript recoil = look.GunsSection[3].AddComponent<GunAnimScript>();
        recoil.Gun1Parent = look.GunsSection[0];
        recoil.Gun2Parent = look.GunsSection[1];
    }

    static GameObject Go(string name, Transform parent = null, Vector3 position = default(Vector3))
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent;
        g.transform.localPosition = position;
        return g;
    }

    static GameObject Prefab(string name, Transform parent)
    {
        GameObject prefab = Go(name, parent);
        Engine.Prefab(prefab);
        return prefab;
    }

    static TextMesh Text(string name, Transform parent) { return Go(name, parent).AddComponent<TextMesh>(); }

    static void Hide(params GameObject[] objects)
    {
        foreach (GameObject g in objects) g.SetActive(false);
    }

    static void Fill(Component script, GameObject under = null)
    {
        Transform parent = (under ? under : script.gameObject).transform;
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)) || field.GetValue(script) != null) continue;
            Type type = field.FieldType, element = type.GetElementType();
            if (element != null && (element.IsValueType || IsReference(element)))
            {
                Array items = Array.CreateInstance(element, 5);
                for (int i = 0; i < 5 && !element.IsValueType; i++) items.SetValue(Placeholder(element, field.Name + i, script, parent), i);
                field.SetValue(script, items);
            }
            else if (IsReference(type))
                field.SetValue(script, Placeholder(type, field.Name, script, parent));
        }
    }

    static bool IsReference(Type type) { return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type); }

    static object Placeholder(Type type, string name, Component owner, Transform parent)
    {
        if (type != typeof(Transform) && typeof(Component).IsAssignableFrom(type) && owner.gameObject.GetComponent(type)) return owner.gameObject.GetComponent(type);
        GameObject g = Go(name, parent);
        if (type == typeof(GameObject)) return g;
        Component placeholder = type == typeof(Transform) ? g.transform : g.AddComponent(type);
        if (type.Assembly != typeof(HudScript).Assembly) return placeholder;
        g.SetActive(false);
        Fill(placeholder);
        return placeholder;
    }
}
