/*
 * Each frame, shows this sprite only while Lura is set and her LuraController's action is 2, and
 * hides it otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShieldAppear : MonoBehaviour
{
    public GameObject Lura;
    SpriteRenderer sprite;

    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }
    void Update()
    {
        if(Lura != null)
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if(luraScript.action == 2)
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
