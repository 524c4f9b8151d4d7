/*
 * Drives enemy, projectile, shooter, spawner and boss scripts through simulated frames and trigger
 * contacts, and checks movement, damage, scoring and lifetimes. Every test builds its objects with
 * the shared helpers, and most start from BuildLevel, which supplies the player, health, manager
 * sounds and camera. The Enemy helper fills the public fields the way a scene would, so one theory
 * can drive many scripts through the same setup. Tests then alternate Host.Frame calls with
 * Host.Enter or Host.Exit contacts, because most scripts react only on the next frame.
 * Assert.False on a destroyed object relies on Unity's overloaded bool conversion.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : Play
{
    /// <summary>An enemy of the given script with its markers (10 right, 10 left) and prefabs set as a scene would.</summary>
    static Component Enemy(Type type, string name = "enemy")
    {
        // Fields are matched by exact name or type across every public field, so a script without
        // a given field simply skips that assignment. The "explosion", "death" and "birdnoise"
        // fields get the shared "boom" prefab so that Count("boom") can see what they spawn, while
        // every other GameObject field gets a fresh object named after the field.
        var g = Obj(name);
        g.AddComponent<Animator>();
        g.AddComponent<Rigidbody2D>();
        var c = Attach(g, type);
        Transform right = Marker(10f), left = Marker(-10f);
        foreach (var field in type.GetFields())
        {
            // The doubled names cover the scripts whose marker fields carry trailing underscores,
            // so both spellings get the same right and left markers.
            if (field.Name == "mtarget" || field.Name == "mtarget__") field.SetValue(c, right);
            if (field.Name == "mtarget2" || field.Name == "mtarget2__") field.SetValue(c, left);
            if (field.FieldType == typeof(GameObject)) field.SetValue(c, field.Name == "explosion" || field.Name == "death" || field.Name == "birdnoise" ? Host.Prefab("boom") : Obj(field.Name));
            if (field.FieldType == typeof(AudioSource)) field.SetValue(c, Sound());
            // A 0.1 delay lets the shooter tests see a second shot within a few frames.
            if (field.Name == "shotdelay") field.SetValue(c, 0.1f);
            // The bullet point sits at x = 3, which is where the shooter test expects the first
            // shot to appear.
            if (field.Name == "bulletPoint") field.SetValue(c, Marker(3f));
        }
        return c;
    }

    [Theory]
    [InlineData(typeof(MOVERS))]
    [InlineData(typeof(ground_mover))]
    [InlineData(typeof(pickupspiner))]
    [InlineData(typeof(movethng))]
    [InlineData(typeof(FOLLOW))]
    [InlineData(typeof(ground_enemy))]
    [InlineData(typeof(boms_ground_enemy))]
    [InlineData(typeof(sawmover))]
    [InlineData(typeof(MOVER_BADDY))]
    [InlineData(typeof(FOLLOWING_ENEMY_4))]
    [InlineData(typeof(enemy1_code))]
    [InlineData(typeof(meany))]
    public void Patrols_ease_toward_a_marker_and_turn_on_pos1_and_pos2(Type type)
    {
        // Markers sit at +10 and -10 and the enemy starts at 0, so a patrol heads right first.
        BuildLevel();
        var t = Enemy(type).transform;
        Host.Frames(5);
        float x = t.position.x;
        Vector3 scale = t.localScale;
        // After five frames the enemy has eased toward +10 but not reached it. The lower bound 0.5
        // proves that it moved, and 9.9 proves that it has not snapped onto the marker.
        Assert.InRange(x, 0.5f, 9.9f);
        Host.Enter(t.gameObject, Obj("pos1", "pos1"));
        Host.Frames(5);
        Assert.True(t.position.x < x);
        // A "pos1" contact must flip the facing scale for every script except MOVERS, which is
        // only required to reverse direction.
        Assert.True(type == typeof(MOVERS) || !t.localScale.Equals(scale));
        x = t.position.x;
        Host.Enter(t.gameObject, Obj("pos2", "pos2"));
        Host.Frames(5);
        Assert.True(t.position.x > x);
        // The pos1 and pos2 contacts must not raise errors for any of the listed scripts.
        Assert.Empty(Host.Errors);
    }

    [Theory]
    [InlineData(typeof(FOLLOW), 60f, 60f)]
    [InlineData(typeof(movethng), 60f, 60f)]
    [InlineData(typeof(sawmover), 80f, 80f)]
    [InlineData(typeof(boms_ground_enemy), 80f, 80f)]
    [InlineData(typeof(ground_enemy), 100f, 80f)]
    [InlineData(typeof(meany), 20f, 20f)]
    [InlineData(typeof(ANEMY_HEALTH), 80f, 80f)]
    public void Enemies_hurt_the_player_on_the_contact_their_code_names(Type type, float afterEnter, float afterExit)
    {
        // Each row gives the player's health after the enemy contact starts and after it ends. For
        // example, ground_enemy reads 100 then 80, so it deals damage only on exit, while meany
        // takes the player to 20 on entry.
        var l = BuildLevel();
        var c = Enemy(type);
        var enemy = c.gameObject;
        Host.Frame();
        Host.Enter(l.player, enemy);
        Assert.Equal(afterEnter, l.health.Health);
        Host.Exit(l.player, enemy);
        Assert.Equal(afterExit, l.health.Health);
        // Only scripts that declare an enemy_push field are checked for the push window. Once the
        // contact ends the push must be on, and 151 frames later it must be off again.
        var push = type.GetField("enemy_push")?.GetValue(c) as GameObject;
        if (push != null)
        {
            Assert.True(push.activeSelf);
            Host.Frames(151);
            Assert.False(push.activeSelf);
        }
        // Meany deactivates itself on contact with the player, while the other enemies stay
        // active.
        Assert.Equal(type != typeof(meany), enemy.activeSelf);
    }

    [Theory]
    [InlineData(typeof(FOLLOW), "orbs")]
    [InlineData(typeof(FOLLOW), "hotrode")]
    [InlineData(typeof(movethng), "orbs")]
    [InlineData(typeof(movethng), "hotrode")]
    [InlineData(typeof(ground_enemy), "orbs")]
    [InlineData(typeof(ground_enemy), "hotrode")]
    [InlineData(typeof(meany), "orbs")]
    public void Orbs_and_rage_kill_with_an_explosion_a_kill_and_twenty_points(Type type, string tag)
    {
        // Both the "orbs" tag and the rage "hotrode" tag must destroy the enemy in the next frame.
        var l = BuildLevel();
        var enemy = Enemy(type).gameObject;
        Host.Frame();
        Host.Enter(Obj("shot", tag), enemy);
        Host.Frame();
        Assert.False(enemy);
        Assert.True(Count("boom") > 0);
        // Kills and points start from zero in each test, so one kill must add exactly one kill and
        // 20 points.
        Assert.Equal(new[] { 1, 20 }, new[] { PlayerPrefs.GetInt("kills"), PlayerPrefs.GetInt("points") });
        // Only a ground_enemy cut by rage starts the manager's shake sound; every other row must
        // leave it silent.
        Assert.Equal(type == typeof(ground_enemy) && tag == "hotrode", l.manager.shake_sound_.isPlaying);
    }

    [Fact]
    public void Rage_cuts_the_saw_and_the_fourth_enemy_but_orbs_do_not()
    {
        BuildLevel();
        var saw = Enemy(typeof(sawmover)).gameObject;
        var fourth = (FOLLOWING_ENEMY_4)Enemy(typeof(FOLLOWING_ENEMY_4));
        Host.Frame();
        // Orb hits must leave both the saw and the fourth enemy's body standing.
        Host.Enter(Obj("orb", "orbs"), saw);
        Host.Enter(Obj("orb", "orbs"), fourth.gameObject);
        Host.Frame();
        Assert.True(saw && fourth.body.activeSelf);
        Host.Enter(Obj("rage", "hotrode"), saw);
        Host.Enter(Obj("rage", "hotrode"), fourth.gameObject);
        Host.Frame();
        Assert.False(saw);
        // The fourth enemy is not destroyed. Instead its body and PUSHER are switched off.
        Assert.False(fourth.body.activeSelf || fourth.PUSHER.activeSelf);
        Host.Enter(Obj("rage", "hotrode"), fourth.gameObject);
        Host.Frame();
        // A third rage hit on the already cut fourth enemy must not score again. The saw cut and
        // the fourth enemy's cut together total 20 points.
        Assert.Equal(20, PlayerPrefs.GetInt("points"));
    }

    [Fact]
    public void Enemy_one_attacks_in_place_facing_the_detector_and_pushes_for_a_moment()
    {
        var l = BuildLevel();
        var enemy = (enemy1_code)Enemy(typeof(enemy1_code));
        // These two fields are excluded from the Enemy helper's assignments, so they are set by
        // hand. The animator must be the one on the enemy itself so that the test can read its
        // bool.
        enemy.enemy_animator = enemy.GetComponent<Animator>();
        enemy.me = Obj("me");
        var left = Add<enemy_detector_left>();
        var right = Add<enemy_detector_right>();
        left.ACTIVATOR = right.ACTIVATOR = Obj("activator", active: false);
        // Both detectors share one inactive activator, so either side can switch it on.
        Host.Frames(3);
        Host.Enter(l.player, left.gameObject);
        Host.Frames(3);
        Assert.True(enemy.enemy_animator.GetBool("isAttacking") && left.ACTIVATOR.activeSelf);
        // Facing the left detector sets the x scale to +0.5. The local x of 0 shows that the
        // attack happens in place rather than walking toward the markers.
        Assert.Equal(0.5f, enemy.transform.localScale.x);
        Assert.Equal(0f, enemy.transform.localPosition.x);
        // The player leaves the left zone and then passes through the right one within a single
        // frame. The activator must still end up off, while enemydetected stays set and the facing
        // flips to -0.5.
        Host.Exit(l.player, left.gameObject);
        Host.Enter(l.player, right.gameObject);
        Host.Exit(l.player, right.gameObject);
        Host.Frame();
        Assert.False(left.ACTIVATOR.activeSelf);
        Assert.True(enemy.enemydetected);
        Assert.Equal(-0.5f, enemy.transform.localScale.x);

        // Direct contact with the player turns the pusher on, and it turns off again within 16
        // frames.
        Host.Enter(l.player, enemy.gameObject);
        Assert.True(enemy.pusher.activeSelf);
        Host.Frames(16);
        Assert.False(enemy.pusher.activeSelf);
    }

    [Fact]
    public void Fourth_enemy_switches_to_its_attack_markers_when_its_activator_fires()
    {
        var l = BuildLevel();
        var enemy = (FOLLOWING_ENEMY_4)Enemy(typeof(FOLLOWING_ENEMY_4));
        // The right marker moves to x = 30 so that the attack leg covers a long distance.
        enemy.mtarget = Marker(30f);
        var zone = Add<activator>();
        Host.Frames(3);
        float x = enemy.transform.position.x;
        Host.Enter(l.player, zone.gameObject);
        Host.Frames(3);
        Assert.True(enemy.attacking && enemy.GetComponent<Animator>().GetBool("attacking"));
        // When the attack starts, the travel time takes the next_traveltime value. That moves the
        // enemy more than 3 units in three frames, far more than a normal patrol step.
        Assert.Equal(enemy.next_traveltime, enemy.TravelTime);
        Assert.True(enemy.transform.position.x - x > 3f);
    }

    [Fact]
    public void Baddy_cleanup_goes_after_more_than_ten_bomb_hits_and_attack_blocks()
    {
        BuildLevel();
        var baddy = (MOVER_BADDY)Enemy(typeof(MOVER_BADDY));
        Host.Frame();
        var bomb = Obj("bomb", "bomb");
        // Ten bomb hits must not clear the baddy yet. Only the eleventh turns cleanup off, so the
        // threshold is strictly more than ten.
        for (int i = 0; i < 10; i++)
            Host.Enter(bomb, baddy.gameObject);
        Host.Frame();
        Assert.True(baddy.cleanup.activeSelf);
        Host.Enter(bomb, baddy.gameObject);
        Host.Frame();
        Assert.False(baddy.cleanup.activeSelf);
        // With attacking set and BLOCKER off, a single frame must switch the blocker back on and
        // move the baddy left.
        baddy.attacking = true;
        baddy.BLOCKER.SetActive(false);
        float x = baddy.transform.position.x;
        Host.Frame();
        Assert.True(baddy.BLOCKER.activeSelf && baddy.transform.position.x < x);
    }

    [Fact]
    public void Saw_plays_its_cutter_sounds_while_the_player_is_in_the_zone()
    {
        var l = BuildLevel();
        var saw = (sawmover)Enemy(typeof(sawmover));
        var zone = Add<sound_controller>();
        Host.Frame();
        // The cutter sounds must stay silent until the player enters the zone.
        Assert.False(l.manager.cutter_1_sound_.isPlaying);
        Host.Enter(l.player, zone.gameObject);
        Host.Frame();
        Assert.True(l.manager.cutter_1_sound_.isPlaying);
        // A "pos1" contact on the saw switches playback to the second cutter sound.
        Host.Enter(Obj("pos1", "pos1"), saw.gameObject);
        Host.Frame();
        Assert.True(l.manager.cutter_2_sound_.isPlaying);
        Host.Exit(l.player, zone.gameObject);
        // canPlay is read right after the exit with no frame in between, so the exit handler
        // itself must clear it.
        Assert.False(saw.canPlay);
    }

    [Fact]
    public void Meany_chases_the_player_once_triggered_and_dies_on_the_bird()
    {
        var l = BuildLevel();
        // The player stands at (0, 5), so a chase toward the player has a vertical part.
        l.player.transform.position = new Vector3(0f, 5f, 0f);
        var meany = (meany)Enemy(typeof(meany));
        var trigger = Add<meany_trigger>();
        Host.Frame();
        Assert.Equal("meany", meany.tag);
        Host.Enter(l.player, trigger.gameObject);
        Host.Frame();
        Assert.Equal(meany.EnemyState.FIGHT, meany.ActiveState);
        // The velocity is compared to 3 decimal places. A chase speed of 7 must hold whatever the
        // direction of the player.
        Assert.Equal(7f, ((Vector3)meany.GetComponent<Rigidbody2D>().velocity).magnitude, 3);
        Assert.True(meany.GetComponent<Animator>().GetBool("attacking"));
        Host.Enter(Obj("bird", "twis"), meany.gameObject);
        // A bird tagged "twis" deactivates the meany at once, with no frame needed, and without
        // adding to the kill count.
        Assert.False(meany.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("kills"));
    }

    [Theory]
    [InlineData(typeof(HOMINGMISSILE), "Player", 10f)]
    [InlineData(typeof(bulet_code), "Player", 50f)]
    [InlineData(typeof(enemy2_missile), "Player", 40f)]
    [InlineData(typeof(badorb), "badorb", 10f)]
    [InlineData(typeof(follow_paly), "Player", 5f)]
    [InlineData(typeof(test), "Player", 10f)]
    [InlineData(typeof(follow_player), "Player", 0f)]
    public void Homing_shots_turn_and_fly_at_their_target_at_fixed_speed(Type type, string target, float speed)
    {
        // The target sits straight above the spawn point, so the shot must fly purely along +y at
        // its row's speed. For example, bulet_code flies at 50 and follow_player stays at 0.
        // badorb steers toward an object named "badorb" rather than the player.
        Obj(target).transform.position = new Vector3(0f, 10f, 0f);
        var shot = Enemy(type);
        // A positive rotation speed is set so that the turn toward the target shows up as a
        // positive rotation z within two frames.
        type.GetField("rotationSpeed").SetValue(shot, 5f);
        Host.Frames(2);
        Assert.Equal(speed, shot.GetComponent<Rigidbody2D>().velocity.y, 3);
        Assert.Equal(0f, shot.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(shot.transform.rotation.z > 0f);
    }

    [Theory]
    [InlineData(typeof(HOMINGMISSILE), 1.2f)]
    [InlineData(typeof(bulet_code), 0.5f)]
    public void Homing_shots_live_as_long_as_their_code_says(Type type, float life)
    {
        Obj("Player");
        var shot = Enemy(type).gameObject;
        // The test treats each frame as 0.02 s. HOMINGMISSILE's 1.2 s becomes 60 frames, so the
        // shot must survive 58 frames and be gone after 61. bulet_code's 0.5 s becomes 25 frames,
        // checked at 23 and 26.
        Host.Frames((int)Math.Round(life / 0.02f) - 2);
        Assert.True(shot);
        Host.Frames(3);
        Assert.False(shot);
    }

    [Theory]
    [InlineData(typeof(HOMINGMISSILE), "Player", 1)]
    [InlineData(typeof(HOMINGMISSILE), "orbs", 1)]
    [InlineData(typeof(HOMINGMISSILE), "hotrode", 0)]
    [InlineData(typeof(HOMINGMISSILE), "ground", 0)]
    [InlineData(typeof(bulet_code), "plank", 1)]
    [InlineData(typeof(enemy2_missile), "Player", 1)]
    [InlineData(typeof(badorb), "orbs", 2)]
    public void Homing_shots_end_on_the_tags_their_code_names(Type type, string tag, int spawned)
    {
        Obj("Player");
        Obj("badorb");
        var c = Enemy(type);
        var shot = c.gameObject;
        // The bomb field is pointed at the "boom" prefab so that whatever badorb spawns on impact
        // is counted under one name. That is why the badorb row expects two.
        if (c is badorb orb) orb.bomb = Host.Prefab("boom");
        Host.Frame();
        // An untagged contact must leave the shot alive and active. This isolates the tag check
        // before the tagged contact.
        Host.Enter(Obj("other", "Untagged"), shot);
        Host.Frame();
        Assert.True(shot && shot.activeSelf);
        Host.Enter(Obj("other", tag), shot);
        Host.Frame();
        // Ending may mean destruction or deactivation, so both cases pass. Spawned counts the
        // explosions; for example, a HOMINGMISSILE that meets "hotrode" or "ground" ends quietly
        // with zero.
        Assert.False(shot && shot.activeSelf);
        Assert.Equal(spawned, Count("boom"));
    }

    [Theory]
    [InlineData(typeof(cloud))]
    [InlineData(typeof(enemyshooter))]
    [InlineData(typeof(robotshoo))]
    [InlineData(typeof(shhooter))]
    [InlineData(typeof(shoottt))]
    [InlineData(typeof(ground_enemy_bomb_spawner))]
    public void Shooters_fire_from_their_bullet_point_on_their_countdown(Type type)
    {
        var shooter = Enemy(type);
        type.GetField("bullet").SetValue(shooter, Host.Prefab("shot"));
        Host.Frame();
        // The first shot appears on the very first frame at the bullet point's x = 3.
        Assert.Equal(1, Count("shot"));
        Assert.Equal(3f, GameObject.Find("shot(Clone)").transform.position.x);
        // With shotdelay 0.1 at 0.02-second frames, no second shot may appear within the next four
        // frames, but one must appear by the sixth frame.
        Host.Frames(4);
        Assert.Equal(1, Count("shot"));
        Host.Frames(2);
        Assert.Equal(2, Count("shot"));
    }

    [Fact]
    public void Shooter_enemy_gets_ready_in_the_outer_zone_and_attacks_from_the_inner()
    {
        var l = BuildLevel();
        var shooter = (ShooterEnemy)Enemy(typeof(ShooterEnemy));
        shooter.bullet = Host.Prefab("shot");
        var outer = Add<trogger_zones_outer>();
        var inner = Add<trogger_zones_inner>();
        // Without the player in any zone, the shooter must fire nothing.
        Host.Frames(3);
        Assert.Equal(0, Count("shot"));
        Host.Enter(l.player, outer.gameObject);
        Host.Frame();
        var anim = shooter.GetComponent<Animator>();
        Assert.True(anim.GetBool("isReady"));
        // The outer zone only readies the shooter and, fifty frames later, sets its attack bool,
        // but it still fires no shots.
        Host.Frames(50);
        Assert.True(anim.GetBool("isattacking"));
        Assert.Equal(0, Count("shot"));
        Host.Enter(l.player, inner.gameObject);
        // Inside the inner zone, the shooter must be in the ATTACK state and have fired two shots
        // within seven frames.
        Host.Frames(7);
        Assert.Equal(ShooterEnemy.EnemyState.ATTACK, shooter.ActiveState);
        Assert.Equal(2, Count("shot"));
    }

    [Fact]
    public void Spawners_spawn_once_and_rain_spawns_six_a_frame()
    {
        var spawner = Add<SPAWNER>();
        spawner.Object = Host.Prefab("thing");
        var missiles = Add<missile_spawnerscript>();
        missiles.missile = Host.Prefab("missile");
        var r = Add<rain>();
        r.RAINMAN = r.RAINMAN1 = r.RAINMAN2 = r.RAINMAN3 = r.RAINMAN4 = r.RAINMAN5 = Host.Prefab("drop");
        Host.Frames(2);
        // SPAWNER disables itself within the first frames. When it is re-enabled it spawns its
        // object once.
        Assert.False(spawner.gameObject.activeSelf);
        spawner.gameObject.SetActive(true);
        Host.Frame();
        Assert.Equal(1, Count("thing"));
        Assert.Equal(1, Count("missile"));
        // A quaternion z of 0.7071 is a 90-degree turn about the z axis.
        Assert.Equal(0.7071f, GameObject.Find("missile(Clone)").transform.rotation.z, 3);
        // Six drop prefabs are spawned every frame, and three frames have passed, giving 6 × 3 =
        // 18.
        Assert.Equal(18, Count("drop"));
    }

    [Fact]
    public void Boss_health_loses_one_per_orb_and_dies_at_once_on_rage()
    {
        var l = BuildLevel();
        var boss = (ANEMY_HEALTH)Enemy(typeof(ANEMY_HEALTH));
        // The boss is placed under its enemy object, so deactivating that object takes the whole
        // boss with it.
        boss.transform.SetParent(boss.enemy.transform, false);
        Host.Frame();
        var orb = Obj("orb", "orbs");
        for (int i = 0; i < 24; i++)
            Host.Enter(orb, boss.gameObject);
        Host.Frame();
        // Twenty-four orb hits leave health at 1, so the boss starts at 25. The 25th hit kills it
        // and awards one kill and 25 points.
        Assert.Equal(1f, boss.health);
        Assert.True(boss.enemy.activeSelf);
        Host.Enter(orb, boss.gameObject);
        Host.Frame();
        Assert.False(boss.enemy.activeSelf || boss.added_parts.activeSelf);
        Assert.Equal(new[] { 1, 25 }, new[] { PlayerPrefs.GetInt("kills"), PlayerPrefs.GetInt("points") });

        boss = (ANEMY_HEALTH)Enemy(typeof(ANEMY_HEALTH));
        Host.Frame();
        // The player's rage object kills the boss with a single contact. The shake starts on
        // contact, and the enemy object is gone after the next frame.
        Host.Enter(l.pc.rage, boss.gameObject);
        Assert.True(l.manager.shake_sound_.isPlaying);
        Host.Frame();
        Assert.False(boss.enemy.activeSelf);
    }

    [Fact]
    public void Robot_boss_reloads_after_a_hit_loses_ten_per_eleven_hits_and_dies()
    {
        BuildLevel();
        // The gun script sits on an object named "gun", and a separate robotshoo holds its own
        // bullet, point and noise.
        var gun = Add<robotshoo>("gun");
        gun.bullet = Host.Prefab("bullet");
        gun.bulletPoint = Marker(0f);
        gun.noise = Sound();
        var boss = (mster_controller)Enemy(typeof(mster_controller));
        boss.robohealth = Label();
        boss.gun.AddComponent<Animator>();
        Host.Frame();
        var orb = Obj("orb", "orbs");
        Host.Enter(orb, boss.gameObject);
        Host.Frame();
        // A single orb hit starts the reload. The gun stops attacking and its animator is disabled
        // until the reload ends, which happens within 100 frames.
        Assert.True(boss.GetComponent<Animator>().GetBool("reload"));
        Assert.False(gun.isattacking || boss.gun.GetComponent<Animator>().enabled);
        Host.Frames(100);
        Assert.True(gun.isattacking && !boss.isreloading);
        for (int i = 0; i < 10; i++)
            Host.Enter(orb, boss.gameObject);
        Host.Frame();
        // After eleven hits in all, life reads 90, and the label shows the same number after its
        // "^-^" prefix.
        Assert.Equal(90, boss.life);
        Assert.Equal("^-^90", boss.robohealth.text);
        // A negative life triggers death. The canvas hides and the noise plays, two "frags" appear
        // within ten frames, and the boss object is destroyed within a further 90.
        boss.life = -1;
        Host.Frame();
        Assert.False(boss.canvas_k.activeSelf);
        Assert.True(boss.noise.isPlaying);
        Host.Frames(10);
        Assert.Equal(2, Count("frags"));
        Host.Frames(90);
        Assert.False(boss.gameObject);
    }

    [Fact]
    public void Spider_legs_go_after_two_hundred_hits_and_the_spider_unfreezes_then_explodes()
    {
        BuildLevel();
        var spider = Add<spider_death_cleanup>("spider");
        spider.gameObject.AddComponent<Rigidbody2D>().freezeRotation = true;
        spider.explosion = new[] { Host.Prefab("boom") };
        spider.cleanup = new[] { Obj("web") };
        var legs = new leghits[2];
        for (int i = 0; i < 2; i++)
        {
            legs[i] = (leghits)Enemy(typeof(leghits), "leg");
            // Each leg is placed under its legs1 object so that the test can check legs1 being
            // switched off.
            legs[i].transform.SetParent(legs[i].legs1.transform, false);
        }
        Host.Frame();
        var orb = Obj("orb", "orbs");
        for (int i = 0; i < 201; i++)
            Host.Enter(orb, legs[0].gameObject);
        Host.Enter(Obj("ground", "ground"), legs[1].gameObject);
        Assert.True(legs[1].noise.isPlaying);
        // Every orb hit on a leg counts as a kill, so 201 hits give 201 kills. A "ground" contact
        // only plays the other leg's noise.
        Assert.Equal(201, PlayerPrefs.GetInt("kills"));
        Host.Frame();
        Assert.False(legs[0].legs1.activeSelf);
        Assert.True(legs[0].scream.isPlaying);
        // add(1) must release the frozen rotation. add(2) must then deactivate the spider and
        // spawn more explosions on top of the 201 from the leg hits.
        spider.add(1);
        Host.Frame();
        Assert.False(spider.GetComponent<Rigidbody2D>().freezeRotation);
        spider.add(2);
        Host.Frame();
        Assert.False(spider.gameObject.activeSelf);
        Assert.True(Count("boom") > 201);
        spider.gameObject.SetActive(true);
        // A "falldetector" contact hides the cleanup objects even after the spider has been
        // re-enabled.
        Host.Enter(Obj("fall", "falldetector"), spider.gameObject);
        Assert.False(spider.cleanup[0].activeSelf);
    }

    [Theory]
    [InlineData("Player", 80f, true, true)]
    [InlineData("hotrode", 100f, true, true)]
    [InlineData("BADY", 100f, true, true)]
    [InlineData("falldetector", 100f, false, false)]
    public void Bombs_blow_up_on_the_player_rage_and_baddies_and_fall_quietly(string tag, float health, bool boom, bool shake)
    {
        var l = BuildLevel();
        var bomb = Add<Bomb>();
        bomb.explosion = Host.Prefab("boom");
        Host.Frame();
        // Every listed tag deactivates the bomb immediately. Only a contact with the player costs
        // health (100 to 80), and a "falldetector" contact ends the bomb with no explosion and no
        // shake.
        Host.Enter(tag == "Player" ? l.player : Obj("other", tag), bomb.gameObject);
        Assert.False(bomb.gameObject.activeSelf);
        Assert.Equal(health, l.health.Health);
        Assert.Equal(boom ? 1 : 0, Count("boom"));
        Assert.Equal(shake, l.manager.shake_sound_.isPlaying);
    }

    [Fact]
    public void Sweeping_bomb_turns_past_seven_either_way()
    {
        var bomb = Add<bomb1>();
        bomb.gameObject.AddComponent<Rigidbody2D>();
        float min = 0f, max = 0f;
        for (int i = 0; i < 400; i++)
        {
            Host.Frame();
            float x = bomb.transform.position.x;
            // The sprite's x scale is -1 while moving right and +1 while moving left, and this
            // holds on every frame.
            Assert.Equal(bomb.GetComponent<Rigidbody2D>().velocity.x > 0f ? -1f : 1f, bomb.transform.localScale.x);
            min = Math.Min(min, x);
            max = Math.Max(max, x);
        }
        // Over 400 frames the bomb must reach past 7 on each side but never beyond 7.2.
        Assert.InRange(max, 7f, 7.2f);
        Assert.InRange(min, -7.2f, -7f);
    }
}
