using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Enemy that, while player_move.wakeegypt is true and it has health left, closes to one unit beside
/// the player and then switches to its second attack.
/// </summary>
public class zombi_egypt : MonoBehaviour
{
    private float speed = 0.05f;
    private int healt = 6;
    public Transform player;
    private Animator anime;
    public Image green;
    private int maxhealt;
    public GameObject explosion;
    public GameObject blood;
    private GameObject spowned;
     public AudioClip sound;
    // Start is called before the first frame update
    void Start()
    {
        anime = GetComponent<Animator>();
        // Read after the field initializer runs, so maxhealt is 6.
        maxhealt = healt;
    }

    // Update is called once per frame
    void Update()
    {   
         if(player_move.wakeegypt == true && healt > 0){
             AudioSource.PlayClipAtPoint(sound, transform.position);
            anime.SetBool("attack1", true);
        if(transform.position.x > player.position.x) //dihdapan masuk sini//
        {  
           // The sign of the x scale picks the facing; the magnitude 2.041121 must match the other
           // branch.
           transform.localScale = new Vector3 (-2.041121f, transform.localScale.y , transform.localScale.z);
            // The target keeps the enemy's own y and sits one unit to the player's right, so
            // movement is horizontal only.
            transform.position = Vector2.MoveTowards(transform.position, new Vector2 (player.position.x + 1f, transform.position.y),speed);
        }

     else
      { //belakang masuk n
        transform.localScale = new Vector3(2.041121f, transform.localScale.y, transform.localScale.z);
        transform.position = Vector2.MoveTowards(transform.position, new Vector2 (player.position.x - 1f, transform.position.y), speed);
      }

      // Exact equality can hold because MoveTowards returns the target itself once it is within
      // one step.
      if (transform.position.x == player.position.x + 1f || transform.position.x == player.position.x - 1f) //serang dah sampai
          {
                anime.SetBool("attack2", true);
            }
     }
     else 
     {
                     anime.SetBool("attack1", false);
            anime.SetBool("attack2", false);
     }
        // Cast before dividing; with ints, 4 / 6 would give 0, while as floats it fills 0.667.
        green.fillAmount = (float)healt / maxhealt;

        if (healt <= 0) {
            anime.SetBool("dead",true);
            Destroy(gameObject,5f);
        }

    }

    void OnTriggerEnter2D(Collider2D other) {
        // Hits only count while wakeegypt is true; the kunai is removed, the light object is not.
        if(other.gameObject.tag == "kunai" && player_move.wakeegypt == true)
        {
            spowned = Instantiate(blood, transform.position, Quaternion.Euler(0,0,0));
            Destroy(other.gameObject);
              Destroy(spowned, 2f);
             healt--;
        }
        if(other.gameObject.tag == "light"&& player_move.wakeegypt == true)
        {
            spowned =Instantiate(explosion,transform.position, Quaternion.Euler(0,0,0));
             Destroy(spowned,2f);
             healt--;
        }
    }
}
