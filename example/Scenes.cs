/*
 * Builds each named scene from the game's scripts. Make creates a GameObject, with a sphere
 * Collider when the radius is above zero, and Put places it and registers it in Engine.objects.
 * Objects that are made but never Put are prefabs: Frame never runs them, and they serve only as
 * sources for Instantiate. Game.Play installs Build as Engine.buildScene, so Engine.Load calls it
 * right after clearing the previous scene.
 */
using System.Drawing;
using UnityEngine;

/// <summary>
/// The game's scenes, built out of its real classes as the engine's scene files would hold them.
/// Art is a blank placeholder: a Texture named after what it stands for. The player stands at the
/// origin facing the enemies along +Z; prefabs are objects kept out of the scene.
/// </summary>
public static class Scenes
{
    public static void Build(string name)
    {
        // An unknown name matches no case and builds nothing, which leaves the scene empty without
        // an error.
        switch (name)
        {
            case "G1": G1(); break;
            case "G2": G2(); break;
            case "G3": G3(); break;
            case "G3a": G3a(); break;
            case "watchBox": WatchBox(); break;
            // The loading scene is a single object carrying the load script.
            case "1-Loading": Put(Make("loader"), 0, 0, 0).AddComponent<load>(); break;
        }
    }

    static void G1()
    {
        // The spawner goes in first because Engine runs behaviours in the order of Engine.objects,
        // so its Start resets the round state before any other script's Start in the same frame.
        Put(Make("SpawnerScript"), 0, 0, 0).AddComponent<SpawnerScript>();
        Player(true);
        var (effect, playerEffect) = Effects<DestroyEffect>();
        // This is a trigger of radius 1 that is 30 units ahead along +Z. Against the player's
        // radius of 1 it touches once the two centres are less than 2 apart.
        var enemy = Put(Make("enemy", 1, true), 0, 0, 30);
        enemy.AddComponent<enemy>();
        // point and the lost texture are never Put, so they stay out of the scene until a script
        // uses them.
        var hit = enemy.AddComponent<onTrigger>();
        (hit.projectile, hit.projectile1, hit.point, hit.newTexture) = (effect, playerEffect, Make("point"), Art("lost"));
        // The ghost sits off the enemy's line at x = -10, where the tests move the player to reach
        // it.
        Put(Make("ghost", 1, true), -10, 0, 0).AddComponent<onTrigger3>().projectile = effect;
        // The Renderer's texture is what Show prints and what the tests read to see the round's
        // result.
        Put(Make("resultG1"), 0, 5, 20).AddComponent<Renderer>().material.mainTexture = Art("result");
    }

    static void G2()
    {
        Put(Make("SpawnerScript1"), 0, 0, 0).AddComponent<SpawnerScript1>();
        // Unarmed, this player has no weapon, so Game's fire command finds none and only waits.
        Player(false);
        var effect = Make("effect");
        effect.AddComponent<DestroyEffect1>();
        // Enemyup keeps references to coin and Item even while they are inactive. GameObject.Find
        // cannot see them then, and their scripts do not run.
        var up = Put(Make("Enemyup", 1, true), 0, 0, 10).AddComponent<Enemyup>();
        (up.coin, up.Item, up.projectile) = (Put(Make("coin"), 0, 2, 10), Put(Make("Item"), 0, 0, 10), effect);
        up.coin.SetActive(false);
        up.Item.SetActive(false);
    }

    static void G3()
    {
        Put(Make("SpawnerScriptG3"), 0, 0, 0).AddComponent<SpawnerScriptG3>();
        Player(true);
        // cm3 is in the scene but inactive, so it stays hidden from Find until a script activates
        // it.
        var cm3 = Put(Make("cm3"), 0, 5, 20);
        cm3.SetActive(false);
        var (effect, playerEffect) = Effects<DestroyEffect2>();
        // Both prefabs point at the same cm3. A clone keeps the field, because Instantiate copies
        // components memberwise.
        effect.GetComponent<DestroyEffect2>().cm3 = playerEffect.GetComponent<DestroyEffect2>().cm3 = cm3;
        // This enemy is not a trigger. The bullet is not one either, so the pair gets no trigger
        // message while this stays false, because Engine.Triggers needs at least one trigger in a
        // pair.
        var enemy = Put(Make("enemy", 1, false), 0, 0, 30);
        enemy.AddComponent<enemy1>();
        var hit = enemy.AddComponent<onTrigger1>();
        (hit.projectile, hit.projectile1, hit.point, hit.newTexture) = (effect, playerEffect, Make("point"), Art("lost"));
        // It starts 20 units above the ground level and 10 to the side of the player.
        var fall = Put(Make("fallingEnemy", 1, true), 10, 20, 0).AddComponent<OnTriggerG3>();
        (fall.projectile, fall.projectile1, fall.point, fall.newTexture) = (effect, playerEffect, Make("point"), Art("lost"));
        Put(Make("ghost", 1, true), -10, 0, 0).AddComponent<onTriggerG3a>().projectile = effect;
    }

