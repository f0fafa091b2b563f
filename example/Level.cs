/*
 * Builds a playable level in memory: a hero GameObject with Rigidbody2D, Animator, SpriteRenderer
 * and player_move, whose public fields get fresh UI objects, named clips and template objects,
 * plus six enemies placed along x and wired by reflection. The constructor sends Start to the hero
 * first and then to each enemy, so all wiring has to be finished before that point. Frames then
 * drives every scripted object frame by frame. Touch, Press and Hit inject trigger contacts or
 * button presses, and Press and Hit also run one frame. Time and input are static, so their values
 * carry over between calls and between Level instances.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// One level: the hero with every field player_move reads, and one enemy of each class, all started.
/// </summary>
public class Level
{
    /// <summary>
    /// Field initializers run before the constructor body, so hero, gate, blood and explosion
    /// already exist when the constructor wires them. The hero sits at x 0 with tag "Player", and
    /// every enemy gets its transform as "player".
    /// </summary>
    public readonly GameObject hero = Scene.Make("hero", "Player");
    /// <summary>
    /// The gate sits at x 40, and only its Animator is used, as player.animegate.
    /// </summary>
    public readonly GameObject gate = Scene.Make("gate", "gate", 40f);
    public readonly player_move player;
    public readonly Rigidbody2D body;
    public readonly Animator anime;
    public readonly zombi zombi;
    public readonly zombi_2 zombi_2;
    public readonly zombi2 zombi2;
    public readonly zombi2_2 zombi2_2;
    public readonly zombi_egypt zombi_egypt;
    public readonly zombi_egypt_2 zombi_egypt_2;
    /// <summary>
    /// blood and explosion are single objects shared by every enemy, and explosion also goes to the
    /// hero's script.
    /// </summary>
    private readonly GameObject blood = Scene.Make("blood");
    private readonly GameObject explosion = Scene.Make("explosion");
    /// <summary>
    /// These are the objects that receive Start, FixedUpdate and Update, in list order. Enemies are
    /// appended as they are built.
    /// </summary>
    private readonly List<GameObject> scripted = new List<GameObject>();

    public Level()
    {
        body = hero.AddComponent<Rigidbody2D>();
        anime = hero.AddComponent<Animator>();
        hero.AddComponent<SpriteRenderer>();
        player = hero.AddComponent<player_move>();
        player.round = Ui<Text>("round");
        player.coin = Ui<Text>("coin");
        player.tdragon = Ui<Text>("tdragon");
        player.tmaskdragon = Ui<Text>("tmaskdragon");
        player.im = Ui<Image>("health");
        player.gameover = Ui<Image>("game over");
        player.warningImage = Ui<Image>("warning");
        player.warningButton = Ui<Image>("warning button");
        player.animegate = gate.AddComponent<Animator>();
        // The kunai gets a Rigidbody2D because Instantiate copies each non-Transform component, so
        // a thrown copy carries a body whose velocity can be read.
        player.kunai = Scene.Make("kunai", "kunai");
        player.kunai.AddComponent<Rigidbody2D>();
        player.kunaispeed = 12f;
        player.guntip = Scene.Make("guntip", "Untagged", 0.5f).transform;
        player.light1 = Scene.Make("light1", "light");
        player.explosion = explosion;
        player.audiohit = Clip("hit");
        player.eatcoin = Clip("coin");
        player.eatkey = Clip("key");
        player.run = Clip("run");
        player.gameoversound = Clip("game over");
        // The x positions put zombi, zombi_2, zombi2 and zombi2_2 at 20 to 35, to the right of the
        // hero. zombi_egypt and zombi_egypt_2 sit 5 units either side of it.
        zombi = Enemy<zombi>(20f);
        zombi_2 = Enemy<zombi_2>(25f);
        zombi2 = Enemy<zombi2>(30f);
        zombi2_2 = Enemy<zombi2_2>(35f);
        zombi_egypt = Enemy<zombi_egypt>(5f);
        zombi_egypt_2 = Enemy<zombi_egypt_2>(-5f);
        // The enemies are already in the list, so the hero is put at index 0 to make it receive
        // Start and every frame's messages before any enemy.
        scripted.Insert(0, hero);
        foreach (GameObject obj in scripted)
        {
            // SendMessage reaches only MonoBehaviour components, so on the hero only player_move
            // gets Start.
            obj.SendMessage("Start");
        }
    }

    /// <summary>
    /// Runs frames as the engine does: every FixedUpdate, then every Update, one fixed step apart.
    /// </summary>
    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Each frame is 0.02 s, so 50 frames advance Time.time by 1 s. Every object's
            // FixedUpdate runs before any object's Update in the same frame.
            Time.deltaTime = Scene.step;
            Time.time += Scene.step;
            foreach (GameObject obj in scripted)
            {
                obj.SendMessage("FixedUpdate");
            }
            foreach (GameObject obj in scripted)
            {
                obj.SendMessage("Update");
            }
        }
    }

    /// <summary>
    /// The hero walks into a new object with this tag; the object is returned.
    /// </summary>
    public GameObject Touch(string tag)
    {
        // The new object's name and tag are both the given tag. Only the hero is told of the
        // contact, and no frame runs, so callers run Frames when the effect shows up in Update.
        GameObject other = Scene.Make(tag, tag);
        Scene.Enter(hero, other);
        return other;
    }

    /// <summary>
    /// An on-screen button is pressed for one frame.
    /// </summary>
    public void Press(string button)
    {
        // The button reads as down for exactly one frame's FixedUpdate and Update, then is
        // released.
        CrossPlatformInputManager.SetButtonDown(button);
        Frames(1);
        CrossPlatformInputManager.SetButtonUp(button);
    }

    /// <summary>
    /// A new projectile with this tag hits the enemy, and a frame runs; the projectile is returned.
    /// </summary>
    public GameObject Hit(GameObject enemy, string tag)
    {
        // Unlike Touch, the trigger goes to the enemy rather than the hero, and one frame follows.
        GameObject projectile = Scene.Make(tag, tag);
        Scene.Enter(enemy, projectile);
        Frames(1);
        return projectile;
    }

    /// <summary>
    /// Each enemy object is named and tagged with its type name. Its fields are set by name,
    /// private ones included. A missing field makes GetField return null, so Set then throws a
    /// NullReferenceException.
    /// </summary>
    private T Enemy<T>(float x) where T : MonoBehaviour, new()
    {
        GameObject enemy = Scene.Make(typeof(T).Name, typeof(T).Name, x);
        enemy.AddComponent<Animator>();
        T script = enemy.AddComponent<T>();
        Scene.Set(script, "player", hero.transform);
        Scene.Set(script, "green", Ui<Image>(typeof(T).Name + " green"));
        Scene.Set(script, "blood", blood);
        Scene.Set(script, "explosion", explosion);
        Scene.Set(script, "sound", Clip(typeof(T).Name));
        scripted.Add(enemy);
        return script;
    }

    /// <summary>
    /// Each call makes a new, unscripted GameObject with a single new T on it.
    /// </summary>
    private static T Ui<T>(string name) where T : Component, new()
    {
        return Scene.Make(name).AddComponent<T>();
    }

    /// <summary>
    /// The clip holds only a name, so played sounds can be told apart by name, as Program does.
    /// </summary>
    private static AudioClip Clip(string name)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }
}
