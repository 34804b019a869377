/*
 * Drives a jet ski to the right through a stage. Update moves it, and input changes speed and a
 * clamped vertical lane. Wall hits from ahead cost hp and stall it for a frame-counted recovery.
 * When hp drops below 0 it explodes and fades to the game over screen. Passing x 28.47 marks the
 * island escaped and fades to the level clear screen.
 */
using UnityEngine;

public class JetSkiScript : MonoBehaviour
{
    Animator anim;
    SpriteRenderer sprite;
    Collider2D coll;
    public AudioSource collide;
    public AudioSource explode;
    public float runSpeed = 1f;
    public float hp = 2f;
    /// <summary>
    /// Counted in frames: Update lowers it by one per frame, with no time scaling.
    /// </summary>
    public float recoveryTimer = 30;
    public bool hurt = false;
    public int stageNumb;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim.Play("JetSkiGo");
        GameVariables.stageNum = stageNumb;
    }

    private void AnimationEnd()
	{
        Initiate.Fade("GameOverScreen", Color.black, 2);
    }

    // Update is called once per frame
    void Update()
    {
        // Example: with hp 2, a hit leaves hp 1 and stalls the jet ski about 29 frames before it
        // moves again. A hit at hp 0 sets hp to -1 and starts a 60-frame timer. When the timer
        // runs out, hp is not above -1, so the fade runs on every frame after that.
        if (!hurt)
        {
            transform.position += Vector3.right * Time.deltaTime * runSpeed;
        }
        else if(recoveryTimer>1)
        {
            recoveryTimer--;
        }
        else if(hp>-1)
        {
            hurt = false;
        }else
        {
            Initiate.Fade("GameOverScreen", Color.black, 2);
        }
        if (hp < 0)
        {
            hurt = true;
        }
        // Input changes speed: left slows to 0.5, right boosts to 2, and no input gives 1.
        if (Input.GetAxis("Horizontal") < 0)
        {
            runSpeed = .5f;
        }
        if (Input.GetAxis("Horizontal") > 0)
        {
            runSpeed = 2f;
        }
        if (Input.GetAxis("Horizontal") == 0)
        {
            runSpeed = 1f;
        }
        // Vertical movement stays within about y -0.7 to -0.342.
        if (Input.GetAxis("Vertical") > 0 && transform.position.y < -.342)
        {
            transform.position += Vector3.up * Time.deltaTime * 1;
        }
        if (Input.GetAxis("Vertical") < 0 && transform.position.y > -.7)
        {
            transform.position += Vector3.down * Time.deltaTime * 1;
        }
        // This runs on every frame while the jet ski is past the line.
        if(transform.position.x>28.47)
        {
            GameVariables.ResearchIslandEscaped = true;
            GameVariables.scene = 5.1f;
            Initiate.Fade("LevelClearScreen", Color.black, 2);
        }
    }

    public void OnCollisionEnter2D(Collision2D other)
    {
        // Only walls to the right count, and hits are ignored while already hurt.
        if (other.gameObject.CompareTag("Wall")&&this.transform.position.x<other.transform.position.x)
        {
            if (!hurt&&hp>=1)
            {
                hp--;
                recoveryTimer = 30;
                hurt = true;
                collide.Play();
            }
            else if(!hurt)
            {
                // Below 0 hp the jet ski stays wrecked and the game ends once the timer runs out.
                hp--;
				anim.Play ("JetSkiExplode");
                hurt = true;
                recoveryTimer = 60;
                explode.Play();
            }
        }
    }
}
