/*
 * Exercises each enemy of a Level through trigger contacts and frames, reading the enemy and its
 * green and sound fields by reflection. Each test hits the enemy before its zone is touched and
 * again afterwards, then checks the health bar fill, Animator bools, position, scale, the
 * scheduled destruction delay and the sounds played. The asserted numbers fit one sixth of the bar
 * per hit. Static records such as Object.destroyed and AudioSource.played are shared across tests,
 * so assertions check for containment or clear the list first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class EnemyTests : GameTest
{
    /// <summary>
    /// xUnit creates a new test class instance for each test case, so each case gets its own Level.
    /// </summary>
    private readonly Level level = new Level();

    [Theory]
    [InlineData("zombi", "point_zombi")]
    [InlineData("zombi_2", "point_zombi_2")]
    public void ZombiTakesHitsAsleepChasesWhenWokenAndStopsForGoodWhenDead(string name, string zone)
    {
        MonoBehaviour zombi = Enemy(name);
        float x = zombi.transform.position.x;
        GameObject kunai = Hit(zombi, "kunai");
        GameObject light = Hit(zombi, "light");
        // Before the zone is touched, the zombi does not move or walk. A kunai plus a light still
        // cost two sixths: 1 − 2/6 = 4/6.
        Assert.Equal(x, zombi.transform.position.x);
        Assert.False(zombi.GetComponent<Animator>().GetBool("walk"));
        Assert.Equal(4f / 6f, Green(zombi).fillAmount);
        // A kunai that hits is scheduled for destruction, but a light is not.
        Assert.True(Object.destroyed.ContainsKey(kunai));
        Assert.False(Object.destroyed.ContainsKey(light));

        level.Touch(zone);
        level.Frames(1);
        // With the hero at x 0, one frame moves the zombi 0.05 toward it. Position is compared to
        // 5 decimal places, while the scale must match exactly.
        Assert.Equal(x - 0.05f, zombi.transform.position.x, 5);
        Assert.Equal(-0.500083f, zombi.transform.localScale.x);
        Assert.True(zombi.GetComponent<Animator>().GetBool("walk"));
        Assert.Contains(Sound(zombi), AudioSource.played);

        for (int i = 0; i < 4; i++)
        {
            // Four more kunai at one sixth each take the bar from 4/6 to 0.
            Hit(zombi, "kunai");
        }
        Assert.Equal(0f, Green(zombi).fillAmount);
        Assert.True(zombi.GetComponent<Animator>().GetBool("dead"));
        Assert.Equal(5f, Object.destroyed[zombi.gameObject]);
        float dead = zombi.transform.position.x;
        level.Frames(1);
        // Once dead, the zombi stays in place on the next frame and its walk bool stays false.
        Assert.Equal(dead, zombi.transform.position.x);
        Assert.False(zombi.GetComponent<Animator>().GetBool("walk"));
    }

    [Theory]
    [InlineData("zombi2", "point1_zombi")]
    [InlineData("zombi2_2", "point1_zombi_2")]
    public void Zombi2TakesHitsOnlyAwake(string name, string zone)
    {
        MonoBehaviour zombi = Enemy(name);
        GameObject kunai = Hit(zombi, "kunai");
        Hit(zombi, "light");
        // Before the zone is touched, neither hit lowers the bar, and the kunai is not scheduled
        // for destruction.
        Assert.Equal(1f, Green(zombi).fillAmount);
        Assert.False(Object.destroyed.ContainsKey(kunai));

        level.Touch(zone);
        kunai = Hit(zombi, "kunai");
        Hit(zombi, "light");
        Assert.Equal(4f / 6f, Green(zombi).fillAmount);
        Assert.True(Object.destroyed.ContainsKey(kunai));
        Assert.True(zombi.GetComponent<Animator>().GetBool("walk"));
        Assert.Contains(Sound(zombi), AudioSource.played);
    }

    [Theory]
    [InlineData("zombi_egypt", "p_z_egypt", 1f, -2.041121f)]
    [InlineData("zombi_egypt_2", "p_z_egypt_2", -1f, 2.041121f)]
    public void ZombiEgyptClosesBesideTheHeroThenAttacks(string name, string zone, float side, float scale)
    {
        MonoBehaviour zombi = Enemy(name);
        Animator anime = zombi.GetComponent<Animator>();
        // side 1 places the enemy 4 units right of the hero and side -1 places it 4 units left,
        // both at y 2.
        zombi.transform.position = new Vector3(4f * side, 2f, 0f);
        Hit(zombi, "kunai");
        Assert.Equal(1f, Green(zombi).fillAmount);

        GameObject entered = level.Touch(zone);
        level.Frames(1);
        Assert.True(anime.GetBool("attack1"));
        Assert.False(anime.GetBool("attack2"));
        Assert.Equal(scale, zombi.transform.localScale.x);
        // One frame moves it 0.05 in x toward the hero, while y stays at 2.
        Assert.Equal(3.95f * side, zombi.transform.position.x, 5);
        Assert.Equal(2f, zombi.transform.position.y);

        level.Frames(55);
        Assert.False(anime.GetBool("attack2"));
        level.Frames(10);
        // Closing from 4 to 1 at 0.05 per frame takes 60 frames, which falls between frame 56 and
        // frame 66 after the touch. It stops one unit beside the hero, on its own side.
        Assert.Equal(side, zombi.transform.position.x);
        Assert.True(anime.GetBool("attack2"));

        Hit(zombi, "light");
        Assert.Equal(5f / 6f, Green(zombi).fillAmount);
        // Leaving the zone clears both attack bools within one frame.
        Scene.Exit(level.hero, entered);
        level.Frames(1);
        Assert.False(anime.GetBool("attack1") || anime.GetBool("attack2"));

        level.Touch(zone);
        // The bar starts this loop at 5/6, so five kunai end it.
        for (int i = 0; i < 5; i++)
        {
            Hit(zombi, "kunai");
        }
        Assert.True(anime.GetBool("dead"));
        Assert.Equal(5f, Object.destroyed[zombi.gameObject]);
        // The hero moves 3 units to the enemy's other side. The played list is cleared first, so
        // the final check sees only this frame's sounds.
        level.hero.transform.position = new Vector3(-3f * side, 0f, 0f);
        AudioSource.played.Clear();
        level.Frames(1);
        Assert.Equal(side, zombi.transform.position.x);
        Assert.False(anime.GetBool("attack1") || anime.GetBool("attack2"));
        Assert.Empty(AudioSource.played);
    }

    private MonoBehaviour Enemy(string name)
    {
        // The name must match a public field of Level exactly.
        return (MonoBehaviour)typeof(Level).GetField(name).GetValue(level);
    }

    private GameObject Hit(MonoBehaviour zombi, string tag)
    {
        return level.Hit(zombi.gameObject, tag);
    }

    private static Image Green(MonoBehaviour zombi)
    {
        // GetField(string) finds public fields only, so green has to be public on every enemy
        // class.
        return (Image)zombi.GetType().GetField("green").GetValue(zombi);
    }

    private static AudioClip Sound(MonoBehaviour zombi)
    {
        return (AudioClip)zombi.GetType().GetField("sound").GetValue(zombi);
    }
}
