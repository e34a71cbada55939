/*
 * Tests the game's components by building objects by hand and sending them the messages the engine
 * would send: Start, FixedUpdate, Update, and trigger and collision events. It then reads back
 * what the stub engine records: played clips, animator parameters, SceneManager.loaded and
 * Application.quitAsked. The constructor resets that record before each test, as xUnit makes a new
 * instance for each. Helpers cover the common setups: Sounds gives an Audiomanager with named
 * clips, Astronaut and Bar wire up the player and an oxygen bar, and Frame and Press drive one
 * frame with or without a physics step. Each theory runs the same checks on two near-identical
 * components that differ in the scene they load or the bar they refill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class JobTests
{
    public JobTests()
    {
        // Releasing every key and then ending a frame empties both the held and the just-pressed
        // sets. Nulling the singleton lets the next Audiomanager made become the instance.
        Audiomanager.instance = null;
        SceneManager.loaded = null;
        Application.quitAsked = false;
        Time.time = 0;
        foreach (var key in Enum.GetValues<KeyCode>())
        {
            Input.Release(key);
        }
        Input.EndFrame();
    }

    /// <summary>
    /// The tag doubles as the name. With no tag the object is named "object" and its tag stays
    /// null.
    /// </summary>
    static GameObject Make(string tag = null) => new GameObject(tag ?? "object") { tag = tag };

    /// <summary>
    /// The collider, not its object, is what trigger messages pass.
    /// </summary>
    static Collider2D Touching(string tag) => Make(tag).AddComponent<Collider2D>();

    static Text Label() => Make().AddComponent<Text>();

    static Collision2D Hitting(string tag) => new Collision2D { gameObject = Make(tag) };

    // Each part counts once and is destroyed.
    static void Collect(GameObject astro, params string[] tags)
    {
        // Destruction is checked as activeSelf going false, since Destroy here only deactivates.
        foreach (var tag in tags)
        {
            var part = Touching(tag);
            astro.SendMessage("OnTriggerEnter2D", part);
            Assert.False(part.gameObject.activeSelf);
        }
    }

    /// <summary>
    /// One engine frame: a physics step, then Update, then the just-pressed keys are cleared. A key
    /// held before the call counts as pressed only in the first frame after Hold.
    /// </summary>
    static void Frame(GameObject go)
    {
        go.SendMessage("FixedUpdate");
        go.SendMessage("Update");
        Input.EndFrame();
    }

    // The key goes down and up on a frame with no physics step.
    static void Press(GameObject go, KeyCode key)
    {
        Input.Hold(key);
        go.SendMessage("Update");
        Input.EndFrame();
        // Released after the frame, so later frames no longer see the key held.
        Input.Release(key);
    }

    static AudioSource Sounds()
    {
        var go = Make();
        // The AudioSource is added before the Audiomanager, so it already exists when the
        // Audiomanager's Awake runs. The named clips let Played compare by name.
        var source = go.AddComponent<AudioSource>();
        var player = go.AddComponent<Audiomanager>();
        player.jump = new AudioClip { name = "jump" };
        player.take = new AudioClip { name = "take" };
        player.take_ox = new AudioClip { name = "take_ox" };
        return source;
    }

    static string[] Played(AudioSource source) => source.played.Select(clip => clip.name).ToArray();

    static (GameObject, astronotHaraket) Astronaut()
    {
        var go = Make();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Animator>();
        var walker = go.AddComponent<astronotHaraket>();
        walker.fizik = go.AddComponent<Rigidbody2D>();
        walker.hiz = 0.5f;
        // Its Awake sets Camera.main, which the walker is checked to move. Start is sent only
        // after fizik and hiz are set.
        Make().AddComponent<Camera>();
        go.SendMessage("Start");
        return (go, walker);
    }

    static (GameObject, dynamic) Bar(Type type, float width)
    {
        var go = Make();
        // A RectTransform takes the Transform's place, so the bar's transform carries the width.
        // The component comes back as dynamic so both bar types share one test.
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(width, 20);
        go.AddComponent<Image>();
        return (go, go.AddComponent(type));
    }

    [Fact]
    public void SoundPlayerKeepsTheFirstCopyAndPlaysItsClips()
    {
        var source = Sounds();
        var first = Audiomanager.instance;
        // A second copy leaves the first as the instance.
        Make().AddComponent<Audiomanager>();
        Assert.Same(first, Audiomanager.instance);
        first.PlayJumpSound();
        first.yerdenal();
        first.Yerdenal_oksijen();
        Assert.Equal(new[] { "jump", "take", "take_ox" }, Played(source));
    }

    [Fact]
    public void WalkingMovesAndFacesTheAstronautAndTheCameraFollows()
    {
        var (astro, _) = Astronaut();
        var sprite = astro.GetComponent<SpriteRenderer>();
        Input.Hold(KeyCode.D);
        // With hiz 0.5, one frame with D held moves the astronaut 0.5 to the right. The body's x
        // velocity of 0.01 means a force of 0.5 spread over one 0.02 s step.
        Frame(astro);
        Assert.Equal(new Vector3(0.5f, 0, 0), astro.transform.position);
        Assert.Equal(0.01f, astro.GetComponent<Rigidbody2D>().velocity.x, 5);
        Assert.False(sprite.flipX);
        Assert.Equal(new Vector3(0.5f, 0, -10), Camera.main.transform.position);
        var parameters = astro.GetComponent<Animator>().parameters;
        Assert.Equal(1f, parameters["speed"]);
        Assert.Equal(false, parameters["yerdemi"]);
        Input.Release(KeyCode.D);
        Input.Hold(KeyCode.A);
        Frame(astro);
        Assert.Equal(0f, astro.transform.position.x);
        Assert.True(sprite.flipX);
        // A is still held, so with both keys down D decides the facing.
        Input.Hold(KeyCode.D);
        Frame(astro);
        Assert.False(sprite.flipX);
    }

    [Fact]
    public void JumpingNeedsALandingAndGivesOneImpulse()
    {
        var sounds = Sounds();
        var (astro, walker) = Astronaut();
        walker.jump = new Sprite { name = "jump" };
        walker.astro = new Sprite { name = "astro" };
        var body = astro.GetComponent<Rigidbody2D>();
        var sprite = astro.GetComponent<SpriteRenderer>();
        // Space before any landing, and after landing on lava, gives no jump.
        Press(astro, KeyCode.Space);
        astro.SendMessage("OnCollisionEnter2D", Hitting("lava"));
        Press(astro, KeyCode.Space);
        Assert.Equal(0f, body.velocity.y);
        astro.SendMessage("OnCollisionEnter2D", Hitting("zemin"));
        var parameters = astro.GetComponent<Animator>().parameters;
        Frame(astro);
        Assert.Equal(true, parameters["yerdemi"]);
        // Two presses after one landing give a single impulse of 10, one jump sprite and one jump
        // sound.
        Press(astro, KeyCode.Space);
        Press(astro, KeyCode.Space);
        Assert.Equal(10f, body.velocity.y);
        Assert.Same(walker.jump, sprite.sprite);
        Assert.Equal(new[] { "jump" }, Played(sounds));
        // The next frame reports the astronaut off the ground until it lands again, which also
        // restores the standing sprite.
        Frame(astro);
        Assert.Equal(false, parameters["yerdemi"]);
        astro.SendMessage("OnCollisionEnter2D", Hitting("zemin"));
        Assert.Same(walker.astro, sprite.sprite);
    }

    [Fact]
    public void SecondControllerMovesByTheAxesJumpsOncePerLandingAndFacesOnKeyDown()
    {
        var go = Make();
        var sprite = go.AddComponent<SpriteRenderer>();
        var body = go.AddComponent<Rigidbody2D>();
        go.AddComponent<astronotHaraketyeni>().hiz = 0.1f;
        go.SendMessage("Start");
        Input.Hold(KeyCode.D);
        Input.Hold(KeyCode.W);
        // With hiz 0.1 and D and W held, one frame moves 0.1 on each axis.
        Frame(go);
        Assert.Equal(new Vector3(0.1f, 0.1f, 0), go.transform.position);
        Assert.False(sprite.flipX);
        // Facing follows key-down, not held keys: after pressing A, the frame with D still held
        // leaves the sprite flipped.
        Press(go, KeyCode.A);
        Frame(go);
        Assert.True(sprite.flipX);
        Press(go, KeyCode.Space);
        go.SendMessage("OnCollisionEnter2D", Hitting("zemin"));
        // After one landing, two presses give a single jump velocity of 7.
        Press(go, KeyCode.Space);
        Press(go, KeyCode.Space);
        Assert.Equal(7f, body.velocity.y);
    }

    [Fact]
    public void FirstMapCountsPartsAndTheShipLoadsSonOnlyWhenAllAreIn()
    {
        var astro = Make();
        var collector = astro.AddComponent<esyaToplama>();
        collector.astro = astro;
        var labels = new[] { collector.yakityazi = Label(), collector.demiryazi = Label(), collector.motoryazi = Label() };
        // The ship is any trigger tagged "a".
        var ship = Touching("a");
        Collect(astro, "yakıt", "yakıt", "yakıt", "demir", "demir", "demir", "motor", "motor");
        Assert.Equal(new[] { "3/3", "3/3", "2/3" }, labels.Select(label => label.text));
        // With one motor short, the ship does nothing.
        astro.SendMessage("OnTriggerEnter2D", ship);
        Assert.True(astro.activeSelf);
        Assert.Null(SceneManager.loaded);
        Collect(astro, "motor");
        // Once all nine parts are in, every label is cleared.
        Assert.All(labels, label => Assert.Equal("", label.text));
        astro.SendMessage("OnTriggerEnter2D", ship);
        Assert.False(astro.activeSelf);
        Assert.Equal("son", SceneManager.loaded);
    }

    [Fact]
    public void SecondMapCountsPartsWithASoundAndTheShipLoadsFiveOnlyWhenAllAreIn()
    {
        var sounds = Sounds();
        var astro = Make();
        var collector = astro.AddComponent<harita2Topla>();
        collector.astronot = astro;
        var labels = new[] { collector.pcbtext = Label(), collector.generatortext = Label(), collector.toolkittext = Label() };
        collector.time = Label();
        Time.time = 10;
        astro.SendMessage("Start");
        Time.time = 12;
        astro.SendMessage("Update");
        Assert.Equal("Time: -4", collector.time.text);
        var ship = Touching("a");
        Collect(astro, "pcb", "pcb", "pcb", "generator", "generator", "generator", "toolkit", "toolkit");
        Assert.Equal(new[] { "3/3", "3/3", "2/3" }, labels.Select(label => label.text));
        // Each of the eight pickups plays the take clip.
        Assert.Equal(Enumerable.Repeat("take", 8), Played(sounds));
        astro.SendMessage("OnTriggerEnter2D", ship);
        Assert.Null(SceneManager.loaded);
        Collect(astro, "toolkit");
        astro.SendMessage("OnTriggerEnter2D", ship);
        Assert.False(astro.activeSelf);
        // This map's ship loads by build index, 5, not by name.
        Assert.Equal(5, SceneManager.loaded);
    }

    [Theory]
    [InlineData(typeof(oksijenbar), "last2")]
    [InlineData(typeof(oksijenbarlast2), "last")]
    public void OxygenBarDrainsColoursMovesRefillsAndLoadsItsSceneWhenEmpty(Type type, string scene)
    {
        var (go, bar) = Bar(type, 110);
        var size = (RectTransform)go.transform;
        var backdrop = Make();
        var left = Make();
        var right = Make();
        left.transform.position = new Vector3(-5, 1, 0);
        right.transform.position = new Vector3(5, 1, 0);
        bar.bar = backdrop;
        bar.ikincilpozisyon = left;
        bar.ucunculpos = right;
        bar.dusmehizi = 10f;
        // Width 110 with dusmehizi 10 drains to 100 in one Update, and at 100 the colour is (0.5,
        // 0.5, 0).
        go.SendMessage("Update");
        Assert.Equal(100f, size.sizeDelta.x);
        Assert.Equal(new Color(0.5f, 0.5f, 0), go.GetComponent<Image>().color);
        // A moves the bar and its backdrop to the left marker, and D moves them to the right one.
        Press(go, KeyCode.A);
        Assert.Equal(left.transform.position, go.transform.position);
        Assert.Equal(left.transform.position, backdrop.transform.position);
        Press(go, KeyCode.D);
        Assert.Equal(right.transform.position, go.transform.position);
        Assert.Equal(right.transform.position, backdrop.transform.position);
        // A refill is used up by one Update and stops at 200.
        bar.arttir = true;
        go.SendMessage("Update");
        Assert.Equal(195f, size.sizeDelta.x);
        Assert.False(bar.arttir);
        bar.arttir = true;
        go.SendMessage("Update");
        Assert.Equal(200f, size.sizeDelta.x);
        // At width 20 the first Update leaves the scene alone and the second loads it.
        size.sizeDelta = new Vector2(20, 20);
        go.SendMessage("Update");
        Assert.Null(SceneManager.loaded);
        go.SendMessage("Update");
        Assert.Equal(scene, SceneManager.loaded);
    }

    [Theory]
    [InlineData(typeof(tupcu), typeof(oksijenbar))]
    [InlineData(typeof(tupcu2), typeof(oksijenbarlast2))]
    public void TankRefillsItsBarOnTheNextUpdate(Type tankType, Type barType)
    {
        var (barObject, bar) = Bar(barType, 50);
        var astro = Make();
        ((dynamic)astro.AddComponent(tankType)).bar = barObject;
        var other = Touching("demir");
        // A trigger not tagged "tup" leaves the bar and the other object as they are.
        astro.SendMessage("OnTriggerEnter2D", other);
        Assert.False(bar.arttir);
        Assert.True(other.gameObject.activeSelf);
        var tank = Touching("tup");
        astro.SendMessage("OnTriggerEnter2D", tank);
        Assert.False(tank.gameObject.activeSelf);
        // The tank is taken and destroyed, and the bar's width grows on its next Update, from 50
        // to 175.
        barObject.SendMessage("Update");
        Assert.Equal(175f, ((RectTransform)barObject.transform).sizeDelta.x);
    }

    [Theory]
    [InlineData(typeof(zararVerenler), "last2")]
    [InlineData(typeof(zararscene1), "last")]
    public void LavaLoadsItsScene(Type type, string scene)
    {
        var astro = Make();
        astro.AddComponent(type);
        // Only a collision with "lava" loads the scene; "zemin" does not.
        astro.SendMessage("OnCollisionEnter2D", Hitting("zemin"));
        Assert.Null(SceneManager.loaded);
        astro.SendMessage("OnCollisionEnter2D", Hitting("lava"));
        Assert.Equal(scene, SceneManager.loaded);
    }

    [Theory]
    [InlineData(typeof(roket), "last2")]
    [InlineData(typeof(roket2), "last")]
    public void RocketPausesOnceForItsButtonAndLoadsItsSceneAtTen(Type type, string scene)
    {
        var go = Make();
        dynamic rocket = go.AddComponent(type);
        var flame = Make();
        var button = Make();
        button.SetActive(false);
        rocket.ates = flame;
        rocket.buton = button;
        // Ten frames bring the rocket to its pause, between 0.38 and 0.5, with the button shown
        // and the flame 1.2 behind.
        for (int i = 0; i < 10; i++)
        {
            Frame(go);
        }
        float paused = go.transform.position.x;
        Assert.InRange(paused, 0.38f, 0.5f);
        Assert.True(button.activeSelf);
        Assert.Equal(paused - 1.2f, flame.transform.position.x, 3);
        // After gonder the rocket moves on, and the scene loads only once x reaches 10, within 200
        // frames.
        rocket.gonder();
        for (int i = 0; i < 200 && go.transform.position.x < 10; i++)
        {
            Assert.Null(SceneManager.loaded);
            Frame(go);
        }
        Assert.Equal(scene, SceneManager.loaded);
    }

    [Fact]
    public void ShuttlePullsTowardZeroOnlyWhileWIsHeld()
    {
        var go = Make();
        var body = go.AddComponent<Rigidbody2D>();
        go.AddComponent<mekikHaraket>();
        go.transform.position = new Vector3(0, 2, 0);
        go.SendMessage("Start");
        // Without W the body gets no pull.
        Frame(go);
        Assert.Equal(0f, body.velocity.y);
        Input.Hold(KeyCode.W);
        Frame(go);
        // -2 times hiz 15 as a force over one 0.02 s step.
        Assert.Equal(-0.6f, body.velocity.y, 4);
    }

    [Fact]
    public void StarColoursDipRedThenGreenThenBlue()
    {
        var go = Make();
        var stars = go.AddComponent<ParticleSystem>();
        go.AddComponent<ColorStars>();
        go.SendMessage("Start");
        var colours = new List<Color>();
        for (int i = 0; i < 500; i++)
        {
            go.SendMessage("Update");
            colours.Add(stars.main.startColor);
        }
        // The first Update already lowers red to 0.99.
        Assert.Equal(new Color(0.99f, 1, 1), colours[0]);
        Assert.InRange(colours.Min(colour => colour.r), 0.19f, 0.21f);
        // Green starts dipping only once red has climbed back to about 0.855, and blue likewise
        // after green. Each dips to about 0.2.
        var green = colours.FindIndex(colour => colour.g < 1);
        Assert.InRange(colours[green].r, 0.85f, 0.86f);
        var blue = colours.FindIndex(colour => colour.b < 1);
        Assert.InRange(colours.Take(blue).Min(colour => colour.g), 0.19f, 0.21f);
        Assert.InRange(colours[blue].g, 0.85f, 0.86f);
        Assert.InRange(colours.Skip(blue).Min(colour => colour.b), 0.19f, 0.21f);
    }

    [Fact]
    public void IntroLoadsSceneOneAtFortyFiveSeconds()
    {
        var go = Make();
        go.AddComponent<animasyonLoadgecis>();
        // 44.9 s is still short of the 45 s mark.
        Time.time = 44.9f;
        go.SendMessage("Update");
        Assert.Null(SceneManager.loaded);
        Time.time = 45;
        go.SendMessage("Update");
        Assert.Equal(1, SceneManager.loaded);
    }

    [Fact]
    public void MenuStartsSceneFourAndQuits()
    {
        var menu = Make().AddComponent<gameBirlestir>();
        menu.basla();
        Assert.Equal(4, SceneManager.loaded);
        menu.cikis();
        Assert.True(Application.quitAsked);
    }
}
