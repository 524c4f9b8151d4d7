/*
 * Tests the menu, level-select, level-exit, pause, game-over, credits and loading scripts. Each
 * test builds its script in an empty scene, calls its buttons or triggers its colliders, then
 * reads Host.LoadedScene, Time.timeScale and the PlayerPrefs keys the scripts share. The keys
 * carry progress between screens: continue names the level to resume, the levN keys unlock levels,
 * and lives, coins and the score totals carry over. The tests check which screen writes, keeps or
 * deletes each key. Builders such as Menu, Select and BuildExit set every field a script reads and
 * run one Host.Frame, so start-up code has run before the test acts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// GetInt returns the given default only for a missing key, so a default of -1 tells a deleted
    /// key from one holding 0.
    /// </summary>
    static bool Saved(string key) => PlayerPrefs.GetInt(key, -1) != -1;

    static MainMenu Menu()
    {
        // Every field MainMenu reads is set before the frame. The three panels start inactive so a
        // test can see which method turns each one on.
        var m = Add<MainMenu>();
        m.firstlevel = "level1";
        m.playerlives = 3;
        m.Coins = 7;
        // The two buttons are fresh, so their interactable state after the frame is what the
        // menu's start-up chose.
        m.continue_btn = Add<Button>();
        m.levelBTN = Add<Button>();
        m.THEDIALOGUE = Obj(active: false);
        m.TUTORIAL = Obj(active: false);
        m.story = Obj(active: false);
        // One frame runs the menu's start-up, which writes missing default keys and sets the two
        // buttons.
        Host.Frame();
        return m;
    }

    [Fact]
    public void Main_menu_first_run_writes_defaults_and_sets_its_buttons()
    {
        var m = Menu();
        // On empty PlayerPrefs the menu seeds access, canGOLEVEL and continue with 1. That leaves
        // continue live and level select off.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("access"), PlayerPrefs.GetInt("canGOLEVEL"), PlayerPrefs.GetInt("continue") });
        Assert.True(m.continue_btn.interactable);
        Assert.False(m.levelBTN.interactable);

        // Host.Reset empties the scene but keeps PlayerPrefs, so the second menu starts from these
        // hand-set keys. continue 0 turns its button off and open_levels 1 turns level select on.
        // canGOLEVEL stays 5, which shows an existing value is not overwritten.
        PlayerPrefs.SetInt("continue", 0);
        PlayerPrefs.SetInt("canGOLEVEL", 5);
        PlayerPrefs.SetInt("open_levels", 1);
        Host.Reset();
        m = Menu();
        Assert.Equal(5, PlayerPrefs.GetInt("canGOLEVEL"));
        Assert.False(m.continue_btn.interactable);
        Assert.True(m.levelBTN.interactable);
    }

    [Fact]
    public void New_game_asks_first_until_level_two_is_reached()
    {
        var m = Menu();
        // Without lev2, NewGame opens the confirmation dialogue and loads no scene.
        m.NewGame();
        Host.Frame();
        Assert.True(m.THEDIALOGUE.activeSelf);
        Assert.Null(Host.LoadedScene);
        m.close_the_dialog();
        Assert.False(m.THEDIALOGUE.activeSelf);

        // Once lev2 is set, NewGame starts straight away. It loads firstlevel, writes lives and
        // coins from playerlives 3 and Coins 7, and deletes the score totals that were set to 9
        // here, not just zeroes them.
        PlayerPrefs.SetInt("lev2", 1);
        foreach (var key in new[] { "points", "kills", "deaths" })
            PlayerPrefs.SetInt(key, 9);
        m.NewGame();
        Host.Frame();
        Assert.Equal("level1", Host.LoadedScene);
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        Assert.Equal(7, PlayerPrefs.GetInt("coins"));
        Assert.False(Saved("points") || Saved("kills") || Saved("deaths"));
    }

    [Fact]
    public void Fresh_game_wipes_every_key_first()
    {
        // The menu's start-up has already written access. Both access and the hand-set lev5 must
        // be gone, so the wipe covers every key before lives is rewritten to 3.
        var m = Menu();
        PlayerPrefs.SetInt("lev5", 1);
        m.START_NEW_FRESH_GAME();
        Host.Frame();
        Assert.False(Saved("lev5") || Saved("access"));
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        Assert.Equal("level1", Host.LoadedScene);
    }

    /// <summary>
    /// Saved continue values 1 to 7 map to scenes level1 to level7. A value of 0 loads nothing, so
    /// LoadedScene stays null.
    /// </summary>
    [Theory]
    [InlineData(1, "level1")]
    [InlineData(6, "level6")]
    [InlineData(7, "level7")]
    [InlineData(0, null)]
    public void Continue_opens_the_saved_level_one_to_seven(int saved, string scene)
    {
        PlayerPrefs.SetInt("access", 1);
        PlayerPrefs.SetInt("continue", saved);
        Menu().continue_game();
        Host.Frame();
        Assert.Equal(scene, Host.LoadedScene);
    }

    [Fact]
    public void Menu_buttons_do_what_they_name()
    {
        var m = Menu();
        // Tutorial and story only show their panels and load no scene.
        m.ACTIVATE_TUTORIAL();
        m.ACTIVATE_story();
        Assert.True(m.TUTORIAL.activeSelf && m.story.activeSelf);
        // Quitting is seen through Host.QuitAsked rather than a scene load.
        m.QuitGame();
        Assert.True(Host.QuitAsked);
        m.goto_credits();
        Host.Frame();
        // The credits scene name is spelled cedits, and the check matches that string exactly.
        Assert.Equal("cedits", Host.LoadedScene);
        m = Menu();
        m.goto_progress();
        Host.Frame();
        Assert.Equal("progress", Host.LoadedScene);
        m = Menu();
        m.Levelselect();
        Host.Frame();
        Assert.Equal("levels", Host.LoadedScene);
        // Level select also writes lives as 3, the menu's playerlives, before it leaves.
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
    }

    static Level_select Select()
    {
        // Ten level buttons are wired. Buttons 2 and 10 start non-interactable so the test can see
        // the script enable them.
        var s = Add<Level_select>();
        s.button_level1 = Add<Button>(); s.button_level2 = Add<Button>(); s.button_level3 = Add<Button>();
        s.button_level4 = Add<Button>(); s.button_level5 = Add<Button>(); s.button_level6 = Add<Button>();
        s.button_level7 = Add<Button>(); s.button_level8 = Add<Button>(); s.button_level9 = Add<Button>();
        s.button_level10 = Add<Button>();
        s.button_level2.interactable = s.button_level10.interactable = false;
        Host.Frame();
        return s;
    }

    [Fact]
    public void Level_select_seeds_the_levels_once_and_enables_only_the_unlocked_buttons()
    {
        // With canGOLEVEL at 1, the first run seeds lev2 to lev10 with 1, so all ten buttons end
        // up enabled.
        PlayerPrefs.SetInt("canGOLEVEL", 1);
        var s = Select();
        for (int level = 2; level <= 10; level++)
            Assert.Equal(1, PlayerPrefs.GetInt("lev" + level));
        Assert.True(s.button_level2.interactable && s.button_level10.interactable);

        // After lev3 is cleared and the scene rebuilt, seeding must not run again. lev3 stays 0
        // and its button stays off, while lev2 keeps its button on.
        PlayerPrefs.SetInt("lev3", 0);
        Host.Reset();
        s = Select();
        Assert.Equal(0, PlayerPrefs.GetInt("lev3"));
        Assert.False(s.button_level3.interactable);
        Assert.True(s.button_level2.interactable);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(4, 4)]
    [InlineData(7, 7)]
    public void Level_buttons_open_their_scene_and_save_continue(int level, int saved)
    {
        var s = Select();
        // The buttons' methods are named LEVEL1 to LEVEL10 and are called by name through
        // reflection. Each loads levelN and stores N in continue; for example, LEVEL4 gives scene
        // level4 and continue 4.
        typeof(Level_select).GetMethod("LEVEL" + level).Invoke(s, null);
        Host.Frame();
        Assert.Equal("level" + level, Host.LoadedScene);
        Assert.Equal(saved, PlayerPrefs.GetInt("continue"));
        // A second selector is built only to check that gotoMenu loads MainMenu.
        Select().gotoMenu();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);
    }

    /// <summary>
    /// Groups the exit door, the end-of-level screen on its canvas, and the level scene they act
    /// on.
    /// </summary>
    sealed class Exit
    {
        public LevelLoader door;
        public END_GAME end;
        public Level level;
    }

    static Exit BuildExit()
    {
        // The level is built first, so its player and manager are already present when the door
        // and end screen run their start-up in the frame below.
        var e = new Exit { level = BuildLevel() };
        e.door = Add<LevelLoader>("door");
        e.door.gameObject.AddComponent<SpriteRenderer>();
        e.door.closeddoor = new Sprite();
        e.door.opendoor = new Sprite();
        // These are the door's keys. After the exit, lev2 is 1 and the three l1 keys hold this
        // level's points, kills and deaths.
        e.door.increament_level = "lev2";
        e.door.increament_number = 1;
        e.door.levelpoints = "l1points";
        e.door.levelkills = "l1kills";
        e.door.leveldeaths = "l1deaths";
        // The canvas and the continue button start hidden. END_GAME sits on the canvas, so its
        // updates begin when the door activates that object.
        e.door.THE_END_GAME_CANVAS = Obj("canvas", active: false);
        e.door.THEBUTTON = Obj("button", active: false);
        e.end = e.door.THE_END_GAME_CANVAS.AddComponent<END_GAME>();
        e.end.mv = Sound();
        e.end.points_ = Label();
        e.end.kill_s = Label();
        e.end.deaths_ = Label();
        // fisrt, second and third are the objects of the three score labels; gotomenu hides them.
        e.end.fisrt = e.end.points_.gameObject;
        e.end.second = e.end.kill_s.gameObject;
        e.end.third = e.end.deaths_.gameObject;
        e.end.increament_level = "lev3";
        e.end.increament_number = 1;
        // When the player moves on, the end screen unlocks lev3 and sets continue to 2.
        e.end.level_continue = 2;
        Host.Frame();
        return e;
    }

    [Fact]
    public void Exit_door_ends_the_level_and_the_button_goes_on_to_the_next()
    {
        var e = BuildExit();
        // 40 points, 2 kills and 5 coins go in, and deaths stay 0.
        e.level.manager.playerPoints(40);
        e.level.manager.playerkills(2);
        e.level.manager.AddCoins(5);
        // Touching the door shows the end canvas and copies the running totals into the l1 keys at
        // once.
        Host.Enter(e.level.player, e.door.gameObject);
        Assert.True(e.door.THE_END_GAME_CANVAS.activeSelf);
        Assert.Equal(new[] { 40, 2, 0 }, new[] { PlayerPrefs.GetInt("l1points"), PlayerPrefs.GetInt("l1kills"), PlayerPrefs.GetInt("l1deaths") });
        // The next-level button appears between 45 and 55 frames after the canvas opens, with time
        // frozen at 0.
        Host.Frames(45);
        Assert.False(e.door.THEBUTTON.activeSelf);
        Host.Frames(10);
        Assert.True(e.door.THEBUTTON.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // The label reads POINTS, then two spaces, then the value.
        Assert.Equal("POINTS  40", e.end.points_.text);
        Assert.True(e.end.mv.isPlaying);

        // Moving on restores time to 1 and loads level2. It leaves lev2 and lev3 at 1, coins 5,
        // lives 3 and continue 2, and deletes the running points and kills.
        e.end.gotolevel();
        Host.Frame();
        Assert.Equal("level2", Host.LoadedScene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { 1, 1, 5, 3, 2 }, new[] { PlayerPrefs.GetInt("lev2"), PlayerPrefs.GetInt("lev3"), PlayerPrefs.GetInt("coins"), PlayerPrefs.GetInt("lives"), PlayerPrefs.GetInt("continue") });
        Assert.False(Saved("points") || Saved("kills"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void End_screen_menu_button_clears_the_totals_and_hides_the_texts()
    {
        var e = BuildExit();
        e.level.manager.playerPoints(40);
        // The canvas is switched on by hand, without the door, to test the menu path alone.
        e.end.gameObject.SetActive(true);
        Host.Frame();
        // Going to the menu still writes lev3, but it deletes points and hides all three score
        // texts.
        e.end.gotomenu();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);
        Assert.False(Saved("points"));
        Assert.Equal(1, PlayerPrefs.GetInt("lev3"));
        Assert.False(e.end.fisrt.activeSelf || e.end.second.activeSelf || e.end.third.activeSelf);
    }

    [Fact]
    public void Door_opens_and_closes_with_its_sounds()
    {
        var e = BuildExit();
        var opener = e.door.gameObject.AddComponent<Exit_door_opener>();
        opener.sound_open_door = Sound();
        opener.sound_close_door = Sound();
        // The end canvas is replaced with a plain active object that has no END_GAME.
        e.door.THE_END_GAME_CANVAS = Obj();
        Host.Frame();
        var sprite = e.door.GetComponent<SpriteRenderer>();
        // The door starts closed. Entering swaps in the open sprite and plays the opening sound;
        // leaving swaps back and plays the closing sound.
        Assert.Same(e.door.closeddoor, sprite.sprite);
        Host.Enter(e.level.player, e.door.gameObject);
        Assert.Same(e.door.opendoor, sprite.sprite);
        Assert.True(opener.sound_open_door.isPlaying);
        Host.Exit(e.level.player, e.door.gameObject);
        Assert.Same(e.door.closeddoor, sprite.sprite);
        Assert.True(opener.sound_close_door.isPlaying);
    }

    [Fact]
    public void Access_giver_and_last_level_keep_writing_their_keys()
    {
        // ACCESS_GIVER is set to write lev4 as 1 and continue as 4.
        var giver = Add<ACCESS_GIVER>();
        giver.increament_level = "lev4";
        giver.increament_number = 1;
        giver.setlevelContinue = 4;
        Add<open_lastlevel>();
        Host.Frame();
        // continue is overwritten between frames, and after one more frame it is 4 again. So these
        // keys are written every frame, not only at start-up.
        PlayerPrefs.SetInt("continue", 1);
        Host.Frame();
        Assert.Equal(new[] { 1, 4, 1 }, new[] { PlayerPrefs.GetInt("lev4"), PlayerPrefs.GetInt("continue"), PlayerPrefs.GetInt("open_levels") });
    }

    [Fact]
    public void Pause_menu_restores_time_for_each_choice()
    {
        // Each choice is made with time frozen at 0 and must leave it at 1. Resume also hides the
        // pause screen, quit sets QuitAsked, and back-to-main loads MainMenu.
        var pause = Add<PauseMenu>();
        pause.gamepausescreen = Obj();
        Host.Frame();
        Time.timeScale = 0f;
        pause.Resumegame();
        Assert.False(pause.gamepausescreen.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0f;
        pause.pausemenu_QuitGame();
        Assert.True(Host.QuitAsked);
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0f;
        pause.pausemenu_BACKTOMAIN();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Credits_go_back_and_the_ending_opens_them_three_seconds_later()
    {
        // The credits script's only action here is returning to MainMenu.
        Add<credits>().goBACK_TO_MENU();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);

        // ending reacts to an object named and tagged Player.
        var player = Obj("Player", "Player");
        var end = Add<ending>();
        end.BRIGHT = Obj(active: false);
        end.mrsound = Host.Prefab("mrsound");
        Host.Frame();
        // Entering switches on BRIGHT and spawns exactly one copy of the mrsound prefab.
        Host.Enter(player, end.gameObject);
        Assert.True(end.BRIGHT.activeSelf);
        Assert.Equal(1, Count("mrsound"));
        // The test name gives a three-second delay: 140 frames fall short of it and 160 pass it.
        // MainMenu holds until cedits loads, which reads as about 50 frames a second.
        Host.Frames(140);
        Assert.Equal("MainMenu", Host.LoadedScene);
        Host.Frames(20);
        Assert.Equal("cedits", Host.LoadedScene);
    }

    [Fact]
    public void Game_over_screen_refills_lives_and_restores_time()
    {
        var over = Add<Gameoverscript>();
        // level3 is the scene that loads at the end of this test.
        over.current_level = "level3";
        Host.Frame();
        Time.timeScale = 0f;
        // Reload loads the scene named reload, not current_level. It also refills lives to 3 and
        // restores time.
        over.Reload();
        Host.Frame();
        Assert.Equal("reload", Host.LoadedScene);
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        Assert.Equal(1f, Time.timeScale);
        // Going back to main also refills lives, here from 0 to 3.
        PlayerPrefs.SetInt("lives", 0);
        Time.timeScale = 0f;
        over.BACKTOMAIN();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);
        Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        Assert.Equal(1f, Time.timeScale);

        Time.timeScale = 0f;
        // Even with time frozen, a loadback object loads level3 between 99 and 101 frames after it
        // is added, about two seconds at the rate seen in the credits test.
        Add<loadback>();
        Host.Frames(99);
        Assert.Equal("MainMenu", Host.LoadedScene);
        Host.Frames(2);
        Assert.Equal("level3", Host.LoadedScene);
    }

    [Fact]
    public void Loading_screen_ends_after_five_and_one_seconds_or_sends_a_player_without_lives_home()
    {
        // The player is put in loading mode, which WAIT_TOGO later clears.
        var l = BuildLevel();
        l.pc.loading = true;
        var wait = Add<WAIT_TOGO>();
        var anim = wait.gameObject.AddComponent<Animator>();
        // By frame 251, just past five seconds, the animator's load flag is set while the player
        // is still loading. Fifty frames later loading ends, the screen object is off, and no
        // scene has loaded.
        Host.Frames(251);
        Assert.True(anim.GetBool("load"));
        Assert.True(l.pc.loading);
        Host.Frames(50);
        Assert.False(l.pc.loading);
        Assert.False(wait.gameObject.activeSelf);
        Assert.Null(Host.LoadedScene);

        // With no lives left, adding WAIT_TOGO sets time back to 1 at once, before any frame. The
        // next frame sends the player to MainMenu.
        PlayerPrefs.SetInt("lives", 0);
        Time.timeScale = 0f;
        Add<WAIT_TOGO>();
        Assert.Equal(1f, Time.timeScale);
        Host.Frame();
        Assert.Equal("MainMenu", Host.LoadedScene);
    }
}
