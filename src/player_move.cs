/*
 * Drives the player character: Update reads cross-platform input, copies the counters into UI
 * texts, runs the death, respawn and game-over timers and opens the gate, while FixedUpdate turns
 * the stored horizontal axis into velocity and facing. Trigger entries change health, pickups and
 * counters, and set public static flags that other scripts such as zombi poll; trigger exits clear
 * most of them again. The facing stored in loc decides which way shooting() sends the kunai.
 * Health and rounds are linked: health reaching zero costs one of three rounds, and running out of
 * rounds loads the lose scene.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class player_move : MonoBehaviour
{
    /// <summary>
    /// Written in Update from the input axis and read in FixedUpdate, so the physics step uses the
    /// latest input.
    /// </summary>
    private float dirx;
    private Rigidbody2D rigi;
    private Animator anime;

    [Header("healt and round and coin")]
    public UnityEngine.UI.Text round;
    public UnityEngine.UI.Text coin;
    public UnityEngine.UI.Image im;
    /// <summary>
    /// Coin score; each goldcoin adds 10.
    /// </summary>
    private int cpm;
    [Header("dragon")]
    public UnityEngine.UI.Text tdragon;
    /// <summary>
    /// Together with maskdragon, unlocks the gate once there is at least 1 dragon and at least 9
    /// masks.
    /// </summary>
    private int dragon;
    public UnityEngine.UI.Text tmaskdragon;
    private int maskdragon;

    [Header("shooting system")]
    public GameObject kunai;
    public float kunaispeed;
    public Transform guntip;
    private GameObject spawnedkunai;
    /// <summary>
    /// Facing direction, 1 for right and -1 for left, set by FixedUpdate from the input sign and
    /// read by shooting() to aim the kunai.
    /// </summary>
    private int loc;
    /// <summary>
    /// Minimum seconds between kunai throws, measured from lastkunaitime.
    /// </summary>
    private float firerate = 1f;
    private float lastkunaitime;
    private float kunailife = 0.7f;

    [Header("next level")]
    private bool nextlevel;
    public Animator animegate;

    [Header("player and bomb")]
    public GameObject explosion;
    private GameObject spowned;
    private float movespeed = 5.0f;
    private float jumpforce = 550f;
    /// <summary>
    /// Remaining lives. One is lost at the end of each death sequence, and zero means game over.
    /// </summary>
    private int maxround = 3;
    private int healt = 10;
    private int maxhealt = 10;
    /// <summary>
    /// Seconds since the current death began; it times hiding the sprite, respawning and loading
    /// the lose scene.
    /// </summary>
    private float deadtime;

    [Header("game over")]
    public UnityEngine.UI.Image gameover;

    [Header("sound")]
    public AudioClip audiohit;
    public AudioClip eatcoin;
    public AudioClip eatkey;
    public AudioClip run;
    public AudioClip gameoversound;

    /// <summary>
    /// Static flags are shared with enemy scripts, which read them to decide when to act. They are
    /// set when entering trigger zones.
    /// </summary>
    public static bool zombi;
    public static bool eagle;
    public static bool firstzombi;
    public static bool firstzombi_2;
    public static bool girlzombi;
    public static bool girlzombi_2;
    public static bool wakeup;
    public static bool wakeegypt;
    public static bool wakeegypt_2;

    public GameObject light1;
    private float lightrate = 2f;
    private float lastlighttime;
    public static bool labo;
    public static bool labo2;

    public UnityEngine.UI.Image warningImage;
    public UnityEngine.UI.Image warningButton;



    // Start is called before the first frame update
    private void Start()
    {
        rigi = GetComponent<Rigidbody2D>();
        anime = GetComponent<Animator>();
        round.text = maxround.ToString();
        coin.text = cpm.ToString();
        tdragon.text = dragon.ToString();
        tmaskdragon.text = maskdragon.ToString();
        // The float cast avoids integer division. For example, 7/10 gives 0.7 instead of 0.
        im.fillAmount = (float)healt / maxhealt;
        loc = 1;
        gameover.enabled = false;


        // Static fields keep their values across scene loads, so they are cleared here to avoid
        // carrying state into a new play.
        eagle = false;
        firstzombi = false;
        firstzombi_2 = false;
        girlzombi = false;
        girlzombi_2 = false;
        wakeup = false;
        wakeegypt = false;
        wakeegypt_2 = false;
        labo = false;
        labo2 = false;
        warningImage.enabled = false;
        warningButton.enabled = false;

        
    }

    // Update is called once per frame
    private void Update()
    {
        // Only stored here; the velocity is applied in FixedUpdate.
        dirx = CrossPlatformInputManager.GetAxis("Horizontal");

        if (CrossPlatformInputManager.GetButtonDown("Jump"))
        {
            // dojump only sets the jump animation when the body is not moving vertically; every
            // other frame the else branch turns it off.
            dojump();
        }
        else
        {
            anime.SetBool("jump", false);
        }
        // Copied every frame so that changes made in the trigger handlers show up on screen.
        round.text = maxround.ToString();
        coin.text = cpm.ToString();
        tdragon.text = dragon.ToString();
        tmaskdragon.text = maskdragon.ToString();

        // Death sequence: freeze movement, play the dead animation, hide the sprite after 3 s, and
        // after 5 s spend a round and refill health.
        if ((healt <= 0) && (maxround > 0))
        {

            movespeed = 0;
            jumpforce = 0;
            anime.SetBool("dead", true);
            deadtime += Time.deltaTime;
            if (deadtime > 3)
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            if (deadtime > 5)
            {
                // With maxround starting at 3, the third completed death sequence leaves 0, skips
                // the respawn below and hands over to the game-over block.
                maxround -= 1;
                healt = maxhealt;
                if (maxround > 0)
                {
                    anime.SetBool("dead", false);
                    gameObject.GetComponent<SpriteRenderer>().enabled = true;
                    // Respawns 10 units to the left at height 10, so the player drops back in
                    // behind where they died.
                    transform.position = new Vector2(transform.position.x - 10, 10);
                    movespeed = 5.0f;
                    jumpforce = 550f;
                }
                // Clearing the timer here means the game-over block starts counting from zero, so
                // the lose scene loads about 10 s after the last round ends.
                deadtime = 0;
            }
        }
        // Also reached directly when a beast sets maxround to 0, without the 5 s death sequence.
        if (maxround <=0)
        {
            anime.SetBool("dead", true);
            movespeed = 0;
            jumpforce = 0;
            gameover.enabled = true;
            deadtime += Time.deltaTime;
            if (deadtime > 10)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("lose");
            }
        }
        if(CrossPlatformInputManager.GetButtonDown("Fire1"))
        {
            // With firerate 1, a throw at Time.time 4.0 blocks further throws until Time.time
            // passes 5.0. Only the animation is started here.
            if(Time.time > firerate + lastkunaitime)
            {
                anime.SetBool("throwkunai", true);
                lastkunaitime = Time.time;
            }
            
        }
        else
        {
            anime.SetBool("throwkunai", false);
        }

        // light Fire2
        if (CrossPlatformInputManager.GetButtonDown("Fire2"))
        {
            if (Time.time > lightrate + lastlighttime)
            {
                anime.SetBool("lightning", true);
                // Forces the right-facing x scale, matching lightning(), which always spawns its
                // effect 8 units to the right.
                transform.localScale = new Vector3(0.3170931f, 0.4506552f, 1);
                lastlighttime = Time.time;
            }

        }
        else
        {
            anime.SetBool("lightning", false);
        }


        im.fillAmount = (float)healt / maxhealt;
       
        // Both counts only grow, so once this is true it stays true and the gate animation stays
        // on.
        if ((dragon >=1) && (maskdragon>=9) )
        {
            animegate.SetBool("gate", true);
            nextlevel = true;
          
        }
        // Falling below y = -10 counts as death and starts the normal death sequence.
        if(transform.position.y <= -10)
        {
            healt = 0;
        }
    }

    private void FixedUpdate()
    {
        // The sign of dirx picks the facing and loc. The run clip is played on every physics step
        // while there is horizontal input.
        if (dirx > 0f)
        {
            anime.SetBool("run", true);
            transform.localScale = new Vector3(0.3170931f, transform.localScale.y, transform.localScale.z);
            AudioSource.PlayClipAtPoint(run, transform.position);
            loc = 1;
        }
        else if (dirx < 0f)
        {
            anime.SetBool("run", true);
            transform.localScale = new Vector3(-0.3170931f, transform.localScale.y, transform.localScale.z);
            AudioSource.PlayClipAtPoint(run, transform.position);
            loc = -1;
        }
        else
        {
            anime.SetBool("run", false);
        }
        // Sets only the horizontal speed and keeps the vertical speed, so gravity and jumps are
        // unaffected. While dead, movespeed is 0, which stops the player.
        rigi.velocity = new Vector2(dirx * movespeed, rigi.velocity.y);

    }

    public void dojump()
    {
        // An exact zero vertical speed is used as the grounded test, so a jump cannot start while
        // rising or falling.
        if (rigi.velocity.y == 0)
        {
            anime.SetBool("jump", true);
            rigi.AddForce(new Vector2(0f, jumpforce));
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Each handled tag takes a separate if, and a collider matches at most one of them.
        // Pickups are destroyed so they count once.
        if (other.gameObject.tag == "goldcoin")
        {
            Destroy(other.gameObject);
            cpm += 10;

            AudioSource.PlayClipAtPoint(eatcoin, transform.position);
        }
        // Light hazards take 1 of the 10 health points. The hazard itself is left in place.
        if (other.gameObject.tag == "fire")
        {
            healt--;
            AudioSource.PlayClipAtPoint(audiohit, transform.position);
        }
        if (other.gameObject.tag == "dragon")
        {
            dragon++;
            Destroy(other.gameObject);
            AudioSource.PlayClipAtPoint(eatkey, transform.position);
        }
        if (other.gameObject.tag == "maskdragon")
        {
            maskdragon++;
            Destroy(other.gameObject);
            AudioSource.PlayClipAtPoint(eatkey, transform.position);
        }
        // The same gate either loads the end scene or, while still locked, shows the warning that
        // warning() hides again.
        if (other.gameObject.tag == "gate" && nextlevel)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("end");
        }
        if (other.gameObject.tag == "gate" && !nextlevel)
        {
            warningImage.enabled = true;
            warningButton.enabled = true;
        }
        if (other.gameObject.tag == "cactus")
        {
            healt--;
            AudioSource.PlayClipAtPoint(audiohit, transform.position);
        }
        // Deadly hazards set health straight to 0 rather than subtracting. The explosion effect is
        // removed after 2 s.
        if (other.gameObject.tag == "bomb")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt = 0;
            AudioSource.PlayClipAtPoint(audiohit, transform.position);
        }
        if (other.gameObject.tag == "enemy_bomber")
        {
            healt = 0;
            AudioSource.PlayClipAtPoint(audiohit, transform.position);
        }
        // Zone flags like this one are cleared in OnTriggerExit2D, so enemies only react while the
        // player is inside the zone.
        if (other.gameObject.tag == "point1_zombi")
        {
            girlzombi = true;

        }
        if (other.gameObject.tag == "point1_zombi_2")
        {
            girlzombi_2 = true;

        }
        if (other.gameObject.tag == "zombi2")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt = 0;
        }
        if (other.gameObject.tag == "flower")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt = 0;
        }

        //nest
        if (other.gameObject.tag == "nest")
        {
            // Unlike the other zone flags, this one is not cleared on exit.
            eagle = true;
        }
        if (other.gameObject.tag == "eagle")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt = 0;
        }
        
        if (other.gameObject.tag == "zombi")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt = 0;
        }
        if (other.gameObject.tag == "point_zombi")
        {
            firstzombi = true;
           
        }
        if (other.gameObject.tag == "point_zombi_2")
        {
            firstzombi_2 = true;
           
        }
        if (other.gameObject.tag == "bullet")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            healt-=1;
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
        }
        // Sets rounds to 0 directly, which skips the remaining lives and goes straight to game
        // over.
        if (other.gameObject.tag == "beast")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(spowned, 2f);
            maxround = 0;
        }
        if (other.gameObject.tag == "ariabeast")
        {
            wakeup = true;
        }
        if (other.gameObject.tag == "p_z_egypt")
        {
            wakeegypt = true;
        }
        if (other.gameObject.tag == "p_z_egypt_2")
        {
            wakeegypt_2 = true;
        }
        if (other.gameObject.tag == "zombi_egypt")
        {
            healt--;
        }
        if (other.gameObject.tag == "shabah")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            Destroy(spowned, 2f);
            healt-=1;
        }
        if (other.gameObject.tag == "room")
        {
            labo = true;
        }
        if (other.gameObject.tag == "room2")
        {
            labo2 = true;
        }
        // The ad trigger is destroyed, so the interstitial is requested only once per trigger
        // object.
        if (other.gameObject.tag == "ads")
        {
            Advertisements.Instance.ShowInterstitial(null);
            Destroy(other.gameObject);
        }


    }
    /// <summary>
    /// Mirrors the zone flags set in OnTriggerEnter2D. Leaving a zone turns its flag off.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "ariabeast")
        {
            wakeup = false;
        }
        if (other.gameObject.tag == "p_z_egypt")
        {
            wakeegypt = false;
        }
        if (other.gameObject.tag == "p_z_egypt_2")
        {
            wakeegypt_2 = false;
        }
        if (other.gameObject.tag == "room")
        {
            labo = false;
        }
        if (other.gameObject.tag == "room2")
        {
            labo2 = false;
        }
        if (other.gameObject.tag == "point_zombi")
        {
            firstzombi = false;
        }
        if (other.gameObject.tag == "point_zombi_2")
        {
            firstzombi_2 = false;
        }
        if (other.gameObject.tag == "point1_zombi")
        {
            girlzombi = false;
        }
        if (other.gameObject.tag == "point1_zombi_2")
        {
            girlzombi_2 = false;
        }

    }

    /// <summary>
    /// Spawns a kunai at guntip and gives it a horizontal velocity and x scale matching loc. It is
    /// destroyed after kunailife seconds if nothing else destroys it first.
    /// </summary>
    public void shooting()
    {
        spawnedkunai = Instantiate(kunai, guntip.position, Quaternion.Euler(0, 0, 0));
        Rigidbody2D kunail = spawnedkunai.GetComponent<Rigidbody2D>();
        Destroy(spawnedkunai, kunailife);
        if (loc == 1)
        {
            kunail.velocity = new Vector3(kunaispeed, 0, 0);
            spawnedkunai.transform.localScale = new Vector3(0.5976409f, spawnedkunai.transform.localScale.y, spawnedkunai.transform.localScale.z);
        }
        else if (loc == -1)
        {
            kunail.velocity = new Vector3(-kunaispeed, 0, 0);
            spawnedkunai.transform.localScale = new Vector3(-0.5976409f, spawnedkunai.transform.localScale.y, spawnedkunai.transform.localScale.z);
        }

    }

    /// <summary>
    /// Spawns the lightning effect 8 units right of the player at a fixed height of 0.6 and removes
    /// it after 0.9 s.
    /// </summary>
    public void lightning()
    {

        spowned = Instantiate(light1, new Vector2(transform.position.x+8, 0.6f), Quaternion.Euler(0, 0, 0));
        Destroy(spowned, 0.9f);
    }

    /// <summary>
    /// Hides the warning shown when touching the locked gate.
    /// </summary>
    public void warning()
    {
        warningImage.enabled = false;
        warningButton.enabled = false;
    }
}
