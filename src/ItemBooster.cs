/*
 * Stat pickup that raises the shared maximum HP or MP when either character touches it. On load,
 * Start checks the per-stage flag in GameVariables for stageNum 1 to 7 and removes the item if
 * that flag is already set. On contact, Destruct plays the sound and raises the GameVariables
 * maximum. It then copies that maximum to both controllers, sets the stage flag and destroys the
 * object.
 */
using UnityEngine;

public class ItemBooster : MonoBehaviour
{

    //our stage number variable
    public int stageNum;

    /// <summary>
    /// HPItem true selects the HP branch and false the MP branch; neither set to true skips both,
    /// so no stat changes and Start never removes the item.
    /// </summary>
    public bool HPItem;
    public bool neither;

    //the game objects for our characters
    public GameObject Lloyd;
    public GameObject Lura;

    public GameObject SFX;
    public AudioSource sfx;

    //called at the beginning of execution
    void Start()
    {
        // Removing a collected pickup here stops it from reappearing; a stageNum outside 1 to 7
        // matches no flag, so the item always spawns.
        if (HPItem == true && neither == false)
        {
            if (stageNum == 1 && GameVariables.MountainHPUp == true) Destroy(gameObject);
            if (stageNum == 2 && GameVariables.ResearchHPUp == true) Destroy(gameObject);
            if (stageNum == 3 && GameVariables.VolcanoHPUp == true) Destroy(gameObject);
            if (stageNum == 4 && GameVariables.IceHPUp == true) Destroy(gameObject);
            if (stageNum == 5 && GameVariables.ParkHPUp == true) Destroy(gameObject);
            if (stageNum == 6 && GameVariables.TempleHPUp == true) Destroy(gameObject);
            if (stageNum == 7 && GameVariables.RiverHPUp == true) Destroy(gameObject);
        }
        else if (neither == false)
        {
            if (stageNum == 1 && GameVariables.MountainMPUp == true) Destroy(gameObject);
            if (stageNum == 2 && GameVariables.ResearchMPUp == true) Destroy(gameObject);
            if (stageNum == 3 && GameVariables.VolcanoMPUp == true) Destroy(gameObject);
            if (stageNum == 4 && GameVariables.IceMPUp == true) Destroy(gameObject);
            if (stageNum == 5 && GameVariables.ParkMPUp == true) Destroy(gameObject);
            if (stageNum == 6 && GameVariables.TempleMPUp == true) Destroy(gameObject);
            if (stageNum == 7 && GameVariables.RiverMPUp == true) Destroy(gameObject);
        }
    }



    void Destruct()
    {
        // Both tagged characters must exist, since their controllers are used below without a null
        // check.
        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");

        sfx.Play();

        LloydController LloydScript = Lloyd.GetComponent<LloydController>();
        LuraController LuraScript = Lura.GetComponent<LuraController>();

        if (HPItem == true && neither == false)
        {
            GameVariables.MaxHP += 1;
            LloydScript.hpMax = GameVariables.MaxHP + 0;
            LuraScript.hpMax = GameVariables.MaxHP + 0;

            // Current HP rises only for a character whose hp is above zero, so a character at 0
            // stays at 0.
            if (LloydScript.hp > 0) LloydScript.hp += 1;
            if (LuraScript.hp > 0) LuraScript.hp += 1;

            if (stageNum == 1) GameVariables.MountainHPUp = true;
            if (stageNum == 2) GameVariables.ResearchHPUp = true;
            if (stageNum == 3) GameVariables.VolcanoHPUp = true;
            if (stageNum == 4) GameVariables.IceHPUp = true;
            if (stageNum == 5) GameVariables.ParkHPUp = true;
            if (stageNum == 6) GameVariables.TempleHPUp = true;
            if (stageNum == 7) GameVariables.RiverHPUp = true;
        }
        else if (neither == false)
        {
            // Example: MaxMP 5 becomes 6, giving Lloyd an mpMax of 6 and Lura 8; unlike HP, both
            // mp values rise by 1 whatever their current value.
            GameVariables.MaxMP += 1;
            LloydScript.mpMax = GameVariables.MaxMP + 0;
            LuraScript.mpMax = GameVariables.MaxMP + 2;

            LloydScript.mp += 1;
            LuraScript.mp += 1;

            if (stageNum == 1) GameVariables.MountainMPUp = true;
            if (stageNum == 2) GameVariables.ResearchMPUp = true;
            if (stageNum == 3) GameVariables.VolcanoMPUp = true;
            if (stageNum == 4) GameVariables.IceMPUp = true;
            if (stageNum == 5) GameVariables.ParkMPUp = true;
            if (stageNum == 6) GameVariables.TempleMPUp = true;
            if (stageNum == 7) GameVariables.RiverMPUp = true;
        }

        // A negative owner is set to 1 only when the other character's owner is zero or more; if
        // both are negative, neither changes.
        if (LuraScript.owner < 0 && LloydScript.owner > -1) LuraScript.owner = 1;
        if (LloydScript.owner < 0 && LuraScript.owner > -1) LloydScript.owner = 1;

        Destroy(gameObject);
    }


    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            // For stageNum 8 only, the SFX object is first moved to the pickup's position.
            if (stageNum == 8) SFX.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            Destruct();
        }
    }
}
