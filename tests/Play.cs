/*
 * Gives every test class a blank start and the builders the tests share. The constructor resets
 * Host and deletes all PlayerPrefs. The helpers create tagged GameObjects, components, labels and
 * sounds, and BuildLevel wires a full player, health, level-manager and camera set and runs one
 * frame. Tests run one at a time because Host and PlayerPrefs are static state that every test
 * touches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no saved keys, and builds what its scene holds.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this clears the scene and every saved key
    /// before each one.
    /// </summary>
    protected Play()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// The object takes the type's name unless one is given, which is the name Count and
    /// GameObject.Find later match.
    /// </summary>
    protected static T Add<T>(string name = null, string tag = "Untagged") where T : Component, new()
        => new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>();

    /// <summary>Adds a script known only by its type, as a scene names it.</summary>
    protected static Component Attach(GameObject g, System.Type type)
        => (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(g, null);

    /// <summary>
    /// Objects are active unless asked otherwise. Inactive ones model panels that a script must
    /// switch on.
    /// </summary>
    protected static GameObject Obj(string name = "thing", string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        g.SetActive(active);
        return g;
    }

    protected static Text Label() => Add<Text>();

    protected static AudioSource Sound() => Add<AudioSource>();

    /// <summary>How many active objects with this name (copies included) the scene holds.</summary>
    protected static int Count(string name) => Host.Objects.Count(g => g.name == name || g.name == name + "(Clone)");

    /// <summary>
    /// Sets the marker's x inline through Also and returns the same transform.
    /// </summary>
    protected static Transform Marker(float x) => Obj("marker").transform.Also(t => t.position = new Vector3(x, 0f, 0f));

    /// <summary>What a level scene holds around the player, built and started.</summary>
    protected sealed class Level
    {
        public GameObject player, gameOver;
        public PlayerController pc;
        public healthmanager health;
        public LevelManager manager;
        public CameraController cam;
    }

    /// <summary>
    /// lives is written first so the scripts started by the frame below see it. For example,
    /// BuildLevel(lives: 1) gives a player on its last life.
    /// </summary>
    protected static Level BuildLevel(int lives = 3)
    {
        PlayerPrefs.SetInt("lives", lives);
        var l = new Level { manager = Add<LevelManager>() };
        var m = l.manager;
        m.coinText = Label();
        m.coin_sound = Sound(); m.life_sound = Sound(); m.switch_sound_ = Sound(); m.cutter_1_sound_ = Sound();
        m.cutter_2_sound_ = Sound(); m.shake_sound_ = Sound(); m.death_sound_ = Sound();
        m.leveltoload = "level2";
        l.player = Obj("Player", "Player");
        l.player.AddComponent<Rigidbody2D>();
        l.player.AddComponent<Collider2D>();
        l.health = l.player.AddComponent<healthmanager>();
        l.health.Bar = Add<Image>();
        l.health.myhealthtext = Label();
        l.health.myLifetext = Label();
        l.health.gameoverscreen = l.gameOver = Obj("gameover", active: false);
        l.health.DEADBODY = Host.Prefab("deadbody");
        l.pc = l.player.AddComponent<PlayerController>();
        l.health.player = l.pc;
        // The orb prefab carries the orbs tag and a Rigidbody2D, so fired copies come out tagged
        // and can be given a speed.
        var orb = Host.Prefab("orb", "orbs");
        orb.AddComponent<Rigidbody2D>();
        l.pc.orb = orb;
        // The rage object is an inactive child of the player, tagged hotrode, which rage mode
        // switches on.
        l.pc.rage = Obj("rage", "hotrode", active: false);
        l.pc.rage.transform.SetParent(l.player.transform, false);
        l.cam = Add<CameraController>("Main Camera", "MainCamera");
        l.cam.gameObject.AddComponent<Camera>();
        l.cam.player = l.player;
        // One frame runs every script's start-up before the test acts.
        Host.Frame();
        return l;
    }
}

static class Extensions
{
    /// <summary>
    /// Runs action on value and returns the same value, so setup can happen inside an expression.
    /// </summary>
    public static T Also<T>(this T value, System.Action<T> action)
    {
        action(value);
        return value;
    }
}
