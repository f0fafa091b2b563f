/*
 * Enemy that shows its remaining health on a fill bar. While player_move.firstzombi is set it
 * chases the player, turning to face them. Each kunai or lightning hit costs it one health point,
 * and at zero it plays its death animation and is destroyed 5 s later.
 */
using UnityEngine;

public class zombi : MonoBehaviour
{
    public Transform player;
    private Animator anime;
    public UnityEngine.UI.Image green;
    private int maxhealt;

    private float speed = 0.05f;
    private int healt = 6;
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
        // Captured from the starting 6 in Start, so 3 hits give a fill of 0.5.
        green.fillAmount = (float)healt / maxhealt;

        if(healt <= 0)
        {
            dead = true;
            anime.SetBool("dead", true);
            Destroy(gameObject,5);
        }
        // Chases only while the player is inside the point_zombi zone, because player_move clears
        // the flag on exit.
        if (!dead && player_move.firstzombi)
        {
            AudioSource.PlayClipAtPoint(sound, transform.position);
            if (transform.position.x > player.transform.position.x)
            {
                transform.localScale = new Vector3(-0.500083f, transform.localScale.y, transform.localScale.z);
            }
            else
            {
                transform.localScale = new Vector3(0.500083f, transform.localScale.y, transform.localScale.z);
            }
            // Moves at most 0.05 units per Update call, so chase speed depends on the frame rate.
            transform.position = Vector2.MoveTowards(transform.position, player.position, speed);
            anime.SetBool("walk", true);
        }
        else
        {
            anime.SetBool("walk", false);
        }

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Kunai are destroyed on hit, so 6 kunai hits kill the zombi.
        if (other.gameObject.tag == "kunai")
        {
            spowned = Instantiate(blood, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(other.gameObject);
            healt--;
            Destroy(spowned, 2f);
        }
        // The lightning object is not destroyed here, so a single bolt can hit several enemies.
        if (other.gameObject.tag == "light")
        {
            spowned = Instantiate(explosion, transform.position, Quaternion.Euler(0, 0, 0));
            healt--;
            Destroy(spowned, 2f);
        }
    }
}
