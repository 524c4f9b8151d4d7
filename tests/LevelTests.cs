/*
 * Runs level scripts through simulated frames and player contacts: trigger zones, timed removers,
 * doors and animators, the following camera, the bird helper, dialogue panels and sounds. Most
 * tests build a level, set a script's public fields by hand or through Zone, and then step Host
 * frames between contacts. The frame counts bracket each timer with two readings a few frames
 * apart, which pins a delay without requiring an exact frame. The camera tests share Settled,
 * which lets the camera converge and reports how far it leads the player.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    static Component Zone(Type type)
    {
        // Zone scripts drive their own Animator, so one is added before the script so that it is
        // present when the script starts.
        var g = Obj(type.Name);
        g.AddComponent<Animator>();
        return Attach(g, type);
    }

    [Theory]
    [InlineData(typeof(ACTIVATOR_ROB0_ANDTEXT), "moose", "shown", true)]
    [InlineData(typeof(activator__), "moose", "shown", false)]
    [InlineData(typeof(DEACTIVATOR_UNI), "moose", "hidden", false)]
    [InlineData(typeof(activate_camera), "camera__", "shown", true)]
    [InlineData(typeof(activate_spider), "spider", "shown", false)]
    [InlineData(typeof(LEVEL_DEACTIVATOR), "moose", "gone", true)]
    [InlineData(typeof(spawne_em), "spawner", "shown", false)]
    public void Trigger_zones_switch_their_object_when_the_player_enters(Type type, string field, string after, bool zoneGoes)
    {
        var l = BuildLevel();
        var zone = Zone(type);
        // The target starts active except in the "hidden" rows, so each row can observe a change.
        var target = Obj("target", active: after == "hidden");
        type.GetField(field).SetValue(zone, target);
        Host.Frame();
        // A contact from a non-player object must change nothing. Only the player switches the
        // target.
        Host.Enter(Obj("other"), zone.gameObject);
        Host.Frame();
        Assert.Equal(after == "hidden", target.activeSelf);
        Host.Enter(l.player, zone.gameObject);
        Host.Frame();
        // The "shown" rows end with the target active. The "gone" rows end with it destroyed, and
        // zoneGoes says whether the zone destroys itself too.
        Assert.Equal(after == "shown", target && target.activeSelf);
        Assert.Equal(after == "gone", !target);
        Assert.Equal(zoneGoes, !zone.gameObject);
    }

    [Fact]
    public void Clearing_zones_hold_their_pieces_for_three_seconds_and_riddles_show_while_inside()
    {
        var l = BuildLevel();
        var clear = Add<clearstuff>();
        clear.pieces = new[] { Obj("a") };
        var enable = Add<enable_ofobject>();
        enable.pieces = new[] { Obj("b", active: false) };
        var riddle = Add<riddle_spawner>();
        riddle.riddle_object = Obj("riddle");
        var wall = Add<remove_wall>();
        Host.Frame();
        Assert.False(riddle.riddle_object.activeSelf);
        foreach (var zone in new Component[] { clear, enable, riddle, wall })
            Host.Enter(l.player, zone.gameObject);
        Host.Frame();
        Assert.True(riddle.riddle_object.activeSelf && enable.pieces[0].activeSelf);
        Assert.False(clear.pieces[0].activeSelf || wall.gameObject.activeSelf);
        // One frame after the test resets the pieces by hand, clearstuff hides its piece again and
        // enable_ofobject shows its piece again. Both keep enforcing their state while they exist.
        clear.pieces[0].SetActive(true);
        enable.pieces[0].SetActive(false);
        Host.Frame();
        Assert.False(clear.pieces[0].activeSelf || !enable.pieces[0].activeSelf);
        // The riddle hides on exit with no frame in between.
        Host.Exit(l.player, riddle.gameObject);
        Assert.False(riddle.riddle_object.activeSelf);
        // At 0.02-second frames, 150 frames is three seconds, after which both clearing zones have
        // destroyed themselves.
        Host.Frames(150);
        Assert.False(clear || enable);
    }

    [Fact]
    public void Delayed_removers_act_on_time()
    {
        var trig = Add<trigggyyyy>();
        trig.riddle = Obj("riddle");
        var respawn = Add<respawner>();
        respawn.rot = new[] { Obj("rock", active: false) };
        var remover = Add<camera_remover>();
        remover.man = Obj("camera");
        var self = Add<SELF_KILL>();
        var gone = Add<destroy>();
        Host.Frame();
        // Both timers start in the same frame. The riddle, the camera object and the destroy
        // object survive 48 frames and are gone by 51, roughly one second.
        trig.remove_riddle();
        respawn.respo();
        Host.Frames(48);
        Assert.True(trig.riddle);
        Assert.True(remover.man.activeSelf);
        Assert.True(gone);
        Host.Frames(3);
        Assert.False(trig.riddle || remover.man.activeSelf || gone);
        // SELF_KILL survives 148 frames in total and is gone by 151. The respawner brings its rock
        // back within a further 100 frames.
        Host.Frames(97);
        Assert.True(self);
        Host.Frames(3);
        Assert.False(self);
        Assert.False(respawn.rot[0].activeSelf);
        Host.Frames(100);
        Assert.True(respawn.rot[0].activeSelf);
    }

    [Fact]
    public void Music_zones_swap_their_objects()
    {
        var l = BuildLevel();
        var swap = Add<soundmanaging>();
        swap.music1_deactivate = Obj("music1");
        swap.music2_activate = Obj("music2", active: false);
        var go = Add<gogo>();
        go.RAINOBJ1 = Obj("rain", active: false);
        go.themusic = Obj("music");
        Host.Frame();
        Host.Enter(l.player, swap.gameObject);
        Host.Enter(l.player, go.gameObject);
        // Both swaps happen on the entry itself: each zone activates one object and deactivates
        // the other.
        Assert.True(swap.music2_activate.activeSelf && go.RAINOBJ1.activeSelf);
        Assert.False(swap.music1_deactivate.activeSelf || go.themusic.activeSelf);
    }

    [Fact]
    public void Switch_flips_in_its_zone_and_every_second_press_raises_the_ground()
    {
        var l = BuildLevel();
        var sw = Add<ground_activator>();
        sw.gameObject.AddComponent<SpriteRenderer>();
        sw.closed = new Sprite();
        sw.open = new Sprite();
        sw.theground = Obj("ground", active: false);
        sw.showText = Obj("text", active: false);
        Host.Frame();
        // Fire1 pressed outside the zone must not flip the switch.
        Host.PressButton("Fire1");
        Host.Frame();
        Assert.False(sw.switch_OPEN);
        Host.Enter(l.player, sw.gameObject);
        Assert.True(l.pc.inSWITCHZONE && sw.showText.activeSelf);
        // Inside the zone, the first press opens the switch and plays the switch sound, but the
        // ground stays down. The next press shows the open sprite, raises the ground and shakes,
        // which is the every-second-press behaviour.
        Host.PressButton("fireball");
        Host.Frame();
        Assert.True(sw.switch_OPEN && l.manager.switch_sound_.isPlaying);
        Assert.False(sw.theground.activeSelf || l.manager.shake_sound_.isPlaying);
        Host.PressButton("Fire1");
        Host.Frame();
        Assert.Same(sw.open, sw.GetComponent<SpriteRenderer>().sprite);
        Assert.True(sw.theground.activeSelf && l.manager.shake_sound_.isPlaying);
        // Leaving the zone clears the player's switch-zone flag and hides the prompt on the exit
        // itself.
        Host.Exit(l.player, sw.gameObject);
        Assert.False(l.pc.inSWITCHZONE || sw.showText.activeSelf);
    }

    [Fact]
    public void Movers_and_doors_set_their_animator_bools_on_their_contacts()
    {
        var l = BuildLevel();
        CameraController cam = l.cam;
        var mover = (first_mover)Zone(typeof(first_mover));
        var left = Add<left_trigger>();
        var upper = (two)Zone(typeof(two));
        var lower = (one)Zone(typeof(one));
        Add<activator_mover2>();
        var stay = (StayTriggerDoor)Zone(typeof(StayTriggerDoor));
        var lamp = (LampTriggerDoor)Zone(typeof(LampTriggerDoor));
        lamp.Lamp = Obj("lamp", active: false);
        var sleep = Zone(typeof(sleep_activator));
        var auto = Zone(typeof(AUTOANIMATOR));
        var end = (endtouch)Zone(typeof(endtouch));
        var ender = Add<end_activator>();
        ender.turm_on = Obj("on", active: false);
        ender.turn_off = new[] { Obj("off") };
        // The first frames alone set the start bools. The activator scripts are expected to set
        // the two doors' "open", "awake" and "go", and end_activator swaps its on and off objects.
        Host.Frames(2);
        Func<Component, string, bool> Bool = (c, name) => c.GetComponent<Animator>().GetBool(name);
        Assert.True(Bool(upper, "open") && Bool(lower, "open") && Bool(sleep, "awake") && Bool(auto, "go"));
        Assert.True(Bool(end, "switchfliped") && ender.turm_on.activeSelf && !ender.turn_off[0].activeSelf);
        Host.Enter(l.player, left.gameObject);
        // The left trigger opens the first mover after a delay: not yet after 148 frames, but by
        // 151, with a shake.
        Host.Frames(148);
        Assert.False(Bool(mover, "open"));
        Host.Frames(3);
        Assert.True(Bool(mover, "open") && l.manager.shake_sound_.isPlaying);
        // Each door gets a contact from an object tagged as its script expects, and every one must
        // set its bool at once, with no frame needed.
        foreach (var (door, tag) in new (Component, string)[] { (mover, "right_trigger"), (stay, "trigger"), (lamp, "trigger2"), (end, "ender") })
            Host.Enter(Obj(tag, tag), door.gameObject);
        Assert.True(Bool(mover, "close") && Bool(stay, "stay") && Bool(lamp, "stay") && lamp.Lamp.activeSelf && Bool(end, "endreached"));
        // Setting the open flags from outside is enough for the next frame to set the doors'
        // "open" bools.
        stay.open = lamp.open = true;
        Host.Frame();
        Assert.True(Bool(stay, "open") && Bool(lamp, "open"));
    }

    [Fact]
    public void Salvation_opens_on_the_sixth_entry_shaking_once_and_a_helper_holds_it()
    {
        var l = BuildLevel();
        var door = (salvation)Zone(typeof(salvation));
        Host.Frame();
        // Five player entries must leave the door shut, and the sixth opens it.
        for (int i = 0; i < 5; i++)
            Host.Enter(l.player, door.gameObject);
        Host.Frame();
        var anim = door.GetComponent<Animator>();
        Assert.False(anim.GetBool("open"));
        Host.Enter(l.player, door.gameObject);
        Host.Frame();
        Assert.True(anim.GetBool("open") && l.manager.shake_sound_.isPlaying);
        // Once the shake is stopped it does not restart on later frames, so the door shakes only
        // once.
        l.manager.shake_sound_.Stop();
        Host.Frame();
        Assert.False(l.manager.shake_sound_.isPlaying);
        Host.Enter(Obj("helper", "helper"), door.gameObject);
        Host.Frame();
        Assert.True(anim.GetBool("stay"));
    }

    [Fact]
    public void Master_keys_move_and_the_reset_plays_the_return()
    {
        var l = BuildLevel();
        var keys = new[] { Zone(typeof(masterkey)), Zone(typeof(masterkey1)), Zone(typeof(masterkey2)) };
        Add<LSERIES_ACTIVATOR>();
        var reset = Add<location_reset>();
        Host.Frames(2);
        // LSERIES_ACTIVATOR sets MOVE on all three keys within two frames.
        Assert.All(keys, k => Assert.True(k.GetComponent<Animator>().GetBool("MOVE")));
        Host.Enter(l.player, reset.gameObject);
        // Entering the reset sets "return" only on the third key, shakes, and the zone deactivates
        // itself.
        Assert.True(keys[2].GetComponent<Animator>().GetBool("return") && l.manager.shake_sound_.isPlaying);
        Assert.False(reset.gameObject.activeSelf);
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// Three hundred frames let the camera settle. The result is its x offset from the player,
    /// positive when the camera is ahead to the right.
    /// </summary>
    static float Settled(Level l, int frames = 300)
    {
        Host.Frames(frames);
        return l.cam.transform.position.x - l.player.transform.position.x;
    }

    [Fact]
    public void Camera_follows_the_player_leading_the_way_it_faces()
    {
        var l = BuildLevel();
        l.player.transform.position = new Vector3(5f, 3f, 0f);
        // The player stands at y = 3, but the camera settles at y = 0, z = -10, and 2.53 ahead.
        // Flipping the player's x scale to face left mirrors the lead to -2.53.
        Assert.Equal(2.53f, Settled(l), 2);
        Assert.Equal(-10f, l.cam.transform.position.z, 2);
        Assert.Equal(0f, l.cam.transform.position.y, 2);
        l.player.transform.localScale = new Vector3(-1f, 1f, 1f);
        Assert.Equal(-2.53f, Settled(l), 2);
    }

    [Theory]
    [InlineData(typeof(bossfight_scene_adjuster), -10f)]
    [InlineData(typeof(bossfight_scene_adjuster_Zadjust), -16f)]
    [InlineData(typeof(endscene_adjuster), -16f)]
    public void Boss_zones_widen_the_lead_and_may_pull_the_camera_back(Type type, float z)
    {
        var l = BuildLevel();
        var zone = Zone(type);
        Host.Frame();
        Host.Enter(l.player, zone.gameObject);
        // Every boss zone widens the lead to 10.72, and some also pull the camera back to z = -16.
        Assert.Equal(10.72f, Settled(l), 2);
        Assert.Equal(z, l.cam.transform.position.z, 2);
        Host.Exit(l.player, zone.gameObject);
        Assert.Equal(2.53f, Settled(l), 2);
        // last_BOSSFIGHT keeps the wide lead even when the player is outside any boss zone.
        l.cam.last_BOSSFIGHT = true;
        Assert.Equal(10.72f, Settled(l), 2);
    }

    [Fact]
    public void Shake_plays_its_sound_jitters_and_resets_a_second_later()
    {
        var l = BuildLevel();
        l.player.transform.position = new Vector3(5f, 3f, 0f);
        Settled(l);
        // A magnitude of 0.5 for 1 second is stepped in 0.25-second frames. After the first step
        // the camera's y has moved, and once the full second has passed it is back at (5, 0, -10)
        // and stays there.
        l.cam.ShakeCamera(0.5f, 1f);
        Assert.True(l.manager.shake_sound_.isPlaying);
        Host.Frame(0.25f);
        Assert.NotEqual(0f, l.cam.transform.position.y);
        Host.Frames(2, 0.25f);
        Host.Frame(0.25f);
        Assert.Equal(new Vector3(5f, 0f, -10f), l.cam.transform.position);
        Host.Frame(0.25f);
        Assert.Equal(0f, l.cam.transform.position.y);
    }

    [Fact]
    public void Pixel_cameras_size_themselves_from_the_screen()
    {
        var pixel = Add<PixelDensityCamera>();
        var pixelCam = pixel.gameObject.AddComponent<Camera>();
        var width = Add<ScaleWidthCamera>();
        var widthCam = width.gameObject.AddComponent<Camera>();
        // At 1920 by 1080, the two scripts must set orthographic sizes of 2.7 and 1.8.
        Screen.SetResolution(1920, 1080, true);
        Host.Frame();
        Assert.Equal(2.7f, pixelCam.orthographicSize, 3);
        Assert.Equal(1.8f, widthCam.orthographicSize, 3);
    }

    [Fact]
    public void Bird_spawns_once_follows_hunts_the_meany_returns_and_leaves()
    {
        var l = BuildLevel();
        var follow = Obj("follow", "twis_follow");
        follow.transform.position = new Vector3(0f, 10f, 0f);
        var bird = Host.Prefab("bird", "twis");
        bird.AddComponent<Rigidbody2D>();
        bird.AddComponent<Animator>();
        bird.AddComponent<twis>();
        var spawn = Add<acivate_twis>();
        spawn.twis = bird;
        spawn.point = Obj("point");
        Host.Frame();
        // The second entry must not spawn a second bird.
        Host.Enter(l.player, spawn.gameObject);
        Host.Frame();
        Host.Enter(l.player, spawn.gameObject);
        Host.Frame();
        Assert.Equal(1, Count("bird"));
        var twin = GameObject.Find("bird(Clone)");
        var body = twin.GetComponent<Rigidbody2D>();
        // The spawned bird rises at 15 and sets the player's twis_active flag.
        Assert.Equal(15f, body.velocity.y, 3);
        Assert.True(l.pc.twis_active);

        var meany = Obj("meany", "meany");
        meany.transform.position = new Vector3(10f, 0f, 0f);
        var hunt = Add<killmeany>();
        Host.Frame();
        // A meany entering the hunt zone sets the bird attacking and sends it right toward the
        // meany at x = 10, faster than 14.
        Host.Enter(meany, hunt.gameObject);
        Host.Frame();
        Assert.True(twin.GetComponent<Animator>().GetBool("attacking"));
        Assert.True(body.velocity.x > 14f);
        // Fifty-two frames after the bird touches the meany, it has stopped attacking and is
        // moving upward again.
        Host.Enter(twin, meany);
        Host.Frames(52);
        Assert.False(twin.GetComponent<twis>().attacking);
        Assert.True(body.velocity.y > 0f);

        // A deactivator stops the bird dead and clears twis_active. The bird then lives 248 more
        // frames and is gone by 251.
        Host.Enter(twin, Obj("leave", "twis_deactivator"));
        Host.Frames(2);
        Assert.True(body.velocity.x == 0f && body.velocity.y == 0f);
        Assert.False(l.pc.twis_active);
        Host.Frames(246);
        Assert.True(twin);
        Host.Frames(3);
        Assert.False(twin);
    }

    [Fact]
    public void Bird_stops_at_its_marker_and_a_meany_it_touches_dies()
    {
        var l = BuildLevel();
        // The meany is built by hand here. Both markers sit at 0, and its prefab fields are set so
        // that it can react to the bird.
        var meany = (meany)new GameObject("meany").Also(g => { g.AddComponent<Animator>(); g.AddComponent<Rigidbody2D>(); }).AddComponent<meany>();
        meany.mtarget = meany.mtarget2 = Marker(0f);
        meany.explosion = meany.birdnoise = Host.Prefab("boom");
        var bird = Obj("bird", "twis");
        var body = bird.AddComponent<Rigidbody2D>();
        bird.AddComponent<Animator>();
        bird.AddComponent<twis>();
        var marker = Obj("follow", "twis_follow");
        Host.Frame();
        Host.Enter(bird, marker);
        // Entering the follow marker turns off the bird's physics simulation, and leaving turns it
        // back on.
        Assert.False(body.simulated);
        Host.Exit(bird, marker);
        Assert.True(body.simulated);
        Host.Enter(bird, meany.gameObject);
        Assert.False(meany.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(0, -1)]
    [InlineData(1, 0)]
    [InlineData(3, 2)]
    [InlineData(4, 3)]
    [InlineData(6, -1)]
    public void Dialogue_shows_the_panel_its_number_names(int number, int shown)
    {
        // Numbers 1 to 4 show panels one to four, and any other number, such as 0 or 6, shows
        // none. Setting 5 destroys the dialogue on the next frame.
        var d = Add<DIALOGUE>();
        var panels = new[] { Obj("1"), Obj("2"), Obj("3"), Obj("4") };
        d.ONE = panels[0]; d.TWO = panels[1]; d.THREE = panels[2]; d.FOUR = panels[3];
        d.nummber = number;
        Host.Frames(2);
        for (int i = 0; i < 4; i++)
            Assert.Equal(i == shown, panels[i].activeSelf);
        d.nummber = 5;
        Host.Frame();
        Assert.False(d);
    }

    [Fact]
    public void Speed_buttons_keep_one_of_two_shown()
    {
        var ui = Add<activate_button_ui>();
        ui.buttons1_ON = Obj("on", active: false);
        ui.button2_OFF = Obj("off");
        Host.Frame();
        // On start the script shows buttons1_ON and hides button2_OFF, and turn_ON_SPEED swaps
        // them at once.
        Assert.True(ui.buttons1_ON.activeSelf && !ui.button2_OFF.activeSelf);
        ui.turn_ON_SPEED();
        Assert.True(!ui.buttons1_ON.activeSelf && ui.button2_OFF.activeSelf);
    }

    [Fact]
    public void Sound_scripts_play_on_their_contacts()
    {
        var audio = Add<Audio_manager>();
        audio.explosion_sound = Sound();
        var rock = Add<hitrock>();
        rock.STONE = Sound();
        var stab = Add<stubber_noise>();
        stab.STONE = Sound();
        var stab2 = Add<stubber_noise>();
        stab2.STONE = Sound();
        Host.Frame();
        // Calling the explosion sound twice in a row must still leave it playing.
        audio.play_sound_explosion();
        audio.play_sound_explosion();
        Assert.True(audio.explosion_sound.isPlaying);
        // hitrock ignores a "stabber" contact and plays only for "rock". stubber_noise plays for
        // both "stabber" and "enemymover".
        Host.Enter(Obj("x", "stabber"), rock.gameObject);
        Assert.False(rock.STONE.isPlaying);
        Host.Enter(Obj("x", "rock"), rock.gameObject);
        Host.Enter(Obj("x", "stabber"), stab.gameObject);
        Host.Enter(Obj("x", "enemymover"), stab2.gameObject);
        Assert.True(rock.STONE.isPlaying && stab.STONE.isPlaying && stab2.STONE.isPlaying);
    }
}