    static void G3a()
    {
        Put(Make("SpawnerScript2"), 0, 0, 0).AddComponent<SpawnerScript2>();
        Player(false);
        var (effect, playerEffect) = Effects<DestroyEffect>();
        // The sphere has radius 100 and its centre at y = -100, so its top is at y = 0. The
        // falling enemy starts about 120.4 from that centre, beyond the radius sum of 101.
        Put(Make("ground", 100, false), 0, -100, 0).tag = "ground";
        var fall = Put(Make("fallingEnemy", 1, true), 0, 20, 10).AddComponent<OnTrigger1>();
        (fall.projectile, fall.projectile1, fall.point, fall.newTexture) = (effect, playerEffect, Make("point"), Art("lost"));
        Put(Make("ghost", 1, true), -10, 0, 0).AddComponent<onTriggerG3a1>().projectile = effect;
        Put(Make("resultG3"), 0, 5, 20).AddComponent<Renderer>().material.mainTexture = Art("result");
    }

    static void WatchBox()
    {
        // The camera has identity rotation and looks along +Z, so the screen centre (400, 300)
        // casts a ray straight at the box at the origin.
        var camera = Put(Make("camera"), 0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<canTouch>();
        var box = Put(Make("box", 1, false), 0, 0, 0);
        box.AddComponent<rotate>();
        // abc is what onMouseD holds, and the tests check that it is hidden after the box is hit.
        box.AddComponent<onMouseD>().abc = Put(Make("abc"), 0, 3, 0);
        // The insets span x 10–110, 120–220 and 230–330, so the three buttons do not overlap.
        Button<clickGUItexture>("buttonG3a", 10);
        Button<clickGUItexture1>("buttonWatchBox", 120);
        Button<clickGUItexture2>("buttonLoading", 230);
    }

    // A button of the menu: a GUITexture 100 by 50 points at the bottom of the screen.
    static void Button<T>(string name, float x) where T : Component, new()
    {
        var button = Put(Make(name), 0, 0, 0);
        button.AddComponent<GUITexture>().pixelInset = new RectangleF(x, 10, 100, 50);
        button.AddComponent<T>();
    }

    // PlayerTOP at the origin, facing +Z; with the weapon, whose muzzle is the player itself.
    static void Player(bool armed)
    {
        // The player's collider is not a trigger, so it only touches triggers, such as the enemies
        // and the ghost.
        var player = Put(Make("PlayerTOP", 1, false), 0, 0, 0);
        player.tag = "Player";
        if (!armed)
            return;
        // The bullet prefab is a non-trigger of radius 0.5.
        var bullet = Make("bullet", 0.5f, false);
        bullet.tag = "boom";
        // The Rigidbody is what makes Engine.Frame move clones by their velocity.
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<OBVOVANDemo_BulletDestroyer>();
        var weapon = player.AddComponent<OBVOVANDemo_Weapon>();
        (weapon.MyBullet, weapon.Muzzle) = (bullet, player.transform);
    }

    // The effect prefabs of an enemy: one at the enemy, one at the player.
    static (GameObject, GameObject) Effects<T>() where T : Component, new()
    {
        // The distinct names let the tests count "effect(Clone)" apart from "playerEffect(Clone)".
        var (effect, playerEffect) = (Make("effect"), Make("playerEffect"));
        effect.AddComponent<T>();
        playerEffect.AddComponent<T>();
        return (effect, playerEffect);
    }

    static GameObject Make(string name, float radius = 0, bool trigger = false)
    {
        var go = new GameObject(name);
        // A radius of zero (the default) adds no collider, so the object takes part in neither
        // triggers nor raycasts.
        if (radius > 0)
        {
            var collider = go.AddComponent<Collider>();
            (collider.radius, collider.isTrigger) = (radius, trigger);
        }
        return go;
    }

    static GameObject Put(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        // Put is the only place in this class that adds an object to Engine.objects.
        Engine.objects.Add(go);
        return go;
    }

    static Texture Art(string name) => new Texture { name = name };
}
