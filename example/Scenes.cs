/*
 * Builds in code the objects of the scene index that Host passes when a load takes effect: 2 is
 * the level, 3 the boss fight, and any other index a menu-like scene. Sizes are set through
 * localScale, because the host's colliders are unit boxes scaled by it. Objects that serve as
 * prefabs are made inactive, so only their Instantiate copies act. Game scripts' fields are wired
 * here by hand.
 */
using UnityEngine;
using TMPro;

// The host's part that the Unity scenes played: builds each scene's objects in code, in the build
// order 0 menu, 1 introduction, 2 level, 3 boss, 4 subscription.
public static class Scenes
{
    /// <summary>
    /// Layer index of the ground; Player turns it into the mask 1 &lt;&lt; 8 = 256 that jump checks
    /// use.
    /// </summary>
    const int Jumpground = 8;

    public static void Build(int scene)
    {
        if (scene == 2)
            Level();
        else if (scene == 3)
            Boss();
        else
        {
            // Only scene 0 gets the walking kiwi and the start buttons; other indexes get a
            // HomePage button instead. All of them build a title music prefab and a
            // BackGroundMusic object holding it.
            if (scene == 0)
            {
                GameObject kiwi = Put("Kiwi", 0, 0, 1, 1);
                kiwi.AddComponent<SpriteRenderer>();
                kiwi.AddComponent<Animation_Home>().Kiwi = kiwi;
                new GameObject("Buttons").AddComponent<Btn_Start>();
            }
            else
                new GameObject("Back").AddComponent<HomePage>();
            GameObject titleBGM = new GameObject("TitleBGM") { tag = "Music_Menu" };
            titleBGM.AddComponent<Music>();
            new GameObject("BackGroundMusic").AddComponent<BackGroundMusic>().TitleBGM = Prefab(titleBGM);
        }
    }

    static void Level()
    {
        new GameObject("Music_Remove").AddComponent<Music_Remove>();
        // Ground(-5, 65, 0) gives a 70-wide slab centered at x 30 whose top is at y 0, so the
        // 1-high player placed at y 0.5 stands on it.
        Ground(-5, 65, 0);
        GameObject player = Player(0, 0.5f);
        GameObject camera = new GameObject("Main Camera");
        CameraController follow = camera.AddComponent<CameraController>();
        follow.Player = player.transform;
        follow.myCamera = camera.AddComponent<Camera>();
        follow.myCamera.orthographicSize = 8;

        // The level runs along x: kiwi at 5, box at 10, banana at 15, monster at 25, exit at 45.
        GameObject kiwi = Trigger("Kiwi", 5, 0.5f, 1, 1);
        KiwiCollision grow = kiwi.AddComponent<KiwiCollision>();
        grow.Player = player;
        grow.Kiwi = kiwi;
        // This banana is a prefab for the box and the monster top to copy; Instantiate points the
        // copy's fields that named the prefab at the copy itself.
        GameObject banana = Prefab(Banana(0, 0));
        GameObject box = Trigger("Box", 10, 0.5f, 1, 1);
        BoxCollision boxCollision = box.AddComponent<BoxCollision>();
        boxCollision.gameObject = box;
        boxCollision.Banana = banana;
        Banana(15, 0.5f);

        GameObject monster = Put("Monster", 25, 1, 1, 2);
        monster.AddComponent<MonsterMove>();
        // Parented so that it moves with the monster; the parent setter keeps its world position.
        Trigger("MonsterSide", 25, 1, 1, 2).AddComponent<MonsterCollision>().transform.parent = monster.transform;
        // The top box spans y 2.0 to 2.2, just above the monster's top at 2, so a player landing
        // from above touches it and not the side box, which spans y 0 to 2.
        MonsterTop top = Trigger("MonsterTop", 25, 2.1f, 0.8f, 0.2f).AddComponent<MonsterTop>();
        top.transform.parent = monster.transform;
        top.Monster = monster;
        top.Banana = banana;
        top.Player = player;

        Trigger("Exit", 45, 1.5f, 1, 3).AddComponent<StopAndChange>().player = player;
        GameObject score = new GameObject("Score");
        score.AddComponent<Score>().BananaText = score.AddComponent<TMP_Text>();
        Panels();
    }

    static void Boss()
    {
        Ground(-15, 15, -4.5f);
        Player(-5, -4);
        GameObject bomb = Trigger("Bomb", 0, 0, 0.5f, 0.5f);
        bomb.AddComponent<Boss_Bomb>();
        GameObject boss = Trigger("Boss", 11, 5, 1, 1);
        boss.tag = "Boss";
        Boss_Boss patrol = boss.AddComponent<Boss_Boss>();
        patrol.Boss = boss;
        patrol.Bomb = Prefab(bomb);
        patrol.renderer = boss.AddComponent<SpriteRenderer>();
        GameObject bar = Put("Blood", 0, 9, 1, 0.5f);
        Blood blood = bar.AddComponent<Blood>();
        blood.blood = bar;
        blood.Boss = boss;
        Panels();
    }

    static GameObject Player(float x, float y)
    {
        GameObject fire = Trigger("Fire", 0, 0, 0.5f, 0.5f);
        fire.AddComponent<FireMove>();
        // Zero gravity keeps copied shots level; the player's own body keeps the default scale of
        // 1.
        fire.AddComponent<Rigidbody2D>().gravityScale = 0;
        GameObject player = Put("Player", x, y, 1, 1);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.jumpground = 1 << Jumpground;
        movement.Fire = Prefab(fire);
        return player;
    }

    // Ground from left to right whose top is at y top, on the jumpground layer.
    static void Ground(float left, float right, float top)
    {
        // Centered between left and right and half a unit below top; for example Ground(-15, 15,
        // -4.5f) is 30 wide with its center at y -5.
        GameObject ground = Put("Ground", (left + right) / 2, top - 0.5f, right - left, 1);
        ground.layer = Jumpground;
        ground.AddComponent<BoxCollider2D>();
    }

    static GameObject Banana(float x, float y)
    {
        GameObject banana = Trigger("Banana", x, y, 0.5f, 0.5f);
        banana.AddComponent<BananaCollision>().Banana = banana;
        return banana;
    }

    static void Panels()
    {
        PanelOpen open = new GameObject("Panels").AddComponent<PanelOpen>();
        open.Panel = Panel("LosePanel");
        open.WinPanel = Panel("WinPanel");
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        // The buttons are children of an inactive panel, so they count as inactive and neither
        // start nor can be clicked until the panel is shown.
        foreach (string button in new[] { "Again", "Menu" })
            new GameObject(button).AddComponent<Btn_Start>().transform.parent = panel.transform;
        panel.SetActive(false);
        return panel;
    }

    static GameObject Put(string name, float x, float y, float width, float height)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.transform.localScale = new Vector3(width, height, 1);
        return o;
    }

    static GameObject Trigger(string name, float x, float y, float width, float height)
    {
        GameObject o = Put(name, x, y, width, height);
        // The host's physics never rests a body on a trigger, but it sends trigger messages to
        // both objects when either one has a Rigidbody2D.
        o.AddComponent<BoxCollider2D>().isTrigger = true;
        return o;
    }

    // A prefab is an inactive object that Instantiate copies.
    static GameObject Prefab(GameObject o)
    {
        // Inactive objects are skipped by Find, FindObjectsOfType and the physics, so the original
        // never moves or collides.
        o.SetActive(false);
        return o;
    }
}
