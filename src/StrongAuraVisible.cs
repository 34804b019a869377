/*
 * Shows a strong aura sprite once the tracked character's charge passes 28. It reads Lura when set
 * and otherwise Lloyd. The sprite is hidden when charge drops to 0 or when neither character is
 * set.
 */
using UnityEngine;

public class StrongAuraVisible : MonoBehaviour
{
    public GameObject Lura;
    public GameObject Lloyd;

    SpriteRenderer sprite;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Any AnimationEnd message switches to the StrongAura animation, so the forming clip hands
    /// over to it.
    /// </summary>
    void AlertObserver(string message)
    {
        if (message.Equals("AnimationEnd"))
        {
            anim.Play("StrongAura");
        }
    }

    void Update()
    {
        if(Lura != null)
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            // Checking enabled keeps the form animation from restarting every frame. A charge from
            // 1 to 28 leaves the sprite as it is, so once shown it stays until charge reaches 0.
            if(luraScript.charge > 28 && sprite.enabled == false)
            {
                sprite.enabled = true;
                anim.Play("StrongAuraForm");
            }
            if (luraScript.charge == 0)
            {
                sprite.enabled = false;
            }
        }
        else if(Lloyd != null)
        {
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            if (lloydScript.charge > 28 && sprite.enabled == false)
            {
                sprite.enabled = true;
                anim.Play("StrongAuraForm");
            }
            if (lloydScript.charge == 0)
            {
                sprite.enabled = false;
            }
        }
        else
        {
            sprite.enabled = false;
        }
    }
}
