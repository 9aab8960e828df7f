/*
 * Builds the one test level from scratch. Build first empties the engine's object list. It then
 * makes the blood, explosion, heart and two player-shot templates with Engine.Prefab, which keeps
 * them out of the scene until they are instantiated. Next it creates the scene objects and points
 * the scripts' public fields at each other. Body gives an object a tag and a Collider2D whose
 * isTrigger decides between trigger and collision messages in Engine.Touch. Build ends by setting
 * dri on the ground and running one frame, so each script's Start has run before the first
 * command.
 */
using UnityEngine;
using UnityEngine.UI;

// Does what Unity's scene file would: makes the level's objects and wires the scripts' fields.
public static class Level
{
    /// <summary>
    /// One frame lasts 1/60 s; Program turns every wait into a whole number of frames of this
    /// length.
    /// </summary>
    public const float Frame = 1 / 60f;

    public static void Build()
    {
        // Program.Load calls Build again, so the old level's objects and pending destroys must go
        // first; Time.time is not reset, so times keep counting across loads.
        Engine.Clear();
        // Engine.Prefab takes the object back out of the scene list, so Step never runs its
        // scripts and Program.Find cannot see it until a copy is instantiated.
        var blood = Engine.Prefab("dam");
        blood.AddComponent<mse7Ba3d4>();
        var boom = Engine.Prefab("nfijar");
        boom.AddComponent<mse7Ba3d3>();
        var heart = Body(Engine.Prefab("kalb"), "kalb", true);

        var dri = Body(new GameObject("dri"), "driZwin", false);
        dri.AddComponent<Animator>();
        dri.AddComponent<Rigidbody2D>();
        var wold1 = new GameObject("wold1");
        wold1.AddComponent<Animator>();
        var health = Bar("health");
        var ard = Body(new GameObject("ard"), "ardi", false);
        var player = dri.AddComponent<driHaraka>();
        player.ard = ard;
        player.wold1 = wold1;
        // Both fields get the same animator parameter name that Program.Screen reads from dri's
        // Animator.
        player.mafhmt = player.tabadol = "hala";
        // The two shot templates differ only in name and the sign of velx: taslimn moves at +40,
        // taslisr at -40.
        player.taslimn = Shot("taslimn", 40, boom);
        player.taslisr = Shot("taslisr", -40, boom);
        player.flo = Sound("flo");
        var life = dri.AddComponent<sihaDri>();
        life.siiha = health;
        // The Image starts with every colour channel at 0.
        life.sora = new GameObject("sora").AddComponent<Image>();
        life.dam = blood;
        life.dri = dri;
        life.gamOv = Sound("gamOv");
        life.tdrb = Sound("tdrb");

        Body(new GameObject("lift"), "jnb", false).AddComponent<tla3Hbet>();
        Body(new GameObject("slide"), "fo9ard", false).AddComponent<limnIsr>().derii = dri;
        Body(new GameObject("coin1"), "Untagged", true).AddComponent<flos>();
        Body(new GameObject("coin2"), "Untagged", true).AddComponent<flos>();
        Body(new GameObject("lflo"), "lflo", true);
        Body(new GameObject("hbass"), "hbass", true);
        Body(new GameObject("fakh"), "fakh", false);
        Body(new GameObject("btla"), "btla", false);
        var enemy = Body(new GameObject("enemy"), "Untagged", false).AddComponent<sihaWahch>();
        enemy.siiha = Bar("enemyHealth");
        enemy.canv = Hidden("canv");
        enemy.dam = blood;
        enemy.kalbon = heart;
        var enemyShot = Body(new GameObject("a9ab"), "a9ab", false);
        enemyShot.AddComponent<Rigidbody2D>();
        enemyShot.AddComponent<rmya>();
        var goal = Body(new GameObject("goal"), "Untagged", false).AddComponent<hadfWosal>();
        goal.ra9mMO = 2;
        goal.rbah = Sound("rbah");
        goal.ich = Bar("ich");
        goal.imm = Hidden("win");

        var coins = new GameObject("coins");
        coins.AddComponent<chhalFlos>().fi = coins.AddComponent<Text>();
        var progress = new GameObject("progress");
        progress.AddComponent<chhalNjoum>().i = progress.AddComponent<Text>();
        new GameObject("pause").AddComponent<wa9fa>().dlam = Hidden("pausePanel");
        new GameObject("sound").AddComponent<sout>();
        var choice = new GameObject("choice");
        for (int a = 0; a < 2; a++)
        {
            var character = new GameObject("char" + a).AddComponent<khtiar>();
            character.a = a;
            character.a2ima = choice;
        }
        var unlock = new GameObject("unlock").AddComponent<fta7>();
        unlock.fal1 = new GameObject("lock1");
        unlock.fal2 = new GameObject("lock2");
        var intro = new GameObject("intro").AddComponent<njoum>();
        intro.nj1 = Hidden("nj1");
        intro.nj2 = Hidden("nj2");
        intro.nj3 = Hidden("nj3");
        intro.au = new GameObject("au");
        intro.au1 = new GameObject("au1");
        intro.au2 = new GameObject("au2");

        var camera = new GameObject("camera").AddComponent<tab3Blati>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.tar = dri.transform;
        camera.smoo = 5;
        new GameObject("follower").AddComponent<tab3Dri>().dri = dri;
        var ads = new GameObject("ads").AddComponent<i3lanat>();
        ads.mro = health;
        ads.dri = dri;

        // Neither dri nor ard is a trigger, so this sends OnCollisionEnter2D to both, and dri
        // starts standing on the ground.
        Engine.Touch(dri, ard);
        // One frame runs Start on every active script before Program reads the level.
        Engine.Step(Frame);
    }

    /// <summary>
    /// Engine.Touch and Leave read this Collider2D's isTrigger, so objects that take part in
    /// contacts are made through here.
    /// </summary>
    static GameObject Body(GameObject body, string tag, bool trigger)
    {
        body.tag = tag;
        body.AddComponent<Collider2D>().isTrigger = trigger;
        return body;
    }

    static GameObject Shot(string name, float velx, GameObject explosion)
    {
        // The shot is tagged kortas and is a trigger, so its contacts always arrive as
        // OnTriggerEnter2D.
        var shot = Body(Engine.Prefab(name), "kortas", true);
        shot.AddComponent<Rigidbody2D>();
        var flight = shot.AddComponent<kortas>();
        flight.velx = velx;
        flight.nfijar = explosion;
        return shot;
    }

    static AudioSource Sound(string name) => new GameObject(name).AddComponent<AudioSource>();

    /// <summary>
    /// An inactive object has its scripts skipped by Engine.Step, and Engine.Contact ignores it.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// The slider starts full; the value setter clamps any later value to the range 0 to 1.
    /// </summary>
    static Slider Bar(string name)
    {
        var bar = new GameObject(name).AddComponent<Slider>();
        bar.value = 1;
        return bar;
    }
}
