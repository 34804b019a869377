using UnityEngine;

/// <summary>
/// Follows ObjectToTrail every frame and removes itself when its animation ends.
/// </summary>
public class SpecialEffectTrail : MonoBehaviour
{
    public GameObject ObjectToTrail;


    // Start is called before the first frame update
    void Start()
    {

    }

    void AnimationEnd()
    {
        Destroy(gameObject);


    }

    // Update is called once per frame
    void Update()
    {
        // If the target is gone, the effect stays where it last was.
        if(ObjectToTrail != null)
        {
            transform.position = ObjectToTrail.transform.position;
        }
    }
}
