/*
 * Drives a Level through frames, input axes, buttons and touches with tagged objects. It then
 * checks the hero's velocity, facing, animator flags, sounds, spawned and destroyed objects, HUD
 * texts and loaded scenes. The shared recorded state is static, so the assembly attribute runs
 * tests one at a time.
 */
using MobileAds;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using Object = UnityEngine.Object;

public class HeroTests : GameTest
{
    /// <summary>
    /// Field initializers run before the GameTest base constructor, so this Level is built first
    /// and the reset then empties Object.made, Object.destroyed and AudioSource.played;
    /// Object.made[0] below is therefore the first object the test itself spawns.
    /// </summary>
    private readonly Level level = new Level();

    [Fact]
    public void RunSetsVelocityFacingAnimationAndSound()
    {
        // A nonzero vertical speed set beforehand shows that running replaces only the x
        // component.
        level.body.velocity = new Vector2(0f, 3f);
        CrossPlatformInputManager.SetAxis("Horizontal", -1f);
        level.Frames(2);

        Assert.Equal(-5f, level.body.velocity.x);
        Assert.Equal(3f, level.body.velocity.y);
        // Facing is the sign of localScale.x; turning flips the sign and keeps the magnitude, as
        // the next check shows.
        Assert.Equal(-0.3170931f, level.hero.transform.localScale.x);
        Assert.True(level.anime.GetBool("run"));
        Assert.Contains(level.player.run, AudioSource.played);

        CrossPlatformInputManager.SetAxis("Horizontal", 1f);
        level.Frames(2);
        Assert.Equal(0.3170931f, level.hero.transform.localScale.x);

        CrossPlatformInputManager.SetAxis("Horizontal", 0f);
        level.Frames(2);
        Assert.False(level.anime.GetBool("run"));
        Assert.Equal(0f, level.body.velocity.x);
    }

    [Fact]
    public void JumpPushesUpOnlyFromZeroVerticalVelocity()
    {
        CrossPlatformInputManager.SetButtonDown("Jump");
        level.Frames(1);

        Assert.True(level.anime.GetBool("jump"));
        Assert.Equal(11f, level.body.velocity.y);

        level.Frames(1);
        Assert.Equal(11f, level.body.velocity.y);

        CrossPlatformInputManager.SetButtonUp("Jump");
        level.Frames(1);
        Assert.False(level.anime.GetBool("jump"));
    }

