/*
 * Plays each scene through Game.Play and Game.Do and checks object positions, counts of active
 * objects by name, and the spawner scripts' static round fields. Console output is captured per
 * test, so the tests can read the "level" lines Engine prints and the messages the scripts print.
 * Parallel runs are disabled because Engine, Input and the round fields are static and shared
 * across tests. Each Play starts from a cleared scene, but the static round fields keep their
 * values until a scene's Start resets them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game does, each played in its scene as the start builds it, with the start's commands.
/// </summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so output holds only that test's lines.
    /// </summary>
    public GameTests() => Console.SetOut(output);

    static void Play(string scene, params string[] commands)
    {
        Game.Play(scene);
        Do(commands);
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Game.Do(command);
    }

    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Count looks only at active objects, so a hidden prefab or a deactivated object counts as 0.
    /// </summary>
    static int Count(string name) => Engine.objects.Count(o => o.activeSelf && o.name == name);

    static Vector3 At(string name) => Find(name).transform.position;

    [Fact]
    public void FiringSendsOneBulletPerFifteenHundredthsOfHeldFire()
    {
        // 0.1 s is 6 frames, and no bullet has appeared yet; after 12 frames exactly one has.
        Play("G1", "fire 0.1");
        Assert.Equal(0, Count("bullet(Clone)"));
        Do("fire 0.1");
        Assert.Equal(1, Count("bullet(Clone)"));
        Assert.Equal("boom", Find("bullet(Clone)").tag);
        // 0.1 s later the bullet is 10 further along +Z, which is a speed of 100 units a second.
        float z = At("bullet(Clone)").z;
        Do("wait 0.1");
        Assert.Equal(new Vector3(0, 0, z + 10).ToString(), At("bullet(Clone)").ToString());
    }

    [Fact]
    public void BulletIsGoneAfterOnePointTwoSeconds()
    {
        // The enemy is moved aside to x = 20 so the bullet hits nothing. It is still there after
        // about 1.2 s of fire and wait, and gone 0.2 s later.
        Play("G1", "move enemy 20 0 0", "fire 0.2", "wait 1");
        Assert.Equal(1, Count("bullet(Clone)"));
        Do("wait 0.2");
        Assert.Equal(0, Count("bullet(Clone)"));
    }

    // An effect of the scene: G1's and G2's spawned from the prefab that the scene's script holds, G3's
    // by the falling enemy at 1 s.
    static void SpawnEffect(string scene)
    {
        // G1 and G2 spawn their effect here after 0.1 s; G3 waits 1.1 s so that the falling enemy
        // has made its own.
        Play(scene, scene == "G3" ? "wait 1.1" : "wait 0.1");
        var prefab = scene == "G1" ? Find("enemy").GetComponent<onTrigger>().projectile
            : scene == "G2" ? Find("Enemyup").GetComponent<Enemyup>().projectile : null;
        if (prefab != null)
            UnityEngine.Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
        Assert.Equal(1, Count("effect(Clone)"));
    }

    [Fact]
    public void EffectsExpireAfterTheirTime()
    {
        foreach (var (scene, seconds) in new[] { ("G1", 1f), ("G2", 5f) })
        {
            SpawnEffect(scene);
            // For G1: 0.9 s after the clone is made it is still there, and by 1.1 s it is gone. G2
            // is checked the same way around 5 s.
            Do(FormattableString.Invariant($"wait {seconds - 0.1f}"));
            Assert.Equal(1, Count("effect(Clone)"));
            Do("wait 0.2");
            Assert.Equal(0, Count("effect(Clone)"));
        }
        // In G3, cm3 is still hidden 2.8 s later and shown by 3.1 s, and the effect is gone 0.9 s
        // after that.
        SpawnEffect("G3");
        Do("wait 2.8");
        Assert.Null(Find("cm3"));
        Do("wait 0.3");
        Assert.NotNull(Find("cm3"));
        Assert.Equal(1, Count("effect(Clone)"));
        Do("wait 0.9");
        Assert.Equal(0, Count("effect(Clone)"));
    }

    [Theory]
    [InlineData("X")]
    [InlineData("Z")]
    [InlineData("C")]
    public void KeyRemovesEffectAtOnceAndCm3StaysHidden(string key)
    {
        // Each key command runs a single frame, so the effect has to disappear in that very frame.
        foreach (var scene in new[] { "G1", "G2", "G3" })
        {
            SpawnEffect(scene);
            Do("key " + key);
            Assert.Equal(0, Count("effect(Clone)"));
        }
        // After 3 s, well past the 3.1 s when cm3 appears in the previous test, it is still
        // hidden, so the key also kept cm3 from being shown.
        Do("wait 3");
        Assert.Null(Find("cm3"));
    }

    /// <summary>
    /// The messages the scripts print are counted here; FirstWait parses the number from the first
    /// of them.
    /// </summary>
    int Waits() => Regex.Matches(output.ToString(), @"warte\d+ Sekunden").Count;

    float FirstWait() => int.Parse(Regex.Match(output.ToString(), @"warte(\d+) Sekunden").Groups[1].Value);

    [Fact]
    public void CoinShowsThenItemIsCollected()
    {
        Play("G2", "wait 0.1");
        float n = FirstWait();
        Assert.InRange(n, 3, 11);
        // The coin is not there just before the announced number of seconds, and it is there 0.2 s
        // later.
        Do(FormattableString.Invariant($"wait {n - 0.2f}"));
        Assert.Null(Find("coin"));
        Do("wait 0.2");
        Assert.NotNull(Find("coin"));
        Assert.Null(Find("Item"));
        Do("wait 3");
        Assert.Null(Find("coin"));
        Assert.NotNull(Find("Item"));
        // The Item sits at (0, 0, 10), so moving the player there collects it. The effect then
        // appears at the coin's spot, (0, 2, 10), and a second wait message shows that the cycle
        // restarted.
        Do("move PlayerTOP 0 0 10");
        Assert.Null(Find("Item"));
        Assert.Equal(1, SpawnerScript1.enemyKill);
        Assert.Equal(new Vector3(0, 2, 10), At("effect(Clone)"));
        Assert.Equal(2, Waits());
    }

    [Fact]
    public void UncollectedItemIsHiddenAndTheCycleStartsAgain()
    {
        Play("G2", "wait 0.1");
        // Four seconds past the first wait is past the 3 s the Item shows in the previous test, so
        // the Item is hidden again with no kill scored.
        Do(FormattableString.Invariant($"wait {FirstWait() + 4}"));
        Assert.Null(Find("Item"));
        Assert.Equal(0, SpawnerScript1.enemyKill);
        Assert.Equal(2, Waits());
    }

    [Fact]
    public void EnemiesChaseThePlayer()
    {
        foreach (var scene in new[] { "G1", "G3" })
        {
            // The player is lifted to (0, 10, 0) so that the chase is not straight along the Z
            // axis.
            Play(scene, "move PlayerTOP 0 10 0");
            var start = At("enemy");
            Do("wait 1");
            // The enemy covers 10 units in one second, checked to 2 decimal places.
            Assert.Equal(10, Vector3.Distance(At("enemy"), start), 2);
            // Stepping one unit along forward brings the enemy exactly one unit closer only when
            // forward points straight at the player.
            Assert.Equal(Vector3.Distance(At("PlayerTOP"), At("enemy") + Find("enemy").transform.forward),
                Vector3.Distance(At("PlayerTOP"), At("enemy")) - 1, 3);
        }
    }

    [Fact]
    public void EnemyStopsWithinMinDistAndWhileItsRoundIsPaused()
    {
        Play("G1", "wait 3");
        var stop = At("enemy");
        // At 10 units a second the enemy closes the 30-unit gap to within 5 in 2.5 s, so 3 s is
        // enough for it to stop.
        Assert.InRange(Vector3.Distance(stop, At("PlayerTOP")), 4.8f, 5);
        // In G1, a true GamePause freezes the enemy even though the player moves away.
        SpawnerScript.GamePause = true;
        Do("move PlayerTOP 0 0 -20", "wait 1");
        Assert.Equal(stop, At("enemy"));
        Play("G3", "wait 0.1");
        // G3 is the other way around: enemy1 moves while GamePause is true, so false freezes it.
        SpawnerScriptG3.GamePause = false;
        stop = At("enemy");
        Do("wait 1");
        Assert.Equal(stop, At("enemy"));
    }

    [Fact]
    public void Enemy1SpeedsAtFiveAndSixteenKills()
    {
        Play("G3", "wait 0.1");
        foreach (var (kills, speed) in new[] { (5, 6), (16, 10) })
        {
            SpawnerScriptG3.enemyKill = kills;
            // One frame of waiting lets the new kill count take effect before the z drop over the
            // next second is measured.
            Do("wait 0.1");
            float z = At("enemy").z;
            Do("wait 1");
            Assert.Equal(speed, z - At("enemy").z, 2);
        }
    }

    [Fact]
    public void ShotEnemyDropsAPointAndTouchedEnemyEndsTheRound()
    {
        // The bullet comes out at about 0.15 s and, at 100 units a second, covers the 30 units to
        // the enemy in 0.3 s, so 0.4 s is enough for the hit.
        Play("G1", "fire 0.2", "wait 0.2");
        Assert.Null(Find("enemy"));
        Assert.Equal(0, Count("bullet(Clone)"));
        // The point is dropped where the enemy's effect appears.
        Assert.Equal(At("point(Clone)"), At("effect(Clone)"));
        // At z = 29 the player is 1 from the enemy, inside their radius sum of 2, so the round
        // ends at once.
        Play("G1", "move PlayerTOP 0 0 29");
        Assert.Null(Find("enemy"));
        Assert.Null(Find("PlayerTOP"));
        Assert.Equal(new Vector3(0, 0, 29), At("playerEffect(Clone)"));
        Assert.Equal(1, Count("effect(Clone)"));
        Assert.True(SpawnerScript.GamePause && SpawnerScript.gameEnd);
        Assert.Equal("lost", Find("resultG1").renderer.material.mainTexture.name);
        Play("G3", "wait 1.1");
        // win is set before contact so the test can check that ending the round clears it.
        SpawnerScriptG3.win = true;
        Do("move PlayerTOP 0 0 19");
        Assert.Null(Find("enemy"));
        Assert.Null(Find("PlayerTOP"));
        Assert.True(SpawnerScriptG3.gameEnd);
        Assert.False(SpawnerScriptG3.GamePause || SpawnerScriptG3.win);
    }

    [Fact]
    public void Enemy1IsNoTriggerInItsFirstSecond()
    {
        // Six tenths of a second in, the shots have passed through enemy1; after 1.1 s a new burst
        // destroys it.
        Play("G3", "fire 0.2", "wait 0.4");
        Assert.NotNull(Find("enemy"));
        Do("wait 0.5", "fire 0.2", "wait 0.3");
        Assert.Null(Find("enemy"));
        Assert.Equal(0, Count("bullet(Clone)"));
    }

    [Fact]
    public void FallingEnemiesFallAndEndTheRoundOnThePlayer()
    {
        Play("G3a", "wait 0.5");
        // From y = 20 it has fallen 10 in 0.5 s, that is 20 units a second.
        Assert.Equal(new Vector3(0, 10, 10).ToString(), At("fallingEnemy").ToString());
        Do("move PlayerTOP 0 10 10");
        Assert.Null(Find("PlayerTOP"));
        Assert.Null(Find("fallingEnemy"));
        Assert.True(SpawnerScript2.gameEnd);
        Assert.Equal("lost", Find("resultG3").renderer.material.mainTexture.name);
        // G3's falling enemy starts at (10, 20, 0), so after 0.5 s at the same rate it is at (10,
        // 10, 0), where the player is moved.
        Play("G3", "wait 0.5", "move PlayerTOP 10 10 0");
        Assert.Null(Find("PlayerTOP"));
        Assert.True(SpawnerScriptG3.gameEnd);
    }

    [Theory]
    [InlineData(5, 0)]
    [InlineData(6, 1)]
    public void FallingEnemyDropsAPointOnlyOnASix(int roll, int points)
    {
        foreach (var (scene, setRoll) in new (string, Action<GameObject>)[] {
            ("G3a", o => o.GetComponent<OnTrigger1>().randomWait = roll), ("G3", o => o.GetComponent<OnTriggerG3>().randomWait = roll) })
        {
            Play(scene, "wait 0.1");
            // The roll is written after the first frames, so the scripts' Start has already run
            // before it is set.
            setRoll(Find("fallingEnemy"));
            Do("wait 1");
            Assert.Null(Find("fallingEnemy"));
            Assert.Equal(1, Count("effect(Clone)"));
            Assert.Equal(points, Count("point(Clone)"));
        }
    }

    [Fact]
    public void GhostScoresOnceWhenThePlayerReachesIt()
    {
        foreach (var (scene, kills) in new (string, Func<int>)[] {
            ("G1", () => SpawnerScript.enemyKill), ("G3", () => SpawnerScriptG3.enemyKill), ("G3a", () => SpawnerScript2.enemyKill) })
        {
            // The player is moved onto the ghost at (-10, 0, 0). One frame later the ghost must be
            // gone, with its effect left at that spot.
            Play(scene, "move PlayerTOP -10 0 0", "wait 0.1");
            Assert.Null(Find("ghost"));
            Assert.Equal(new Vector3(-10, 0, 0), At("effect(Clone)"));
            Assert.Equal(1, kills());
        }
    }

    [Fact]
    public void EachSceneStartsANewRound()
    {
        (SpawnerScript.GamePause, SpawnerScript.gameEnd, SpawnerScript.enemyKill) = (true, true, 3);
        (SpawnerScript1.GameStart, SpawnerScript1.enemyKill) = (false, 3);
        (SpawnerScript2.gameEnd, SpawnerScript2.enemyKill) = (true, 3);
        (SpawnerScriptG3.GamePause, SpawnerScriptG3.gameEnd, SpawnerScriptG3.enemyKill) = (false, true, 3);
        // The round fields were set to stale values above, and each scene's first frames must
        // reset its own spawner's fields to a new round.
        foreach (var scene in new[] { "G1", "G2", "G3", "G3a" })
            Play(scene, "wait 0.1");
        Assert.Equal((false, false, 0), (SpawnerScript.GamePause, SpawnerScript.gameEnd, SpawnerScript.enemyKill));
        Assert.Equal((true, 0), (SpawnerScript1.GameStart, SpawnerScript1.enemyKill));
        Assert.Equal((false, 0), (SpawnerScript2.gameEnd, SpawnerScript2.enemyKill));
        Assert.Equal((true, false, 0), (SpawnerScriptG3.GamePause, SpawnerScriptG3.gameEnd, SpawnerScriptG3.enemyKill));
    }

    /// <summary>
    /// Each line Engine prints as "level NAME" gives NAME; the first 6 characters, "level ", are
    /// skipped.
    /// </summary>
    string Levels() => string.Join(",", output.ToString().Split('\n').Where(l => l.StartsWith("level ")).Select(l => l[6..].Trim()));

    [Fact]
    public void ButtonsAndLoadingLoadTheirScenes()
    {
        // The loader moves on to watchBox within 0.1 s, and the click at (20, 20) falls inside the
        // first button (x 10–110, y 10–60), which loads G3a.
        Play("1-Loading", "wait 0.1", "click 20 20");
        Play("watchBox", "click 130 20");
        Play("watchBox", "click 240 20");
        // Clicks at x 130 and 240 hit the second and third buttons.
        Assert.Equal("watchBox,G3a,watchBox,1-Loading", Levels());
        // The loading scene has run only a single frame, so it is still the current scene.
        Assert.Equal("1-Loading", Engine.scene);
    }

    [Fact]
    public void ClickOrTouchOnEmptySpaceChangesNothing()
    {
        // The point (600, 500) is above every button, and its ray passes far to the side of the
        // box, so neither input hits anything.
        Play("watchBox", "click 600 500", "touch 600 500", "wait 0.1");
        Assert.Equal("", Levels());
        Assert.NotNull(Find("abc"));
    }

    [Theory]
    [InlineData("touch 400 300")]
    [InlineData("click 400 300")]
    public void TouchOrClickOnTheBoxHidesAbc(string command)
    {
        // The screen centre casts a ray straight along +Z from the camera at z = -10 onto the box
        // at the origin.
        Play("watchBox", command);
        Assert.Null(Find("abc"));
    }

    [Fact]
    public void BoxTurnsAHundredDegreesAboutUpEachFrame()
    {
        // 0.03 s rounds to 2 frames, so the box has turned 200°. A turn about Y carries Z toward
        // X, which makes forward (sin 200°, 0, cos 200°).
        Play("watchBox", "wait 0.03");
        var forward = Find("box").transform.forward;
        Assert.Equal(MathF.Sin(200 * MathF.PI / 180), forward.x, 2);
        Assert.Equal(MathF.Cos(200 * MathF.PI / 180), forward.z, 2);
    }
}
