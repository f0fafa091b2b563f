/*
 * Drives an enemy that waits until player_move.girlzombi_2 is true, then chases the player each
 * frame, turning to face it and playing its clip. While that flag is true, each kunai or light
 * trigger costs one of its six health points and leaves a blood or explosion effect for two
 * seconds. Its health shows as the green Image's fill, and once health reaches zero it stops,
 * plays the dead animation and is removed after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class zombi2_2 : MonoBehaviour
{
    private float speed = 0.05f;
    private int healt = 6;
    public Transform player;
    private Animator anime;
    public Image green;
    private int maxhealt;
    private bool dead;
    public GameObject explosion;
    public GameObject blood;
    private GameObject spowned;
    public AudioClip sound;
    // Start is called before the first frame update
    void Start()
    {
        anime = GetComponent<Animator>();
        // Captures the starting health of 6 as the divisor for the health bar fill.
        maxhealt = healt;
        dead = false;
    }

    // Update is called once per frame
    void Update()
    {
        green.fillAmount = (float)healt / maxhealt;

        if (healt <= 0) {
            // Once dead is set it is never cleared, so the chase branch stays off and walk goes
            // false.
            dead = true;
            anime.SetBool("dead",true);
            Destroy(gameObject,5f);
        }
        if (!dead && player_move.girlzombi_2 == true ) {
            AudioSource.PlayClipAtPoint(sound, transform.position);
            if (transform.position.x > player.transform.position.x) {
                transform.localScale = new Vector3 (-0.500083f, transform.localScale.y, transform.localScale.z);
            }
            else 
            {
                transform.localScale = new Vector3 (0.500083f, transform.localScale.y, transform.localScale.z);
            }
            // Moves at most 0.05 units per call, so the chase covers that distance each frame.
            transform.position = Vector2.MoveTowards(transform.position, player.position, speed);
            anime.SetBool("walk",true);
        }
        else
        {
            anime.SetBool("walk",false);
        }
    }

    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.tag == "kunai" && player_move.girlzombi_2 == true)
        {
            spowned = Instantiate(blood, transform.position, Quaternion.Euler(0,0,0));
            Destroy(other.gameObject);
             healt--;
              Destroy(spowned, 2f);
        }
        if(other.gameObject.tag == "light"&& player_move.girlzombi_2 == true)
        {
            spowned =Instantiate(explosion,transform.position, Quaternion.Euler(0,0,0));
             healt--;
             Destroy(spowned,2f);
        }
    }
}