    [Fact]
    public void KunaiFliesAlongTheFacingAtMostOnceASecond()
    {
        // Time restarts at zero, so 51 frames pass before the first throw to get clear of the
        // once-a-second limit.
        level.Frames(51);
        CrossPlatformInputManager.SetAxis("Horizontal", -1f);
        level.Frames(2);
        level.Press("Fire1");
        Assert.True(level.anime.GetBool("throwkunai"));

        // Calling shooting directly spawns the kunai: at the gun tip, moving at -12 because the
        // hero faces left, with a flipped scale and destruction scheduled after 0.7.
        level.player.shooting();
        GameObject kunai = Object.made[0];
        Assert.Equal("kunai", kunai.tag);
        Assert.Equal(level.player.guntip.position, kunai.transform.position);
        Assert.Equal(-12f, kunai.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(-0.5976409f, kunai.transform.localScale.x);
        // Object.destroyed maps each object to the delay it was given.
        Assert.Equal(0.7f, Object.destroyed[kunai]);

        level.Frames(1);
        Assert.False(level.anime.GetBool("throwkunai"));
        CrossPlatformInputManager.SetButtonDown("Fire1");
        // With Fire1 held, the throw flag stays off after 40 frames and comes back after 50, so
        // the limit runs out between them.
        level.Frames(40);
        Assert.False(level.anime.GetBool("throwkunai"));
        level.Frames(10);
        Assert.True(level.anime.GetBool("throwkunai"));
    }

    [Fact]
    public void LightningTurnsRightAndStrikesEightUnitsAwayAtMostEveryTwoSeconds()
    {
        // Starting with a negative scale shows that casting lightning turns the hero to face
        // right.
        level.hero.transform.localScale = new Vector3(-0.3170931f, 0.4506552f, 1f);
        // Per the test name, the cooldown is two seconds, and 101 frames from time zero clears it.
        level.Frames(101);
        level.Press("Fire2");
        Assert.True(level.anime.GetBool("lightning"));
        Assert.Equal(0.3170931f, level.hero.transform.localScale.x);

        level.player.lightning();
        GameObject light = Object.made[0];
        Assert.Equal(new Vector3(8f, 0.6f, 0f), light.transform.position);
        Assert.Equal(0.9f, Object.destroyed[light]);

        level.Frames(1);
        Assert.False(level.anime.GetBool("lightning"));
        CrossPlatformInputManager.SetButtonDown("Fire2");
        // The throw flag stays off 90 frames into the hold and returns by frame 100.
        level.Frames(90);
        Assert.False(level.anime.GetBool("lightning"));
        level.Frames(10);
        Assert.True(level.anime.GetBool("lightning"));
    }

    [Fact]
    public void HudShowsLivesCountsAndHealth()
    {
        // A fresh level shows three lives, zero pickups and a full health bar.
        Assert.Equal("3", level.player.round.text);
        Assert.Equal("0", level.player.coin.text);
        Assert.Equal("0", level.player.tdragon.text);
        Assert.Equal("0", level.player.tmaskdragon.text);
        Assert.Equal(1f, level.player.im.fillAmount);
    }

    [Fact]
    public void PickupsCountAndAreRemovedWithTheirSound()
    {
        GameObject coin = level.Touch("goldcoin");
        GameObject dragon = level.Touch("dragon");
        GameObject mask = level.Touch("maskdragon");
        level.Frames(1);

        // One gold coin counts as 10, while the dragon and the mask count 1 each. The sounds
        // follow touch order, with eatkey used for both key-like pickups.
        Assert.Equal("10", level.player.coin.text);
        Assert.Equal("1", level.player.tdragon.text);
        Assert.Equal("1", level.player.tmaskdragon.text);
        Assert.True(Object.destroyed.ContainsKey(coin) && Object.destroyed.ContainsKey(dragon) && Object.destroyed.ContainsKey(mask));
        Assert.Equal(new[] { level.player.eatcoin, level.player.eatkey, level.player.eatkey }, AudioSource.played);
    }

    [Fact]
    public void GateWarnsUntilOneDragonAndNineMasksThenLeadsToTheEnd()
    {
        // Touching the gate without the pickups shows the warning image and button, and warning()
        // hides both.
        level.Touch("gate");
        Assert.True(level.player.warningImage.enabled && level.player.warningButton.enabled);
        level.player.warning();
        Assert.False(level.player.warningImage.enabled || level.player.warningButton.enabled);

        level.Touch("dragon");
        // One dragon and eight masks is one mask short, so the gate animator flag stays off.
        for (int i = 0; i < 8; i++)
        {
            level.Touch("maskdragon");
        }
        level.Frames(1);
        Assert.False(level.gate.GetComponent<Animator>().GetBool("gate"));

        level.Touch("maskdragon");
        level.Frames(1);
        // After the ninth mask, the gate opens and loads the end scene without showing the
        // warning.
        level.Touch("gate");
        Assert.True(level.gate.GetComponent<Animator>().GetBool("gate"));
        Assert.Equal("end", SceneManager.loadedScene);
        Assert.False(level.player.warningImage.enabled);
    }

    /// <summary>
    /// Each row gives a tag, the health fill left after one touch (0.9 for a partial hit, 0 for a
    /// full drain) and whether the hazard is destroyed along with a single spawned effect.
    /// </summary>
    [Theory]
    [InlineData("fire", 0.9f, false)]
    [InlineData("cactus", 0.9f, false)]
    [InlineData("bullet", 0.9f, true)]
    [InlineData("shabah", 0.9f, true)]
    [InlineData("zombi_egypt", 0.9f, false)]
    [InlineData("bomb", 0f, true)]
    [InlineData("enemy_bomber", 0f, false)]
    [InlineData("zombi", 0f, true)]
    [InlineData("zombi2", 0f, true)]
    [InlineData("flower", 0f, true)]
    [InlineData("eagle", 0f, true)]
    public void HazardsTakeHealth(string tag, float health, bool explodes)
    {
        GameObject hazard = level.Touch(tag);
        level.Frames(1);

        Assert.Equal(health, level.player.im.fillAmount);
        Assert.Equal(explodes, Object.destroyed.ContainsKey(hazard));
        // The -1 stands for "no single spawned object". An exploding hazard must leave exactly one
        // new object, scheduled for destruction after 2.
        Assert.Equal(explodes ? 2f : -1f, Object.made.Count == 1 ? Object.destroyed[Object.made[0]] : -1f);
    }

    [Fact]
    public void FallingBelowTenTakesAllHealth()
    {
        // Placing the hero at y -10 drains the whole bar within two frames.
        level.hero.transform.position = new Vector3(0f, -10f, 0f);
        level.Frames(2);

        Assert.Equal(0f, level.player.im.fillAmount);
    }

    [Fact]
    public void DeathHidesTheHeroThenSpendsALifeAndRespawns()
    {
        level.hero.transform.position = new Vector3(4f, 0f, 0f);
        level.Touch("bomb");
        // Right is held throughout. Velocity stays 0 while dead, and the same held input gives
        // speed 5 one frame after respawn.
        CrossPlatformInputManager.SetAxis("Horizontal", 1f);
        level.Frames(140);
        Assert.True(level.anime.GetBool("dead"));
        Assert.Equal(0f, level.body.velocity.x);
        Assert.True(level.hero.GetComponent<SpriteRenderer>().enabled);

        // The timeline after the bomb: visible at 140 frames, hidden at 160, still three lives at
        // 240, then one life spent at 260 with a respawn at (-6, 10).
        level.Frames(20);
        Assert.False(level.hero.GetComponent<SpriteRenderer>().enabled);
        level.Frames(80);
        Assert.Equal("3", level.player.round.text);

        level.Frames(20);
        Assert.Equal("2", level.player.round.text);
        Assert.Equal(new Vector3(-6f, 10f, 0f), level.hero.transform.position);
        Assert.Equal(1f, level.player.im.fillAmount);
        Assert.False(level.anime.GetBool("dead"));
        Assert.True(level.hero.GetComponent<SpriteRenderer>().enabled);
        level.Frames(1);
        Assert.Equal(5f, level.body.velocity.x);
    }

    [Fact]
    public void LastLifeShowsGameOverAndLoadsLoseTenSecondsLater()
    {
        // Each loop spends one life; 251 frames is past the 240 to 260 window in which a life is
        // taken.
        for (int life = 0; life < 3; life++)
        {
            level.Touch("bomb");
            level.Frames(251);
        }
        level.Frames(1);
        Assert.Equal("0", level.player.round.text);
        Assert.True(level.player.gameover.enabled);
        Assert.True(level.anime.GetBool("dead"));

        // The lose scene is still absent 489 frames after game over and loaded 20 frames later.
        level.Frames(489);
        Assert.Null(SceneManager.loadedScene);
        level.Frames(20);
        Assert.Equal("lose", SceneManager.loadedScene);
    }

    [Fact]
    public void BeastEndsEveryLifeAtOnce()
    {
        // The beast zeroes every life in one touch and leaves the health bar full.
        level.Touch("beast");
        level.Frames(1);

        Assert.Equal("0", level.player.round.text);
        Assert.True(level.player.gameover.enabled);
        Assert.Equal(1f, level.player.im.fillAmount);
    }

    /// <summary>
    /// Each row gives a trigger tag, a static bool field on player_move, and whether leaving the
    /// trigger clears it. The nest's eagle flag stays set after exit.
    /// </summary>
    [Theory]
    [InlineData("point_zombi", "firstzombi", true)]
    [InlineData("point_zombi_2", "firstzombi_2", true)]
    [InlineData("point1_zombi", "girlzombi", true)]
    [InlineData("point1_zombi_2", "girlzombi_2", true)]
    [InlineData("p_z_egypt", "wakeegypt", true)]
    [InlineData("p_z_egypt_2", "wakeegypt_2", true)]
    [InlineData("ariabeast", "wakeup", true)]
    [InlineData("room", "labo", true)]
    [InlineData("room2", "labo2", true)]
    [InlineData("nest", "eagle", false)]
    public void ZonesSetTheirFlagUntilLeftAndStartClearsThem(string zone, string flag, bool clearedOnExit)
    {
        GameObject entered = level.Touch(zone);
        Assert.True(Flag(flag));

        Scene.Exit(level.hero, entered);
        Assert.Equal(!clearedOnExit, Flag(flag));

        level.Touch(zone);
        // Building another Level resets every flag, even one set by a fresh touch.
        new Level();
        Assert.False(Flag(flag));
    }

    [Fact]
    public void AdsPickupShowsOneInterstitialAndIsRemoved()
    {
        // Answering consent first starts the ad network, so AdNetwork.last exists for the
        // interstitial count.
        new Menu().gdpr.yesbutton();

        GameObject ads = level.Touch("ads");

        Assert.Equal(1, AdNetwork.last.interstitialsShown);
        Assert.True(Object.destroyed.ContainsKey(ads));
    }

    /// <summary>
    /// Reads a public static field by name; a misspelt name makes GetField return null and throw,
    /// and a non-bool field fails the cast.
    /// </summary>
    private static bool Flag(string name)
    {
        return (bool)typeof(player_move).GetField(name).GetValue(null);
    }
}
