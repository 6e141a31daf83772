/*
 * Runs the example's scenes through xUnit facts and theories. Each test drives frames with
 * Engine.Run or Engine.Frame, sets input through Input's static fields, and checks positions,
 * objects found by name, saved settings and the console text caught in log. Engine, input, time
 * and saved settings are all static, so the constructor resets them and reloads scene 0. The
 * assembly attribute keeps tests from running in parallel over that shared state. Spawned copies
 * are told apart from their prefabs by the "(Clone)" suffix that Instantiate gives them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's own scenes, with fresh saved settings and no input held.
public class JobTests
{
    readonly StringWriter log = new();

    public JobTests()
    {
        // Sound lines printed by PlayClipAtPoint and exceptions reported by Engine both land in
        // log, where tests search them.
        Console.SetOut(log);
        PlayerPrefs.path = Path.GetTempFileName();
        Input.axes.Clear();
        Input.touches.Clear();
        Input.acceleration = default;
        // A death or pause in an earlier test leaves timeScale at 0, which would make every
        // deltaTime 0 and skip physics here.
        Time.timeScale = 1;
        Application.quit = false;
        Random.InitState(1);
        Scenes.Register();
        Engine.Load(0);
    }

    /// <summary>
    /// Find sees only active objects, so Ship is null once the ship has been destroyed.
    /// </summary>
    static GameObject Ship => GameObject.Find("character");
    static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static GameObject[] Clones(string name) =>
        Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name + "(Clone)").ToArray();
    // The EnemySpawner's prefabs: 0 a falling enemy, 1 a smart enemy, 2 a gunship.
    static GameObject Enemy(int i) => Script<Spawn>("EnemySpawner").prefabs[i];
    /// <summary>
    /// Instantiate activates the copy, so the prefab's scripts get Awake at once and Start in the
    /// next frame.
    /// </summary>
    static GameObject Make(GameObject prefab, float x, float y) => Object.Instantiate(prefab, new Vector3(x, y), Quaternion.identity);

    /// <summary>
    /// The button is down for exactly this frame, because Frame clears Input.down at its end.
    /// </summary>
    static void Fire()
    {
        Input.down.Add("Fire1");
        Engine.Frame();
    }

    // Switches off the scripts of the spawners named (all three when none is), so that nothing else
    // flies into the test.
    static void Calm(params string[] names)
    {
        // Engine skips disabled scripts, so a switched-off spawner stops at once, while what it
        // already made stays.
        foreach (var name in names.Length > 0 ? names : new[] { "EnemySpawner", "BonusSpawner", "AsteroidField" })
            foreach (var script in GameObject.Find(name).GetComponents<MonoBehaviour>()) script.enabled = false;
    }

    /// <summary>
    /// Ending at 0.7 (within 0.05) after 1.2 s of full axis checks the maxX that Scenes gives mov2.
    /// The y check shows that sideways motion leaves the ship's height alone.
    /// </summary>
    [Fact]
    public void TheAxisMovesTheShipUpToMaxXTiltingIt()
    {
        Input.axes["Horizontal"] = 1;
        Engine.Run(0.2f);
        Assert.InRange(Ship.transform.position.x, 0.2f, 0.5f);
        Assert.NotEqual(0f, Ship.transform.rotation.eulerAngles.y);
        Engine.Run(1);
        Assert.Equal(0.7f, Ship.transform.position.x, 0.05f);
        Assert.Equal(-1.212f, Ship.transform.position.y);
    }

    /// <summary>
    /// Screen.width is 800, so 100 and 700 lie in opposite halves. One finger in each half leaves x
    /// at exactly 0, which Math.Sign gives as 0.
    /// </summary>
    [Theory]
    [InlineData(1, 700f)]
    [InlineData(0, 100f, 700f)]
    public void ATouchPushesTheShipTowardItsHalf(int side, params float[] xs)
    {
        Input.touches.AddRange(xs.Select(x => new Touch { position = new Vector2(x, 0) }));
        Engine.Run(0.3f);
        Assert.Equal(side, Math.Sign(Ship.transform.position.x));
    }

    /// <summary>
    /// cyro adds acceleration.x × speed × deltaTime each frame, at most 1 × 1.6 × 0.3 = 0.48 over
    /// 15 frames. A single Frame after saving 0 brings the buttons back, so the setting is read
    /// during play.
    /// </summary>
    [Fact]
    public void TiltModeSwapsTheButtonsAndTiltSteers()
    {
        PlayerPrefs.SetInt("gyrodurum", 1);
        Input.acceleration = new Vector3(1, 0);
        Engine.Run(0.3f);
        Assert.All(new[] { "btnLeft", "btnRight", "FireButton" }, b => Assert.Null(GameObject.Find(b)));
        Assert.NotNull(GameObject.Find("GyroFireButton"));
        Assert.True(Ship.GetComponent<cyro>().enabled);
        Assert.True(Ship.transform.position.x > 0.3f);
        PlayerPrefs.SetInt("gyrodurum", 0);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("btnLeft"));
        Assert.Null(GameObject.Find("GyroFireButton"));
        Assert.False(Ship.GetComponent<cyro>().enabled);
    }

    /// <summary>
    /// A clockwise turn of 90° reads as 270, not -90, because eulerAngles wraps into 0 to 360.
    /// Facing +x, forward motion then shows on x alone.
    /// </summary>
    [Fact]
    public void FreeFlightTurnsByHorizontalAndMovesAlongItsFacing()
    {
        Engine.Load(3);
        var ship = GameObject.Find("ship").transform;
        Input.axes["Horizontal"] = 1;
        Engine.Run(0.5f);
        Assert.Equal(270, ship.rotation.eulerAngles.z, 0.5f);
        Input.axes["Horizontal"] = 0;
        Input.axes["Vertical"] = 1;
        Engine.Run(0.5f);
        Assert.Equal(0.5f, ship.position.x, 0.01f);
        Assert.Equal(0, ship.position.y, 0.01f);
    }

    /// <summary>
    /// The bullet starts at -1.212 + 0.25 = -0.962. Firing again the next frame adds none, so shots
    /// come more than a frame apart.
    /// </summary>
    [Fact]
    public void Fire1ShootsOneBulletThatFliesUpAndGoes()
    {
        Calm();
        Fire();
        var bullet = Assert.Single(Clones("bullet"));
        Assert.Equal(-0.962f, bullet.transform.position.y, 0.001f);
        Assert.Contains("sound shot", log.ToString());
        Fire();
        Assert.Single(Clones("bullet"));
        Engine.Run(0.5f);
        Assert.True(bullet.transform.position.y > 0);
        Engine.Run(0.5f);
        Assert.Empty(Clones("bullet"));
    }

    /// <summary>
    /// The second box is hit about 3.3 s after the first, and plasma still fires 5.8 s after the
    /// first pickup. So a new pickup restarts the 5 s; 5 s later, weapon 0 is back.
    /// </summary>
    [Fact]
    public void BoxBGivesWeapon2For5Seconds()
    {
        Calm();
        var gun = Ship.GetComponent<PlayerShothing>();
        Make(Script<Spawn>("BonusSpawner").prefabs[1], 0, -0.6f);
        Fire();
        Engine.Run(0.3f);
        Fire();
        Assert.Single(Clones(gun.cokluSilahlar[2].name));
        Engine.Run(3);
        Make(Script<Spawn>("BonusSpawner").prefabs[1], 0, -0.6f);
        Fire();
        Engine.Run(2.5f);
        Fire();
        Assert.Single(Clones(gun.cokluSilahlar[2].name));
        Engine.Run(5);
        Fire();
        Assert.Single(Clones(gun.cokluSilahlar[0].name));
    }

    /// <summary>
    /// The enemy at y -1.1 already overlaps the ship, since 2 × |-1.1 + 1.212| = 0.224 &lt; 0.2 +
    /// 0.15, so the next Frame brings the hit. timeScale 1 at the end shows the ship survived.
    /// </summary>
    [Fact]
    public void TheShieldTakesTheNextHitAndKillsTheAttacker()
    {
        Calm();
        Make(Script<Spawn>("BonusSpawner").prefabs[3], 0, -0.6f);
        Fire();
        Engine.Run(0.3f);
        Assert.NotNull(GameObject.Find("Shield"));
        var enemy = Make(Enemy(0), 0, -1.1f);
        Engine.Frame();
        Assert.Null(GameObject.Find("Shield"));
        Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
        Engine.Run(2.1f);
        Assert.True(enemy == null);
        Assert.True(Ship.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Spawn's timer starts at 0, so the first enemy comes in the first frame and the next 1.2 s
    /// later: one by 1.1 s, two by 1.3 s.
    /// </summary>
    [Fact]
    public void TheSpawnerMakesAnEnemyEverySpawnRateSeconds()
    {
        Calm("BonusSpawner", "AsteroidField");
        int Spawned() => new[] { "enemy", "smartEnemy", "gunship" }.Sum(n => Clones(n).Length);
        Engine.Run(1.1f);
        Assert.Equal(1, Spawned());
        Engine.Run(0.2f);
        Assert.Equal(2, Spawned());
    }

    /// <summary>
    /// The first Frame starts the enemy before the score is written, so both values come from a
    /// score changed mid-play.
    /// </summary>
    [Theory]
    [InlineData(100, -1.4f, 1.1f)]
    [InlineData(1000, -2.8f, 0.8f)]
    public void TheScoreLadderSetsEnemySpeedAndSpawnRate(float score, float speed, float spawnRate)
    {
        Calm();
        var enemy = Make(Enemy(0), 0, 1);
        Engine.Frame();
        Score.killScore.skor = score;
        Engine.Run(0.04f);
        Assert.Equal(speed, enemy.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(spawnRate, Script<Spawn>("EnemySpawner").spawnRate);
    }

    /// <summary>
    /// Time alone adds about one point a second, so passing 20 within 0.2 s comes from the kill.
    /// The collider goes off at once, while the object lasts under 1.5 s.
    /// </summary>
    [Fact]
    public void ABulletKillsAFallingEnemyForScore()
    {
        Calm();
        var enemy = Make(Enemy(0), 0, -0.6f);
        Fire();
        Engine.Run(0.2f);
        Assert.True(Score.killScore.skor > 20);
        Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
        Assert.Contains("sound hit", log.ToString());
        Engine.Run(1.5f);
        Assert.True(enemy == null);
    }

    /// <summary>
    /// The Frame between spawns lets the first enemy start while the ship is at 0.5, and it keeps
    /// drifting right after the ship moves. The low one meets Boundery at once, since 2 × |-1.45 +
    /// 1.5| = 0.1 &lt; 0.15 + 0.1, and it scores nothing.
    /// </summary>
    [Fact]
    public void SmartEnemiesDriftByTheirOwnTargetAndGoUnscoredAtTheBoundary()
    {
        Calm();
        Ship.transform.position = new Vector3(0.5f, -1.212f);
        var right = Make(Enemy(1), 0, 0.8f);
        Engine.Frame();
        Ship.transform.position = new Vector3(-0.5f, -1.212f);
        var left = Make(Enemy(1), 0, 0.8f);
        Engine.Run(0.5f);
        Assert.True(right.transform.position.x > 0);
        Assert.True(left.transform.position.x < 0);
        Ship.transform.position = new Vector3(0.3f, -1.212f);
        var beyond = Make(Enemy(1), 0.6f, 0.8f);
        Engine.Run(0.5f);
        Assert.InRange(beyond.transform.position.x, 0.3f, 0.55f);
        var low = Make(Enemy(1), 0, -1.45f);
        Engine.Frame();
        Assert.False(low.GetComponent<BoxCollider2D>().enabled);
        Assert.True(Score.killScore.skor < 10);
        Engine.Run(1.1f);
        Assert.True(low == null);
    }

    /// <summary>
    /// The first shot comes by 1.6 s and the second only after 3.1 s, so shots come more than 1.5 s
    /// apart.
    /// </summary>
    [Fact]
    public void AGunshipTurnsTowardTheShipAndFiresEveryFireDelayPlus1_5Seconds()
    {
        Calm();
        var gunship = Make(Enemy(2), 0.7f, 3);
        Engine.Run(0.5f);
        Assert.Equal(45, gunship.transform.rotation.eulerAngles.z, 0.5f);
        Engine.Run(1.1f);
        Assert.Single(Clones("enemyBullet"));
        Engine.Run(1.5f);
        Assert.Single(Clones("enemyBullet"));
        Engine.Run(0.3f);
        Assert.Equal(2, Clones("enemyBullet").Length);
    }

    /// <summary>
    /// The first asteroid appears in the first frame at y 1, not at the field's y of 0. Three exist
    /// 2.1 s later, one a second.
    /// </summary>
    [Fact]
    public void TheAsteroidFieldMakesOneAsteroidASecondAtY1AndRandomX()
    {
        Calm("EnemySpawner", "BonusSpawner");
        Engine.Frame();
        Assert.Equal(1, Assert.Single(Clones("asteroid")).transform.position.y);
        Engine.Run(2.1f);
        var xs = Clones("asteroid").Select(a => a.transform.position.x).ToArray();
        Assert.Equal(3, xs.Distinct().Count());
        Assert.All(xs, x => Assert.InRange(x, -0.7f, 0.7f));
    }

    /// <summary>
    /// The contact comes in the first frame (see the shield test's overlap), yet DeadScreen appears
    /// only between 0.5 s and 1.1 s.
    /// </summary>
    [Fact]
    public void AnUnshieldedHitShowsTheDeathScreenASecondLaterAndStopsTime()
    {
        Calm();
        Make(Enemy(0), 0, -1.1f);
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("DeadScreen"));
        Engine.Run(0.6f);
        Assert.Null(Ship);
        Assert.Equal(Mathf.Round(Score.killScore.skor).ToString(), Script<Text>("DeadScreen").text);
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// The saved best of 2 is above the one-second score, so HighScoreText shows 2. By 3 s the
    /// score has passed it, and both the file and the text follow the score.
    /// </summary>
    [Fact]
    public void TheScoreGrowsBySecondsAndPassingTheBestSavesIt()
    {
        Calm();
        PlayerPrefs.SetFloat("skorkayit", 2);
        Engine.Run(1);
        Assert.Equal(1, Score.killScore.skor, 0.05f);
        Assert.Equal("1", Script<Text>("ScoreText").text);
        Assert.Equal("2", Script<Text>("HighScoreText").text);
        Engine.Run(2);
        PlayerPrefs.path = PlayerPrefs.path; // read the saved file again
        Assert.Equal(Score.killScore.skor, PlayerPrefs.GetFloat("skorkayit"), 0.05f);
        Assert.Equal("3", Script<Text>("HighScoreText").text);
    }

    /// <summary>
    /// While paused, deltaTime is 0.02 × 0 = 0, so the score stays put. After the "rest" reload the
    /// old pausemenu belongs to a destroyed object, so it is looked up again.
    /// </summary>
    [Fact]
    public void PauseMenuPausesPlaysRestartsAndGoesToTheMainMenu()
    {
        Engine.Frame();
        var menu = Script<pausemenu>("PauseMenu");
        menu.pmbutonlari("pause");
        var score = Score.killScore.skor;
        Engine.Run(0.5f);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.Find("PausePanel"));
        Assert.Equal(score, Score.killScore.skor);
        menu.pmbutonlari("play");
        Engine.Frame();
        Assert.Null(GameObject.Find("PausePanel"));
        Assert.True(Score.killScore.skor > score);
        var ship = Ship;
        menu.pmbutonlari("pause");
        menu.pmbutonlari("rest");
        Engine.Frame();
        Assert.NotSame(ship, Ship);
        Assert.Equal(1, Time.timeScale);
        Script<pausemenu>("PauseMenu").pmbutonlari("pause");
        Script<pausemenu>("PauseMenu").pmbutonlari("mainmenü");
        Engine.Frame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// LoadScene only marks a scene as pending and Frame loads it at its end, hence a Frame after
    /// each menu call. Quitting needs none, because Application.Quit only sets the flag.
    /// </summary>
    [Fact]
    public void MenusLoadScenesAndQuit()
    {
        Engine.Load(1);
        Script<menuYonetimi>("Menu").SahneGecis("Levels");
        Engine.Frame();
        Assert.Equal("Levels", SceneManager.GetActiveScene().name);
        Time.timeScale = 0;
        Script<levelgıt>("Levels").leveller(3);
        Engine.Frame();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
        Engine.Load(1);
        Script<sahnegecis>("Play").SahneGecis("Game");
        Engine.Frame();
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Engine.Load(1);
        Script<menuYonetimi>("Menu").OyundanCik();
        Assert.True(Application.quit);
        Application.quit = false;
        Script<sahnegecis>("Play").oyundancık();
        Assert.True(Application.quit);
    }

    /// <summary>
    /// The deletion is on disk at once, since PlayerPrefs writes at each change. The Frame performs
    /// the reload, so Find returns a newly built Reset.
    /// </summary>
    [Fact]
    public void ResetClearsTheSavedKeysAndReloads()
    {
        Engine.Load(1);
        PlayerPrefs.SetFloat("skorkayit", 50);
        var reset = GameObject.Find("Reset");
        reset.GetComponent<oyunusıfırlama>().hersesil();
        Engine.Frame();
        Assert.False(PlayerPrefs.HasKey("skorkayit"));
        Assert.NotSame(reset, GameObject.Find("Reset"));
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Every "sound" line comes from PlayClipAtPoint, so an empty log means neither shot nor hit
    /// played, though the kill still scored. The unknown word "neither" leaves the saved 1.
    /// </summary>
    [Fact]
    public void SoundOffIsSavedSwapsTheIconsAndSilencesTheGame()
    {
        Engine.Load(1);
        var settings = Script<sesolaylari>("Settings");
        settings.sesdurumu("kapali");
        settings.gyrodurumu("kapali");
        settings.sesdurumu("neither");
        Assert.Equal(1, PlayerPrefs.GetInt("sesdurum"));
        Assert.Equal(1, PlayerPrefs.GetInt("gyrodurum"));
        Assert.Null(GameObject.Find("sesa"));
        Assert.NotNull(GameObject.Find("sesk"));
        Assert.Null(GameObject.Find("gyroa"));
        Assert.NotNull(GameObject.Find("gyrok"));
        Engine.Load(0);
        Calm();
        Make(Enemy(0), 0, -0.6f);
        Fire();
        Engine.Run(0.2f);
        Assert.True(Script<AudioSource>("Music").mute);
        Assert.True(Score.killScore.skor > 10);
        Assert.DoesNotContain("sound", log.ToString());
    }

    /// <summary>
    /// grld, saved as 1, reads false once the main menu loads, while a missing key gives the
    /// default passed.
    /// </summary>
    [Fact]
    public void SavedBoolsAndGrldFalseOnTheMainMenu()
    {
        Manager.SetBool("a", true);
        Assert.True(Manager.GetBool("a"));
        Assert.True(Manager.GetBool("missing", true));
        PlayerPrefs.SetInt("grld", 1);
        Engine.Load(1);
        Assert.False(Manager.GetBool("grld", true));
    }

    /// <summary>
    /// With s2 and s3 both set, plasma (cokluSilahlar[2]) fires.
    /// </summary>
    [Fact]
    public void PlayerShothing_TheFirstWeaponFlagInOrderWins()
    {
        Engine.Frame();
        var gun = Ship.GetComponent<PlayerShothing>();
        gun.s2 = gun.s3 = true;
        gun.SilahDegis();
        Fire();
        Assert.Single(Clones(gun.cokluSilahlar[2].name));
    }
}
