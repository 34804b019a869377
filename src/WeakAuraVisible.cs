/*
 * Each frame, shows a weak aura sprite while the tracked character's charge exceeds 5 and hides it
 * otherwise. It reads Lura when set and Lloyd only when Lura is not.
 */
using UnityEngine;

public class WeakAuraVisible : MonoBehaviour
{
    public GameObject Lura;
    public GameObject Lloyd;

    SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Lura != null)
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            // Visibility follows charge directly, with no latch, so a charge of 5 or below hides
            // the sprite at once.
            if (luraScript.charge > 5)
            {
                sprite.enabled = true;
            }
            else
            {
                sprite.enabled = false;
            }
        }
        else if (Lloyd != null)
        {
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            if (lloydScript.charge > 5)
            {
                sprite.enabled = true;
            }
            else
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
