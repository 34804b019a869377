/*
 * Moves a projectile horizontally at 2 units per second in the direction Lura faced when it
 * spawned. Pause freezes and resumes it through phase. It ignores collisions with Lura and Lloyd;
 * Lura must exist at Start, but Lloyd may be absent. On each enemy contact it keeps flying by
 * draining one of Lura's MP, and it is destroyed once she has none.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PierceShot : MonoBehaviour
{
    public float power = 5f;

    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;

    /// <summary>
    /// Starts at 1, so the shot flies from its first frame; -1 means paused.
    /// </summary>
    int phase = 1;

    public GameObject Lura;
    public GameObject Lloyd;
    GameObject enemy;

    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();

        Lura = GameObject.Find("Lura");
        Lloyd = GameObject.Find("Lloyd");

        SpriteRenderer luraSprite = Lura.GetComponent<SpriteRenderer>();

        if(luraSprite.flipX == true)
        {
            sprite.flipX = true;
        }
        
        Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        if (Lloyd != null)
        {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        }
    }

    void Update()
    {
        if (phase == 1 && sprite.flipX)
        {
            transform.position += Vector3.left * Time.deltaTime * 2f;
        }
        else if (phase == 1)
        {
            transform.position += Vector3.right * Time.deltaTime * 2f;
        }

        if (Input.GetButtonDown("Pause"))
        {
            if (phase == 1)
            {
                phase = -1;
                anim.enabled = false;
            }
            else if (phase == -1)
            {
                phase = 1;
                anim.enabled = true;
            }
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if (luraScript.mp > 0)
            {
                luraScript.mp--;
            }
            else
            {
                Destroy(this.gameObject);
            }
            // On stage 12 the shot is destroyed at its first enemy, after any MP has already been
            // taken.
            if (GameVariables.stageNum == 12)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
