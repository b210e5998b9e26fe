/*
 * Plays scenes through the host frame by frame and checks positions, sizes, scores and scene
 * changes against numbers worked out at 0.02 s a frame. Load builds a scene with a zero-length
 * frame, and Play holds one axis and set of keys for whole frames. Each load drops every object
 * not kept, which lets a test start over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Xunit;

// The stand-in's world is static, so every test stays in this one class, which xunit runs one test at a time.
public class GameTests
{
    static void Load(int scene)
    {
        Host.BuildScene = Scenes.Build;
        SceneManager.LoadScene(scene);
        Host.Frame(0);
    }

    static void Play(int frames, float horizontal = 0, params string[] keys)
    {
        Host.SetInput(horizontal, keys);
        for (int i = 0; i < frames; i++)
            Host.Frame(0.02f);
    }

    [Fact]
    public void ButtonsLoadTheirScenesWhenTheFrameEnds()
    {
        // Nothing is built, so only Host.scene changes; the check before each frame shows that a
        // click only records the load, and the frame's end carries it out.
        Host.BuildScene = n => { };
        GameObject buttons = new GameObject("Buttons");
        Btn_Start start = buttons.AddComponent<Btn_Start>();
        HomePage home = buttons.AddComponent<HomePage>();
        foreach ((System.Action click, int scene) in new (System.Action, int)[] {
            (start.OnclickIntroduction, 1), (start.OnclickStart, 2), (start.OnclickSbuscription, 4),
            (start.OnclickMenu, 0), (start.OnclickAgain, 3), (home.Onclick, 0) })
        {
            click();
            Assert.NotEqual(scene, Host.scene);
            Host.Frame(0.02f);
            Assert.Equal(scene, Host.scene);
        }
    }

    [Fact]
    public void HomeKiwiWalksRightThenTurnsAtFifteenAndBelowMinusFive()
    {
        Load(0);
        Transform kiwi = GameObject.Find("Kiwi").transform;
        SpriteRenderer look = kiwi.GetComponent<SpriteRenderer>();
        Play(1);
        // 0.06 in one 0.02 s frame is 3 units a second; at 15 the kiwi flips and steps back to
        // 14.94.
        Assert.Equal(0.06f, kiwi.position.x, 3);
        kiwi.position = new Vector3(15, 0, 0);
        Play(1);
        Assert.True(look.flipX);
        Assert.Equal(14.94f, kiwi.position.x, 3);
        kiwi.position = new Vector3(-5, 0, 0);
        Play(1);
        // At exactly -5 it still walks left to -5.06; only below -5 does it turn and step back to
        // -5.00.
        Assert.Equal(-5.06f, kiwi.position.x, 3);
        Play(1);
        Assert.False(look.flipX);
        Assert.Equal(-5f, kiwi.position.x, 3);
    }

    [Fact]
    public void TitleMusicStartsOnceAndGoesOnUntilTheLevel()
    {
        // Going through the level first, which the last checks show removes the title music,
        // clears any music kept from an earlier test.
        Load(2);
        Play(1);
        Load(0);
        Play(2);
        GameObject music = GameObject.FindGameObjectWithTag("Music_Menu");
        Assert.NotNull(music);
        foreach (int scene in new[] { 1, 4 })
        {
            Load(scene);
            Play(2);
            // Scenes 1 and 4 each build a new music prefab, yet exactly one active Music remains,
            // and it is the first one.
            Assert.Same(music, Assert.Single(Object.FindObjectsOfType<Music>()).gameObject);
        }
        Load(2);
        Play(1);
        Assert.Null(GameObject.FindGameObjectWithTag("Music_Menu"));
        Load(0);
        Play(2);
        Assert.NotSame(music, Assert.Single(Object.FindObjectsOfType<Music>()).gameObject);
    }

    [Fact]
    public void PlayerRunsJumpsOnlyFromTheGroundAndShootsTheWayItFaced()
    {
        Load(2);
        GameObject player = GameObject.Find("Player");
        Animator animator = player.GetComponent<Animator>();
        Rigidbody2D rb = player.GetComponent<Rigidbody2D>();
        Play(1);
        Assert.Equal(0, animator.GetInteger("state"));
        Play(10, 1);
        // Ten frames at axis 1 cover 1.4, so the player runs at 7 units a second.
        Assert.Equal(1.4f, player.transform.position.x, 3);
        Assert.Equal(1, animator.GetInteger("state"));
        Assert.False(player.GetComponent<SpriteRenderer>().flipX);
        Play(10, -1);
        Assert.True(player.GetComponent<SpriteRenderer>().flipX);
        Play(1, 0, "z");
        Play(1);
        Assert.Equal(-0.3f, GameObject.Find("Fire").transform.position.x, 3);
        Play(55);
        Assert.Null(GameObject.Find("Fire"));

        Play(1, 0, "space");
        // Update runs after the physics step, so the jump's upward speed of 10 is still whole at
        // the frame's end.
        Assert.Equal(10f, rb.velocity.y);
        Assert.Equal(2, animator.GetInteger("state"));
        Play(1, 0, "space");
        // A second space in the air gives no new jump: gravity has already taken 9.81 × 0.02 =
        // 0.196 off the speed.
        Assert.True(rb.velocity.y < 10f);
        Play(60);
        Assert.Equal(3, animator.GetInteger("state"));
        Play(100);
        Assert.Equal(0.5f, player.transform.position.y, 3);
        // Layer 0 is outside the jump mask of 256, so the ground check fails and space leaves the
        // player idle.
        GameObject.Find("Ground").layer = 0;
        Play(1, 0, "space");
        Assert.Equal(0, animator.GetInteger("state"));
    }

    [Fact]
    public void KiwiGrowsMonsterSideShrinksAndSizeZeroOrAFallLoses()
    {
        Load(2);
        Transform player = GameObject.Find("Player").transform;
        player.position = new Vector3(5, 0.5f, 0);
        Play(1);
        Assert.Equal(1.5f, player.localScale.x);
        Assert.Null(GameObject.Find("Kiwi"));
        player.localScale = new Vector3(0.5f, 0.5f, 1);
        player.position = GameObject.Find("Monster").transform.position;
        // At size 0.5, touching the monster's side removes the player and opens the lose panel.
        Play(2);
        Assert.Null(GameObject.Find("Player"));
        Assert.NotNull(GameObject.Find("LosePanel"));

        Load(2);
        Play(150, -1);
        Assert.Null(GameObject.Find("Player"));
        Assert.NotNull(GameObject.Find("LosePanel"));
    }

    [Fact]
    public void MonsterDriftsLeftAndAStompDropsABananaAndBouncesBeforeItGoes()
    {
        Load(2);
        Transform monster = GameObject.Find("Monster").transform;
        Transform player = GameObject.Find("Player").transform;
        Play(50);
        // 50 frames make one second, so the monster drifts left at 0.5 units a second.
        Assert.Equal(24.5f, monster.position.x, 3);
        // Placing the player 1.6 above the monster's center puts its bottom at y 2.1: inside the
        // top box at 2.0 to 2.2, and clear of the side box, since 2.6 - 1 = 1.6 is more than (1 +
        // 2) / 2.
        player.position = monster.position + new Vector3(0, 1.6f, 0);
        float x = monster.position.x;
        Play(19);
        // The dropped banana sits at the monster's x at the moment of the stomp; the monster lasts
        // through the bounce and is gone one frame later.
        Assert.Contains(Object.FindObjectsOfType<BananaCollision>(), b => b.transform.position.x == x);
        Assert.True(player.position.y > 6);
        Assert.NotNull(GameObject.Find("Monster"));
        Play(1);
        Assert.Null(GameObject.Find("Monster"));
    }

    [Fact]
    public void BananasAndBrokenBoxesAddToTheScore()
    {
        Load(2);
        Transform player = GameObject.Find("Player").transform;
        TMP_Text text = GameObject.Find("Score").GetComponent<TMP_Text>();
        player.position = new Vector3(15, 0.5f, 0);
        Play(1);
        Assert.Null(GameObject.Find("Banana"));
        Assert.Equal("Score:1", text.text);
        player.position = new Vector3(10, 0.5f, 0);
        // The box at 10 survives five frames of contact and breaks on the sixth, leaving a banana
        // that the next frame collects.
        Play(5);
        Assert.NotNull(GameObject.Find("Box"));
        Play(1);
        Assert.Null(GameObject.Find("Box"));
        Assert.NotNull(GameObject.Find("Banana"));
        Play(1);
        Assert.Equal("Score:2", text.text);
    }

    [Fact]
    public void CameraFollowsBetweenFourAndFiftyAndZoomsWithHeight()
    {
        Load(2);
        Transform player = GameObject.Find("Player").transform;
        Transform camera = GameObject.Find("Main Camera").transform;
        Camera view = camera.GetComponent<Camera>();
        Play(1);
        // With the player at 0, the camera's x is held at its lower limit of 4, and the camera
        // stays 10 units back on z.
        Assert.Equal(new Vector3(4, 0.5f, -10), camera.position);
        player.position = new Vector3(30, 8, 0);
        Play(10);
        Assert.Equal(30, camera.position.x);
        // At height 8 the size grows 0.01 a frame, from 8 to 8.1 in ten frames. It does not pass
        // 13, and with the player back at height 0.5 it shrinks by 0.01 to 12.99.
        Assert.Equal(8.1f, view.orthographicSize, 3);
        view.orthographicSize = 13;
        Play(1);
        Assert.Equal(13, view.orthographicSize);
        player.position = new Vector3(55, 0.5f, 0);
        Play(1);
        // Past 50, the camera keeps its last x of 30 instead of following.
        Assert.Equal(30, camera.position.x);
        Assert.Equal(12.99f, view.orthographicSize, 3);
        view.orthographicSize = 8;
        Play(1);
        Assert.Equal(8, view.orthographicSize);
    }

    [Fact]
    public void ExitCarriesThePlayerToSixtyAndLoadsTheBoss()
    {
        Load(2);
        Transform player = GameObject.Find("Player").transform;
        player.position = new Vector3(45, 0.5f, 0);
        Play(1);
        // The exit carries the player 0.3 a frame, 15 units a second; the boss scene is loaded
        // between the 50th and 52nd frame after the touch.
        Assert.Equal(45.3f, player.position.x, 3);
        Play(48);
        Assert.Equal(2, Host.scene);
        Play(3);
        Assert.Equal(3, Host.scene);
    }

    [Fact]
    public void BossBombsTheSpotThePlayerStoodOnUntilItIsGone()
    {
        Load(3);
        GameObject player = GameObject.Find("Player");
        Play(60);
        Assert.Single(Object.FindObjectsOfType<Boss_Bomb>());
        Play(156);
        // After 216 frames the bombs have shrunk the player to half size, and within ten more
        // frames it is gone.
        Assert.Equal(0.5f, player.transform.localScale.x);
        Play(10);
        Assert.Null(GameObject.Find("Player"));
        Assert.NotNull(GameObject.Find("LosePanel"));
        int bombs = Object.FindObjectsOfType<Boss_Bomb>().Length;
        Play(100);
        Assert.Equal(bombs, Object.FindObjectsOfType<Boss_Bomb>().Length);
    }

    [Fact]
    public void BossCirclesItsCornersAndATouchRemovesThePlayer()
    {
        Load(3);
        Transform boss = GameObject.Find("Boss").transform;
        // Each corner is paired with the direction the boss takes from it: down at the right, left
        // at the bottom, up at the left, right at the top, 0.06 a frame.
        foreach ((float x, float y, float dx, float dy) in new[] { (11f, 5f, 0f, -1f), (11f, -3.5f, -1f, 0f), (-10f, -3.5f, 0f, 1f), (-10f, 5f, 1f, 0f) })
        {
            boss.position = new Vector3(x, y, 0);
            Play(1);
            Assert.Equal(x + dx * 0.06f, boss.position.x, 3);
            Assert.Equal(y + dy * 0.06f, boss.position.y, 3);
        }
        GameObject.Find("Player").transform.position = boss.position;
        Play(100);
        Assert.Null(GameObject.Find("Player"));
        Assert.NotNull(GameObject.Find("LosePanel"));
        Assert.Empty(Object.FindObjectsOfType<Boss_Bomb>());
    }

    [Fact]
    public void ShotsWearTheHealthBarDownAndAtZeroTheBossGoes()
    {
        Load(3);
        Transform bar = GameObject.Find("Blood").transform;
        GameObject.Find("Boss").transform.position = new Vector3(0, -4, 0);
        Play(1, 0, "z");
        Play(30);
        // One hit takes 0.01 off the bar; once the bar is set to 0.01, the next hit empties it and
        // the boss goes.
        Assert.Equal(0.99f, bar.localScale.x, 3);
        bar.localScale = new Vector3(0.01f, 1, 1);
        Play(1, 0, "z");
        Play(30);
        Assert.Null(GameObject.Find("Boss"));
        Assert.NotNull(GameObject.Find("WinPanel"));
    }
}
