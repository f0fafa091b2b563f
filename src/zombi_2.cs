/*
 * Controls an enemy that chases the player only while player_move.firstzombi_2 is true, flipping
 * to face it, walking and playing its sound each frame. Unlike the flag-gated chase, its triggers
 * count hits at any time: a kunai is destroyed and leaves blood, a light leaves an explosion, and
 * each costs one of six health points. The green Image fill tracks health, and at zero the enemy
 * is marked dead, plays its dead animation and is destroyed after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class zombi_2 : MonoBehaviour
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
        maxhealt = healt;
        dead = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Fill is health over starting health, for example 3 of 6 gives 0.5.
        green.fillAmount = (float)healt / maxhealt;

        if (healt <= 0) {
            dead = true;
            anime.SetBool("dead",true);
            Destroy(gameObject,5f);
        }
        if (!dead && player_move.firstzombi_2 == true ) {
            AudioSource.PlayClipAtPoint(sound, transform.position);
            if (transform.position.x > player.transform.position.x) {
                transform.localScale = new Vector3 (-0.500083f, transform.localScale.y, transform.localScale.z);
            }
            else 
            {
                transform.localScale = new Vector3 (0.500083f, transform.localScale.y, transform.localScale.z);
            }
            transform.position = Vector2.MoveTowards(transform.position, player.position, speed);
            anime.SetBool("walk",true);
        }
        else
        {
            anime.SetBool("walk",false);
        }
    }

    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.tag == "kunai")
        {
            spowned = Instantiate(blood, transform.position, Quaternion.Euler(0,0,0));
            // Only kunai objects are removed on contact, and light objects stay in place.
            Destroy(other.gameObject);
             healt--;
              Destroy(spowned, 2f);
        }
        if(other.gameObject.tag == "light")
        {
            spowned =Instantiate(explosion,transform.position, Quaternion.Euler(0,0,0));
             healt--;
             Destroy(spowned,2f);
        }
    }
}
