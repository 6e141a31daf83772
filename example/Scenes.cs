/*
 * Register puts four named builder methods into SceneManager's build list, and Engine.Load calls
 * the one at the index asked for, so each load builds its scene anew from code. Builders make
 * objects with Obj and fill in the scripts' fields right after adding them. Enemies, shots, boxes
 * and the asteroid live in the Game scene as inactive objects that spawning scripts copy. Their
 * place in each array is the index that scripts and tests pick them by.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The build list, each scene built in code with the game's scripts and their fields set as in the
/// Inspector. Art is a blank placeholder: a child object with a SpriteRenderer.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.buildList.Clear();
        // The list is cleared first, so the Register call in every test's constructor doesn't
        // append a second copy. The order sets the build indices: Game 0, MainMenu 1, Levels 2,
        // FreeFlight 3.
        SceneManager.buildList.AddRange(new (string, Action)[] { ("Game", Game), ("MainMenu", MainMenu), ("Levels", Levels), ("FreeFlight", FreeFlight) });
    }

    // An object at (x, y). A body (size above 0) gets a Rigidbody2D, a square BoxCollider2D, an
    // Animator and a child sprite. A prefab is inactive from the start, so it stays out of play.
    static GameObject Obj(string name, float x = 0, float y = 0, float size = 0, string tag = "Untagged", bool prefab = false)
    {
        var g = new GameObject(name) { tag = tag };
        // This is set before any script is added, so a prefab's scripts get no Awake until a clone
        // of it is made active.
        g.SetActive(!prefab);
        g.transform.position = new Vector3(x, y);
        if (size > 0)
        {
            g.AddComponent<Rigidbody2D>();
            g.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
            g.AddComponent<Animator>();
            new GameObject("sprite").AddComponent<SpriteRenderer>().transform.parent = g.transform;
        }
        return g;
    }

    // A prefab body that flies along its facing: up for a positive speed, down for a negative one.
    static GameObject Mover(string name, string tag, float size, float speed)
    {
        var g = Obj(name, size: size, tag: tag, prefab: true);
        g.AddComponent<MoveFoward>().maxSpeed = speed;
        return g;
    }

    static GameObject Shot(string name, float speed)
    {
        var g = Mover(name, "Bullet", 0.05f, speed);
        g.AddComponent<Selfdistrucks>();
        return g;
    }

    static void Spawner(string name, float spawnRate, params GameObject[] prefabs)
    {
        // Spawn reuses this y of 1.8 for every object it makes, and draws x between -0.7 and 0.7,
        // the same limits as the ship's.
        var spawn = Obj(name, 0, 1.8f).AddComponent<Spawn>();
        spawn.spawnRate = spawnRate;
        spawn.minX = -0.7f;
        spawn.maxX = 0.7f;
        spawn.prefabs = prefabs;
    }

    public static void Game()
    {
        var ship = Obj("character", 0, -1.212f, 0.2f, "cakallık");
        var move = ship.AddComponent<mov2>();
        move.ms = 1.6f;
        move.minX = -0.7f;
        move.maxX = 0.7f;
        move.x = 20;
        ship.AddComponent<cyro>().speed = 1.6f;
        var gun = ship.AddComponent<PlayerShothing>();
        gun.sF = new AudioClip { name = "shot" };
        // A weapon's number is its place here: 0 bullet, 1 laser, 2 plasma, 3 rocket.
        gun.cokluSilahlar = new[] { Shot("bullet", 3), Shot("laser", 5), Shot("plasma", 4), Shot("rocket", 2.5f) };
        var boom = ship.AddComponent<GemiBoom>();
        boom.DeadScreen = Obj("DeadScreen");
        boom.yourScore = boom.DeadScreen.AddComponent<Text>();
        // The screen is hidden only after the Text is added, so the text exists from the start
        // while Find can't see DeadScreen.
        boom.DeadScreen.SetActive(false);
        var touch = Obj("TouchControl").AddComponent<Movement>();
        touch.character = ship;
        touch.speed = 4000;

        var hit = new AudioClip { name = "hit" };
        var enemy = Obj("enemy", size: 0.15f, tag: "WaveMonster", prefab: true);
        enemy.AddComponent<EnemyControl>().soundEf = hit;
        var smart = Obj("smartEnemy", size: 0.15f, tag: "Monster", prefab: true);
        smart.AddComponent<ImprovedMonsters>().soundEf = hit;
        var gunship = Obj("gunship", size: 0.15f, tag: "WaveMonster", prefab: true);
        gunship.AddComponent<EnemyControl>().soundEf = hit;
        gunship.AddComponent<FacePlayer>();
        gunship.AddComponent<enemyshooting>().bulletPrefabs = Mover("enemyBullet", "enemybullet", 0.05f, 1.5f);
        // These are picked by index: 0 the falling enemy, 1 smartEnemy, 2 the gunship.
        Spawner("EnemySpawner", 1.2f, enemy, smart, gunship);
        // Index 1 is box B and index 3 the shield box; all four fall at speed 0.5.
        Spawner("BonusSpawner", 7, Mover("boxA", "BxA", 0.1f, -0.5f), Mover("boxB", "BxB", 0.1f, -0.5f),
            Mover("boxC", "BxC", 0.1f, -0.5f), Mover("shieldBox", "BxShield", 0.1f, -0.5f));
        var field = Obj("AsteroidField").AddComponent<OyunKontrol>();
        field.astroid = Mover("asteroid", "Monster", 0.12f, -0.6f);
        field.randomPos = new Vector3(0.7f, 0);

        var shield = Obj("Shield", 0, -1.212f);
        shield.SetActive(false);
        Obj("DroneControl").AddComponent<DroneActivate>().drone = shield;
        var score = Obj("Score").AddComponent<Score>();
        score.skortxt = Obj("ScoreText", -0.6f, 1.5f).AddComponent<Text>();
        score.highskor = Obj("HighScoreText", 0.6f, 1.5f).AddComponent<Text>();
        Obj("LevelControl").AddComponent<levelgıt>();
        Obj("PauseMenu").AddComponent<pausemenu>().pause = Obj("PausePanel");
        var music = Obj("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<seskontrol>();
        foreach (var button in new[] { "btnLeft", "btnRight", "FireButton", "GyroFireButton" }) Obj(button);
        // Obj makes a 0.1 square; the collider is then widened to 3 by 0.1 so it spans the width
        // at y -1.5, below the ship.
        Obj("Boundery", 0, -1.5f, 0.1f, "Boundery").GetComponent<BoxCollider2D>().size = new Vector2(3, 0.1f);
    }

    public static void MainMenu()
    {
        Obj("Menu").AddComponent<menuYonetimi>();
        Obj("Play").AddComponent<sahnegecis>();
        Obj("Reset").AddComponent<oyunusıfırlama>();
        var settings = Obj("Settings").AddComponent<sesolaylari>();
        settings.sesa = Obj("sesa");
        settings.sesk = Obj("sesk");
        settings.gyroa = Obj("gyroa");
        settings.gyrok = Obj("gyrok");
        Obj("Manager").AddComponent<Manager>();
    }

    public static void Levels() => Obj("Levels").AddComponent<levelgıt>();

    public static void FreeFlight()
    {
        // Under Horizontal 1 for 0.5 s the ship turns 180 × 0.5 = 90°, to a z of 270. Vertical 1
        // then carries it 1 × 0.5 = 0.5 along +x, as the FreeFlight test expects.
        var ship = Obj("ship").AddComponent<movingarruond>();
        ship.rotSpeed = 180;
        ship.maxSpeed = 1;
    }
}
