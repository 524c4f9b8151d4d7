// The host's part that Unity plays: it builds what the main menu and a first level hold, runs
// frames, sets input, delivers contacts as physics would and clicks buttons, through the real
// scripts. Debug.Log lines go to standard error; what a player would see is printed here.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
        => new GameObject(name) { tag = tag }.AddComponent<T>();

    static GameObject Hidden(string name, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.SetActive(false);
        return g;
    }

    static void Show(string what) => Console.WriteLine("> " + what);

    static void Main()
    {
        // The main menu scene.
        var menu = Add<MainMenu>("menu");
        menu.firstlevel = "level1";
        menu.playerlives = 3;
        menu.continue_btn = Add<Button>("Continue");
        menu.levelBTN = Add<Button>("Level select");
        menu.THEDIALOGUE = Hidden("dialogue");
        menu.TUTORIAL = Hidden("tutorial");
        menu.story = Hidden("story");
        Host.Frame();
        Show($"main menu: Continue {(menu.continue_btn.interactable ? "on" : "off")}, Level select {(menu.levelBTN.interactable ? "on" : "off")}");
        menu.NewGame();
        Show($"New Game clicked: dialogue shown = {menu.THEDIALOGUE.activeSelf}");
        menu.start_new();
        Host.Frame();
        Show($"scene loaded: {Host.LoadedScene}, lives saved: {PlayerPrefs.GetInt("lives")}");

        // The first level: the player, the level manager, the camera and what lies on the way.
        var manager = Add<LevelManager>("level manager");
        manager.coinText = Add<Text>("coin text");
        manager.coin_sound = Add<AudioSource>("coin sound");
        manager.life_sound = Add<AudioSource>("life sound");
        manager.shake_sound_ = Add<AudioSource>("shake sound");
        manager.death_sound_ = Add<AudioSource>("death sound");
        manager.leveltoload = "level2";

        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        var health = player.AddComponent<healthmanager>();
        health.Bar = Add<Image>("health bar");
        health.myhealthtext = Add<Text>("health text");
        health.myLifetext = Add<Text>("lives text");
        health.gameoverscreen = Hidden("game over");
        health.DEADBODY = Host.Prefab("dead body");
        var controller = player.AddComponent<PlayerController>();
        health.player = controller;
        controller.orb = Host.Prefab("orb", "orbs");
        controller.orb.AddComponent<Rigidbody2D>();
        controller.orbs = 3;
        controller.rage = Hidden("rage", "hotrode");
        controller.rage.transform.SetParent(player.transform, false);

        var camera = Add<CameraController>("Main Camera", "MainCamera");
        camera.gameObject.AddComponent<Camera>();
        camera.player = player;

        var ground = new GameObject("ground") { tag = "ground" };
        var coins = new GameObject[3];
        for (int i = 0; i < coins.Length; i++)
        {
            var coin = Add<coinscript>("coin");
            coin.coinValue = 1;
            coin.transform.position = new Vector3(2f + i, 0f, 0f);
            coins[i] = coin.gameObject;
        }
        var enemy = Add<FOLLOW>("enemy");
        enemy.transform.position = new Vector3(8f, 0f, 0f);
        enemy.mtarget = new GameObject("enemy marker 1").transform;
        enemy.mtarget.position = new Vector3(12f, 0f, 0f);
        enemy.mtarget2 = new GameObject("enemy marker 2").transform;
        enemy.mtarget2.position = new Vector3(6f, 0f, 0f);
        enemy.explosion = Host.Prefab("explosion");
        enemy.death = Host.Prefab("enemy death");
        var pickup = Add<healthPickup>("health pickup");
        pickup.noise = Host.Prefab("pickup noise");
        var checkpoint = Add<CheckpointController>("checkpoint");
        checkpoint.gameObject.AddComponent<SpriteRenderer>();
        checkpoint.transform.position = new Vector3(10f, 0f, 0f);

        var door = Add<LevelLoader>("exit door");
        door.gameObject.AddComponent<SpriteRenderer>();
        door.closeddoor = new Sprite { name = "closed door" };
        door.opendoor = new Sprite { name = "open door" };
        door.increament_level = "lev2";
        door.increament_number = 1;
        door.levelpoints = "level1points";
        door.levelkills = "level1kills";
        door.leveldeaths = "level1deaths";
        var opener = door.gameObject.AddComponent<Exit_door_opener>();
        opener.sound_open_door = Add<AudioSource>("door open sound");
        opener.sound_close_door = Add<AudioSource>("door close sound");
        var canvas = Hidden("end canvas");
        door.THE_END_GAME_CANVAS = canvas;
        door.THEBUTTON = Hidden("next level button");
        var end = canvas.AddComponent<END_GAME>();
        end.mv = Add<AudioSource>("end music");
        end.points_ = Add<Text>("points text");
        end.kill_s = Add<Text>("kills text");
        end.deaths_ = Add<Text>("deaths text");
        end.fisrt = end.points_.gameObject;
        end.second = end.kill_s.gameObject;
        end.third = end.deaths_.gameObject;
        end.increament_level = "lev2";
        end.increament_number = 1;
        end.level_continue = 2;
        Host.Frame();
        Show($"level1: {health.myLifetext.text}, health {health.Health}, coins {manager.coinText.text}");

        // Run right on the ground, jump once, pick up the coins.
        Host.Collide(player, ground);
        Host.SetAxis("Horizontal", 1f);
        Host.Frames(10);
        Host.PressButton("Jump");
        Host.Frame();
        Show($"ran and jumped: position {player.transform.position}, facing {(player.transform.localScale.x > 0 ? "right" : "left")}");
        Host.Separate(player, ground);
        Host.Collide(player, ground);
        foreach (var coin in coins)
            Host.Enter(player, coin);
        Host.Frame();
        Show($"picked up {coins.Length} coins: coins {manager.coinText.text}, saved {PlayerPrefs.GetInt("coins")}");

        // The enemy hurts on touch, the pickup heals, an orb kills the enemy.
        Host.Enter(player, enemy.gameObject);
        Host.Frame();
        Show($"touched the enemy: health {health.Health}, bar {health.Bar.fillAmount:F2}");
        Host.Enter(player, pickup.gameObject);
        Host.Frame();
        Show($"took the health pickup: health {health.Health}");
        Host.PressButton("Fire1");
        Host.Frame();
        var shot = GameObject.Find("orb(Clone)");
        Show($"fired an orb: {controller.orbs} left, orb flying at {shot.GetComponent<Rigidbody2D>().velocity}");
        Host.Enter(shot, enemy.gameObject);
        Host.Frame();
        Show($"the orb hit the enemy: kills {PlayerPrefs.GetInt("kills")}, points {PlayerPrefs.GetInt("points")}");

        // The checkpoint becomes the respawn point.
        player.transform.position = checkpoint.transform.position;
        Host.Enter(player, checkpoint.gameObject);
        Host.Frame();
        Show($"reached the checkpoint: respawn point {controller.RespawnPoint}");

        // The exit door ends the level; a second later the button shows and time stops.
        Host.Enter(player, door.gameObject);
        Host.Frames(60);
        Show($"at the exit door: {end.points_.text}, {end.kill_s.text}, {end.deaths_.text}; button shown = {door.THEBUTTON.activeSelf}, time scale {Time.timeScale}");
        end.gotolevel();
        Host.Frame();
        Show($"next level clicked: scene loaded {Host.LoadedScene}, time scale {Time.timeScale}");
        Show($"saved progress: lev2 {PlayerPrefs.GetInt("lev2")}, continue {PlayerPrefs.GetInt("continue")}, coins {PlayerPrefs.GetInt("coins")}, lives {PlayerPrefs.GetInt("lives")}, level1points {PlayerPrefs.GetInt("level1points")}, level1kills {PlayerPrefs.GetInt("level1kills")}");
    }
}
