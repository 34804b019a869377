using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves the loaded jet ski left each frame once either hero touches it, then fades to the escape
/// stage after passing x = -5.101.
/// </summary>
public class JetSkiCutscene : MonoBehaviour
{

    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;
    public GameObject Lloyd;
    public GameObject Lura;

    public bool enabled;


    // Start is called before the first frame update
    void Start()
    {
        //Gets the attached components
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();
        coll = GetComponent<Collider2D>();

        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");

        // Sets the stage number on start so the game-over menu retries this island while the
        // cutscene scene is loaded.
        GameVariables.stageNum = 2;
    }

    // Update is called once per frame
    void Update()
    {
        //If we have enabled the jet ski cutscene, drive towards the end
        if (enabled)
        {
            transform.position += Vector3.left * Time.deltaTime * 4;
        }

        //If we are at the end, advance to the next scene
        if (transform.position.x < -5.101)
        {
            // Runs every frame past the end point, so Fade is called again on each frame until the
            // scene changes.
            Initiate.Fade("ResearchIslandEscape", Color.black, 2.0f);
        }
    }

    //If the two collide, play the jet ski cutscene
    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Lloyd"))
        {
            anim.Play("JetSkiLoad1");
            Destroy(other.gameObject);
            // Resets Lura's charge before she is destroyed; this reads Lura's controller even when
            // Lloyd is the one who touched the jet ski.
            Lura.GetComponent<LuraController>().charge = 0;
            // Calling Play twice in one frame leaves "JetSkiGo" as the state, so "JetSkiLoad1"
            // never shows.
            anim.Play("JetSkiGo");
            Destroy(Lura);
            enabled = true;
        }
        if (other.gameObject.CompareTag("Lura"))
        {
            anim.Play("JetSkiLoad1");
            Destroy(other.gameObject);
            Lura.GetComponent<LuraController>().charge = 0;
            anim.Play("JetSkiGo");
            Destroy(Lloyd);
            enabled = true;
        }
    }
}
