/*
 * Drives the player scripts through a built level. Input comes from Host.SetAxis and PressButton,
 * and contacts from Host.Enter, Exit, Collide and Separate. Results are read from the Rigidbody2D,
 * transform, health fields, UI texts and PlayerPrefs. Movement, jumping and shooting depend on
 * PlayerController flags such as isTouchingGround, inNOJUMPZONE, inSWITCHZONE and loading. Health,
 * lives, coins and score totals pass between healthmanager, LevelManager and PlayerPrefs. Pickups,
 * damage tags, checkpoints, power-ups and platforms are each touched once or twice to show their
 * effect and that it is not repeated.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
    static Rigidbody2D Body(Level l) => l.player.GetComponent<Rigidbody2D>();

    /// <summary>
    /// Presses Jump for one frame and reports whether the body moved upward. It then zeroes the
    /// velocity so the next call starts from rest.
    /// </summary>
    static bool Jumps(Level l)
    {
        Host.PressButton("Jump");
        Host.Frame();
        bool jumped = Body(l).velocity.y > 0f;
        Body(l).velocity = new Vector2();
        return jumped;
    }

    [Fact]
    public void Runs_and_jumps_under_the_stand_in()
    {
        var l = BuildLevel();
        var ground = Obj("ground", "ground");
        // Touching a ground-tagged object allows the jump. After one frame both speeds are exact,
        // and the next frame moves the player up and to the right.
        Host.Collide(l.player, ground);
        Host.SetAxis("Horizontal", 1f);
        Host.PressButton("Jump");
        Host.Frame();
        Assert.Equal(l.pc.moveSpeed, Body(l).velocity.x);
        Assert.Equal(l.pc.jumpSpeed, Body(l).velocity.y);
        Host.Frame();
        Assert.True(l.player.transform.position.x > 0f && l.player.transform.position.y > 0f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Faces_the_way_it_runs_and_takes_no_input_while_loading()
    {
        var l = BuildLevel();
        // Running left makes localScale.x negative, and releasing the axis keeps the last facing.
        Host.SetAxis("Horizontal", -1f);
        Host.Frame();
        Assert.True(l.player.transform.localScale.x < 0f);
        Assert.Equal(-l.pc.moveSpeed, Body(l).velocity.x);
        Host.SetAxis("Horizontal", 0f);
        Host.Frame();
        Assert.True(l.player.transform.localScale.x < 0f);

        // While loading, input is ignored: velocity stays 0 and facing does not change.
        l.pc.loading = true;
        Body(l).velocity = new Vector2();
        Host.SetAxis("Horizontal", 1f);
        Host.Frame();
        Assert.Equal(0f, Body(l).velocity.x);
        Assert.True(l.player.transform.localScale.x < 0f);
    }

    [Fact]
    public void Jumps_only_on_the_ground_outside_no_jump_zones_and_planks()
    {
        var l = BuildLevel();
        var ground = Obj("ground", "ground");
        // Without ground contact there is no jump. Once grounded, inNOJUMPZONE true and then
        // CanJUMP false each block it in turn.
        Assert.False(Jumps(l));
        Host.Collide(l.player, ground);
        Assert.True(Jumps(l));
        l.pc.inNOJUMPZONE = true;
        Assert.False(Jumps(l));
        l.pc.inNOJUMPZONE = false;
        l.pc.CanJUMP = false;
        Assert.False(Jumps(l));
        l.pc.CanJUMP = true;

        // A headchecker touching a plank also blocks jumping until it leaves. Separating from the
        // ground then blocks it again.
        var head = Add<headchecker>();
        var plank = Obj("plank", "plank");
        Host.Frame();
        Host.Enter(head.gameObject, plank);
        Assert.False(Jumps(l));
        Host.Exit(head.gameObject, plank);
        Assert.True(Jumps(l));
        Host.Separate(l.player, ground);
        Assert.False(Jumps(l));
    }

    [Fact]
    public void Shoots_orbs_the_way_it_faces_while_it_has_them_and_not_in_a_switch_zone()
    {
        var l = BuildLevel();
        // Fire1 with no orbs spawns nothing. With 2 orbs, inSWITCHZONE still blocks the fireball
        // button.
        Host.PressButton("Fire1");
        Host.Frame();
        Assert.Equal(0, Count("orb"));
        l.pc.add_to_orbs(2);
        l.pc.inSWITCHZONE = true;
        Host.PressButton("fireball");
        Host.Frame();
        Assert.Equal(0, Count("orb"));
        l.pc.inSWITCHZONE = false;
        // Facing left, the fired copy is tagged orbs, moves at -orbSpeed, and spends one orb,
        // taking the count from 2 to 1.
        l.player.transform.localScale = new Vector3(-1f, 1f, 1f);
        Host.PressButton("fireball");
        Host.Frame();
        var orb = GameObject.Find("orb(Clone)");
        Assert.Equal("orbs", orb.tag);
        Assert.Equal(-l.pc.orbSpeed, orb.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(1, l.pc.orbs);
        // The first Fire1 spends the last orb. The second finds 0 and spawns nothing, so two
        // copies remain.
        Host.PressButton("Fire1");
        Host.Frame();
        Host.PressButton("Fire1");
        Host.Frame();
        Assert.Equal(2, Count("orb"));
        Assert.Equal(0, l.pc.orbs);
    }

    [Fact]
    public void Rage_shows_the_rage_object_and_detach_lets_go_of_a_platform()
    {
        var l = BuildLevel();
        // rage follows inRagemode after a frame: it is on after START_RAGE and off once the flag
        // is cleared.
        l.pc.START_RAGE();
        Host.Frame();
        Assert.True(l.pc.rage.activeInHierarchy);
        l.pc.inRagemode = false;
        Host.Frame();
        Assert.False(l.pc.rage.activeInHierarchy);

        // detach drops whatever parent the player has.
        var platform = Obj("platform");
        l.player.transform.parent = platform.transform;
        l.pc.detach();
        Assert.Null(l.player.transform.parent);
    }

    [Fact]
    public void Coins_add_their_value_and_every_sixteenth_pickup_adds_a_life()
    {
        var l = BuildLevel();
        // A coin with value 5 adds 5 to coins, updates the text, plays its sound and hides itself.
        var coin = Add<coinscript>("coin");
        coin.coinValue = 5;
        Host.Frame();
        Host.Enter(l.player, coin.gameObject);
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
        Assert.Equal("5", l.manager.coinText.text);
        Assert.True(l.manager.coin_sound.isPlaying);
        Assert.False(coin.gameObject.activeSelf);
        // Lives follow the number of pickups, not the coin total. After 1 + 14 pickups (15), lives
        // stay 3; the 16th pickup makes 4, with coins at 20.
        for (int i = 0; i < 14; i++)
            l.manager.AddCoins(1);
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        l.manager.AddCoins(1);
        Assert.Equal(4, PlayerPrefs.GetInt("lives"));
        Assert.Equal("LIVES 4", l.health.myLifetext.text);
        Assert.True(l.manager.life_sound.isPlaying);
    }

    [Fact]
    public void Life_pickup_adds_lives_saved_and_shown()
    {
        var l = BuildLevel();
        var pickup = Add<life_pickup>();
        // A lifeValue of 2 takes lives from 3 to 5 and saves it at once. The text updates on the
        // next frame.
        pickup.lifeValue = 2;
        Host.Frame();
        Host.Enter(l.player, pickup.gameObject);
        Assert.Equal(5, PlayerPrefs.GetInt("lives"));
        Assert.False(pickup.gameObject.activeSelf);
        Host.Frame();
        Assert.Equal("LIVES:5", l.health.myLifetext.text);
    }

    [Theory]
    [InlineData("bomb", true)]
    [InlineData("devils", true)]
    [InlineData("rock", true)]
    [InlineData("stabber2", true)]
    [InlineData("enemymover", false)]
    [InlineData("stabber", false)]
    public void Damage_tags_hurt_on_entry_or_on_exit(string tag, bool onEntry)
    {
        // Each hit takes 20 of 100 health. The first four tags hurt on entry and the last two on
        // exit, and each hurts once, so 80 remains after both. The bar shows 80/100 = 0.8, and
        // only rock plays the shake sound.
        var l = BuildLevel();
        var hurt = Obj("hurt", tag);
        Host.Enter(l.player, hurt);
        Assert.Equal(onEntry ? 80f : 100f, l.health.Health);
        Host.Exit(l.player, hurt);
        Assert.Equal(80f, l.health.Health);
        Assert.Equal(0.8f, l.health.Bar.fillAmount, 3);
        Assert.Equal(tag == "rock", l.manager.shake_sound_.isPlaying);
    }

    [Fact]
    public void Healing_works_only_between_none_and_full_and_the_pickup_heals_three_times_once()
    {
        var l = BuildLevel();
        // addhealth changes nothing at 100 or at 0.
        l.health.addhealth();
        Assert.Equal(100f, l.health.Health);
        l.health.Health = 0f;
        l.health.addhealth();
        Assert.Equal(0f, l.health.Health);
        // A healthpickup-tagged object heals 5, taking health from 40 to 45.
        l.health.Health = 40f;
        Host.Enter(l.player, Obj("heal", "healthpickup"));
        Assert.Equal(45f, l.health.Health);

        // The healthPickup script heals three times 5, taking health from 45 to 60 and the bar to
        // 0.6. It spawns one noise copy and is destroyed by the next frame; a destroyed object
        // tests false.
        var pickup = Add<healthPickup>();
        pickup.noise = Host.Prefab("noise");
        Host.Frame();
        Host.Enter(l.player, pickup.gameObject);
        Assert.Equal(60f, l.health.Health);
        Assert.Equal(0.6f, l.health.Bar.fillAmount, 3);
        Assert.Equal(1, Count("noise"));
        Host.Frame();
        Assert.False(pickup);
    }

    [Fact]
    public void Death_hides_the_player_then_respawns_it_with_a_life_less()
    {
        var l = BuildLevel();
        // These flags are set opposite to the values respawn restores.
        l.pc.RespawnPoint = new Vector3(4f, 1f, 0f);
        l.pc.inRagemode = true;
        l.pc.CanJUMP = false;
        l.pc.inNOJUMPZONE = true;
        // Five hits of 20 take health from 100 to 0. The next frame spawns a dead body, plays the
        // death sound, counts one death and hides the player.
        for (int i = 0; i < 5; i++)
            l.health.decreaseHealth();
        Host.Frame();
        Assert.Equal(1, Count("deadbody"));
        Assert.True(l.manager.death_sound_.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("deaths"));
        Assert.False(l.player.activeSelf);
        // The player returns between 148 and 150 frames later at RespawnPoint. Health is full, the
        // flags are reset and lives drop from 3 to 2. The death is not counted again on the
        // following frame, and game over stays hidden.
        Host.Frames(148);
        Assert.False(l.player.activeSelf);
        Host.Frames(2);
        Assert.True(l.player.activeSelf);
        Assert.Equal(new Vector3(4f, 1f, 0f), l.player.transform.position);
        Assert.Equal(100f, l.health.Health);
        Assert.True(l.pc.CanJUMP && l.pc.isTouchingGround && !l.pc.inNOJUMPZONE && !l.pc.inRagemode);
        Assert.Equal(2, PlayerPrefs.GetInt("lives"));
        Assert.Equal(2, l.health.lives);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("deaths"));
        Assert.False(l.gameOver.activeSelf);
    }

    [Fact]
    public void Losing_the_last_life_shows_game_over_and_stops_time()
    {
        // With one life and zero health, after the respawn delay lives reach 0. Game over shows,
        // time stops, and the life text shows just 0.
        var l = BuildLevel(lives: 1);
        l.health.Health = 0f;
        Host.Frames(152);
        Assert.Equal(0, PlayerPrefs.GetInt("lives"));
        Assert.True(l.gameOver.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("0", l.health.myLifetext.text);
    }

    [Fact]
    public void Checkpoint_becomes_the_respawn_point_and_goes()
    {
        var l = BuildLevel();
        // Before contact the flag shows greenFlag. Touching it copies its position into
        // RespawnPoint and marks it reached, and it is gone after one frame.
        var checkpoint = Add<CheckpointController>();
        checkpoint.gameObject.AddComponent<SpriteRenderer>();
        checkpoint.greenFlag = new Sprite();
        checkpoint.transform.position = new Vector3(9f, 2f, 0f);
        Host.Frame();
        Assert.Same(checkpoint.greenFlag, checkpoint.GetComponent<SpriteRenderer>().sprite);
        Host.Enter(l.player, checkpoint.gameObject);
        Assert.Equal(new Vector3(9f, 2f, 0f), l.pc.RespawnPoint);
        Assert.True(checkpoint.checkPointReached);
        Host.Frame();
        Assert.False(checkpoint.gameObject);
    }

    [Fact]
    public void Score_totals_add_up_are_saved_and_read_back()
    {
        var l = BuildLevel();
        // Each call adds to its saved total: kills 2 + 1 = 3, points 20 + 25 = 45, deaths 1.
        l.manager.playerkills(2);
        l.manager.playerkills(1);
        l.manager.playerPoints(20);
        l.manager.playerPoints(25);
        l.manager.playerDeaths(1);
        Assert.Equal(new[] { 3, 45, 1 }, new[] { PlayerPrefs.GetInt("kills"), PlayerPrefs.GetInt("points"), PlayerPrefs.GetInt("deaths") });
        // A rebuilt manager reads the totals back and keeps adding to them: 45 + 5 = 50.
        Host.Reset();
        var again = BuildLevel();
        Assert.Equal(new[] { 3, 45, 1 }, new[] { again.manager.KILLS, again.manager.POINTS, again.manager.DEATHS });
        again.manager.playerPoints(5);
        Assert.Equal(50, PlayerPrefs.GetInt("points"));
    }

    [Fact]
    public void Power_ups_start_and_end_rage_and_give_orbs_once()
    {
        var l = BuildLevel();
        var power = Add<POWER_UP>();
        var boost = Add<killboost>();
        var gift = Add<give_power>();
        gift.noise = Host.Prefab("noise");
        Host.Frame();
        // Each pickup is entered twice. POWER_UP starts rage once and hides. give_power gives 1000
        // orbs and one noise, not double. killboost ends rage and is destroyed.
        Host.Enter(l.player, power.gameObject);
        Host.Enter(l.player, power.gameObject);
        Assert.True(l.pc.inRagemode);
        Assert.False(power.gameObject.activeSelf);
        Host.Enter(l.player, gift.gameObject);
        Host.Enter(l.player, gift.gameObject);
        Assert.Equal(1000, l.pc.orbs);
        Assert.Equal(1, Count("noise"));
        Host.Enter(l.player, boost.gameObject);
        Assert.False(l.pc.inRagemode);
        Host.Frame();
        Assert.False(boost.gameObject);
    }

    [Fact]
    public void Sticky_platform_carries_the_player_and_lets_it_go()
    {
        var l = BuildLevel();
        var platform = Add<sticky>();
        platform.gameObject.AddComponent<Collider2D>();
        platform.player = l.player;
        // Once parented, the player keeps its -1 facing and follows the platform. Moving the
        // platform from 2 to 5 takes the player from 0 to 3, and leaving unparents it where it
        // stands.
        platform.transform.position = new Vector3(2f, 0f, 0f);
        l.player.transform.localScale = new Vector3(-1f, 2f, 1f);
        Host.Frame();
        Host.Enter(l.player, platform.gameObject);
        Assert.Same(platform.transform, l.player.transform.parent);
        Assert.Equal(-1f, l.player.transform.localScale.x);
        platform.transform.position = new Vector3(5f, 0f, 0f);
        Assert.Equal(3f, l.player.transform.position.x);
        Host.Exit(l.player, platform.gameObject);
        Assert.Null(l.player.transform.parent);
        Assert.Equal(3f, l.player.transform.position.x);
    }

    [Fact]
    public void Plaform_parents_what_lands_on_it_and_head_sensors_only_log()
    {
        var holder = Obj("holder");
        var platform = Add<plaform>();
        platform.transform.SetParent(holder.transform, false);
        var crate = Obj("crate");
        var head = Add<headfall>();
        var flipper = Add<FLIPPER_CHARACTER>();
        Host.Frame();
        // plaform parents a landing object to its own parent, holder, and separating does not undo
        // this.
        Host.Collide(crate, platform.gameObject);
        Assert.Same(holder.transform, crate.transform.parent);
        Host.Separate(crate, platform.gameObject);
        Assert.Same(holder.transform, crate.transform.parent);
        // headfall and FLIPPER_CHARACTER are given contacts only to show they raise no errors.
        var ground = Obj("ground", "ground");
        Host.Enter(head.gameObject, ground);
        // OnTriggerExit is sent by name, with a 3D Collider as its argument.
        flipper.gameObject.SendMessage("OnTriggerExit", ground.AddComponent<Collider>());
        Assert.Empty(Host.Errors);
    }
}
