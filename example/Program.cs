/*
 * Plays the menu and then one level in a fixed sequence, printing one line per scenario from
 * static records such as AdNetwork.last, Object.made, Object.destroyed, AudioSource.played and
 * SceneManager.loadedScene. The menu part answers the consent popup yes and then no, then builds a
 * second menu to see what a later start does. The level part runs movement, jumping, throwing,
 * lightning, pickups, the gate, damage, death, trigger zones, the ads pickup and enemy behaviour.
 * PlayerPrefs, Time.time, the input axes and those records are static, so every step sees what
 * earlier steps left and the order matters.
 */
using System;
using MobileAds;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Object = UnityEngine.Object;

/// <summary>
/// Starts the menu and one level, plays through both in order and prints what the game did.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Menu menu = new Menu();
        // A null last means no ad network has been constructed yet in this process.
        Console.WriteLine("first start: popup shown " + menu.popup.activeSelf + ", ads started " + (AdNetwork.last != null));
        menu.gdpr.yesbutton();
        // Each AdNetwork constructor overwrites last, so this reads the most recently made
        // network.
        Console.WriteLine("yes: ads started with " + AdNetwork.last.consent + ", popup shown " + menu.popup.activeSelf);
        menu.gdpr.nobutton();
        Console.WriteLine("no: ads started with " + AdNetwork.last.consent + ", popup shown " + menu.popup.activeSelf);
        // PlayerPrefs lives for the process, so this second menu sees any value the first menu's
        // buttons stored.
        menu = new Menu();
        Console.WriteLine("later start: popup shown " + menu.popup.activeSelf + ", ads started with " + AdNetwork.last.consent);
        menu.gdpr.privatepolicy();
        Console.WriteLine("privacy policy: opened " + Application.openedURL);

        Level level = new Level();
        // The axis stays at -1 until it is reset, so the line is captured after 2 frames, before
        // the reset.
        CrossPlatformInputManager.SetAxis("Horizontal", -1f);
        level.Frames(2);
        // played.Count counts every clip since the process began, not just this run.
        string running = "velocity " + Show(level.body.velocity) + ", scale x " + level.hero.transform.localScale.x + ", run " + level.anime.GetBool("run") + ", sounds " + AudioSource.played.Count;
        CrossPlatformInputManager.SetAxis("Horizontal", 0f);
        level.Frames(2);
        Console.WriteLine("run left: " + running + "; axis 0: run " + level.anime.GetBool("run"));

        CrossPlatformInputManager.SetButtonDown("Jump");
        level.Frames(1);
        string jumping = "velocity " + Show(level.body.velocity) + ", jump " + level.anime.GetBool("jump");
        CrossPlatformInputManager.SetButtonUp("Jump");
        level.Frames(1);
        Console.WriteLine("jump: " + jumping + "; button up: jump " + level.anime.GetBool("jump"));
        // The body has no gravity or drag, so the jump velocity would otherwise persist into later
        // readings.
        level.body.velocity = new Vector2(0f, 0f);

        // 50 frames advance Time.time by 1 s before the press.
        level.Frames(50);
        level.Press("Fire1");
        string throwing = "throwkunai " + level.anime.GetBool("throwkunai");
        level.player.shooting();
        // This takes the most recent Instantiate as the kunai. Object.destroyed[kunai] throws
        // KeyNotFoundException if no destruction was scheduled for it.
        GameObject kunai = Object.made[Object.made.Count - 1];
        Console.WriteLine("kunai: " + throwing + ", " + kunai.name + " at " + Show(kunai.transform.position) + " flying " + Show(kunai.GetComponent<Rigidbody2D>().velocity) + ", removed after " + Object.destroyed[kunai] + " s");

        level.Frames(50);
        level.Press("Fire2");
        string casting = "lightning " + level.anime.GetBool("lightning") + ", scale x " + level.hero.transform.localScale.x;
        level.player.lightning();
        GameObject light = Object.made[Object.made.Count - 1];
        Console.WriteLine("lightning: " + casting + ", " + light.name + " at " + Show(light.transform.position) + ", removed after " + Object.destroyed[light] + " s");

        Console.WriteLine("HUD: " + Hud(level));

        GameObject coin = level.Touch("goldcoin");
        level.Touch("dragon");
        level.Touch("maskdragon");
        // Touch runs no frame, so one is run before reading the HUD.
        level.Frames(1);
        Console.WriteLine("pickups: " + Hud(level) + ", coin removed " + Object.destroyed.ContainsKey(coin) + ", last sound " + AudioSource.played[AudioSource.played.Count - 1].name);

        level.Touch("gate");
        string warned = "warning shown " + level.player.warningImage.enabled;
        level.player.warning();
        warned += ", after warning() " + level.player.warningImage.enabled;
        // Eight extra maskdragon pickups come before the second gate touch, so the two gate
        // touches can be compared.
        for (int i = 0; i < 8; i++)
        {
            level.Touch("maskdragon");
        }
        level.Frames(1);
        level.Touch("gate");
        Console.WriteLine("gate: " + warned + "; with " + Hud(level) + " gate open " + level.gate.GetComponent<Animator>().GetBool("gate") + ", scene " + SceneManager.loadedScene);

        level.Touch("fire");
        level.Frames(1);
        string hurt = "fire: health " + level.player.im.fillAmount;
        level.Touch("bomb");
        level.Frames(1);
        // The last made object is read as the explosion, so this depends on the bomb contact being
        // the latest Instantiate.
        Console.WriteLine("damage: " + hurt + "; bomb: health " + level.player.im.fillAmount + ", explosion removed after " + Object.destroyed[Object.made[Object.made.Count - 1]] + " s");

        // 155 frames are 3.1 s, the next 100 are 2 s more, and 501 frames are about 10 s, matching
        // the printed labels.
        level.Frames(155);
        string dying = "dead " + level.anime.GetBool("dead") + ", velocity " + Show(level.body.velocity) + ", sprite at 3 s " + level.hero.GetComponent<SpriteRenderer>().enabled;
        level.Frames(100);
        dying += "; at 5 s: " + Hud(level) + ", at " + Show(level.hero.transform.position);
        level.Touch("beast");
        level.Frames(501);
        Console.WriteLine("death: " + dying + "; beast: game over " + level.player.gameover.enabled + ", scene after 10 s " + SceneManager.loadedScene);

        string[] zones = { "point_zombi", "point_zombi_2", "point1_zombi", "point1_zombi_2", "p_z_egypt", "p_z_egypt_2", "ariabeast", "room", "room2", "nest" };
        // ConvertAll calls Touch once per name in order, so entered[i] is the object for zones[i].
        // The flags are read after all entries and again after every exit.
        GameObject[] entered = Array.ConvertAll(zones, level.Touch);
        string flags = Flags();
        foreach (GameObject zone in entered)
        {
            Scene.Exit(level.hero, zone);
        }
        Console.WriteLine("zones entered: " + flags + "; left: " + Flags());

        GameObject ads = level.Touch("ads");
        Console.WriteLine("ads: interstitials shown " + AdNetwork.last.interstitialsShown + ", pickup removed " + Object.destroyed.ContainsKey(ads));

        // The light hits zombi_2 before its zone is touched, so the printed bar shows an asleep
        // hit.
        Scene.Enter(level.zombi_2.gameObject, Scene.Make("light", "light"));
        level.Touch("point_zombi");
        level.Frames(1);
        string chasing = "zombi at " + Show(level.zombi.transform.position) + " scale x " + level.zombi.transform.localScale.x + " walk " + level.zombi.GetComponent<Animator>().GetBool("walk");
        for (int i = 0; i < 6; i++)
        {
            level.Hit(level.zombi.gameObject, "kunai");
        }
        Console.WriteLine(chasing + "; asleep zombi_2 hit by light: bar " + level.zombi_2.green.fillAmount + "; 6 kunai: zombi bar " + level.zombi.green.fillAmount + ", dead " + level.zombi.GetComponent<Animator>().GetBool("dead") + ", removed after " + Object.destroyed[level.zombi.gameObject] + " s");

        level.Hit(level.zombi2.gameObject, "kunai");
        string asleep = "asleep zombi2 hit: bar " + level.zombi2.green.fillAmount;
        level.Touch("point1_zombi");
        level.Hit(level.zombi2.gameObject, "kunai");
        Console.WriteLine(asleep + "; awake: bar " + level.zombi2.green.fillAmount + ", walk " + level.zombi2.GetComponent<Animator>().GetBool("walk"));

        level.Touch("p_z_egypt");
        level.Frames(1);
        Animator egypt = level.zombi_egypt.GetComponent<Animator>();
        string attacking = "zombi_egypt at " + Show(level.zombi_egypt.transform.position) + " attack1 " + egypt.GetBool("attack1") + " attack2 " + egypt.GetBool("attack2");
        level.Frames(300);
        Console.WriteLine(attacking + "; beside the hero at " + Show(level.zombi_egypt.transform.position) + ": attack2 " + egypt.GetBool("attack2"));
    }

    /// <summary>
    /// The ten flags are static on player_move, so they keep their values across Level instances.
    /// </summary>
    private static string Flags()
    {
        bool[] flags = { player_move.firstzombi, player_move.firstzombi_2, player_move.girlzombi, player_move.girlzombi_2, player_move.wakeegypt, player_move.wakeegypt_2, player_move.wakeup, player_move.labo, player_move.labo2, player_move.eagle };
        return string.Join(" ", flags);
    }

    private static string Hud(Level level)
    {
        player_move p = level.player;
        return "lives " + p.round.text + ", coins " + p.coin.text + ", dragon " + p.tdragon.text + ", maskdragon " + p.tmaskdragon.text + ", health " + p.im.fillAmount;
    }

    /// <summary>
    /// z is dropped, and a Vector2 argument converts implicitly with z 0. Floats print in the
    /// current culture, so 0.5 may appear as "0,5".
    /// </summary>
    private static string Show(Vector3 v)
    {
        return "(" + v.x + ", " + v.y + ")";
    }
}
