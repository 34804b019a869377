/*
 * Drives a boss whose integer action field selects its behaviour: 0 idle, 1 down-stab leap, 2
 * shot, 3 teleport kick, 4 slash, -1 hurt, and 5, which this class reads but never assigns. While
 * ready, Update counts down a frame timer when idle, then picks a move from the horizontal
 * distance to whichever character has owner 0. Shoot carries out states 2 and 3, and AnimationEnd
 * returns the state to idle. The two collision handlers resolve contact with ground, both
 * characters and objects tagged AttackLv1 to AttackLv4, writing directly into the controllers' hp,
 * action, runSpeed and velocity. Start also marks seven GameVariables progress flags as done.
 */
using UnityEngine;

public class KronosAI : MonoBehaviour
{
    /// <summary>
    /// timer counts Update calls, not seconds: 40 idle frames before each decision. hp falls to 0
    /// through ordinary hits and is set to -1 only by a finishing hit.
    /// </summary>
    public int hp = 25, action, timer = 40;
    /// <summary>
    /// Never set in this class. Until it is true, Update picks no moves and landings do not replay
    /// the idle animation.
    /// </summary>
    public bool ready;
    private Collider2D coll;
    private GameObject Lloyd;
    private GameObject Lura;
    private GameObject Attack;
    private SpriteRenderer sprite;
    private Animator anim;
    private Animator lloydAnim;
    private Animator luraAnim;
    private Rigidbody2D rb2d;
    private Rigidbody2D lloydRB2D;
    private Rigidbody2D luraRB2D;
    private LloydController lloydScript;
    private LuraController luraScript;
    /// <summary>
    /// Prefab spawned by Shoot in state 2.
    /// </summary>
    public EnemyShot shot;
    public AudioSource saberSFX, shotSFX;

    /// <summary>
    /// Any state up to 4, including hurt, goes back to idle. State 5 instead hides the sprite and
    /// keeps action at 5.
    /// </summary>
    public void AnimationEnd()
    {
        if(action <= 4)
        {
            action = 0;
            anim.Play("KronosIdle3");
        }
        if(action == 5)
        {
            sprite.enabled = false;
        }
    }
    /// <summary>
    /// State 2 spawns the shot 0.25 units to the side the sprite faces, with flipX false meaning
    /// right. State 3 teleports beside the target instead. Example: Lloyd at x 2.0 is below 3.617,
    /// so the boss lands at 1.9 facing right.
    /// </summary>
    void Shoot()
    {
        if(action == 2)
        {
            if(sprite.flipX == false)
            {
                Instantiate (shot, new Vector3(gameObject.transform.position.x + .25f, gameObject.transform.position.y, 0), gameObject.transform.rotation);
            }
            else
            {
                Instantiate (shot, new Vector3(gameObject.transform.position.x + - .25f, gameObject.transform.position.y, 0), gameObject.transform.rotation);
            }
            shotSFX.Play();
        }
        if(action == 3)
        {
            saberSFX.Play();
            if (lloydScript.owner == 0)
            {
                if (Lloyd.transform.position.x < 3.617f)
                {
                    gameObject.transform.position = new Vector3(Lloyd.transform.position.x - .1f, Lloyd.transform.position.y, 0);
                    anim.Play("KronosKick");
                    sprite.flipX = false;
                }
                else
                {
                    gameObject.transform.position = new Vector3(Lloyd.transform.position.x + .1f, Lloyd.transform.position.y, 0);
                    anim.Play("KronosKick");
                    sprite.flipX = true;
                }
            }
            // The Lura case keeps the boss's own y, while the Lloyd case takes Lloyd's y. If both
            // characters have owner 0, this case runs last and decides the final position.
            if(luraScript.owner == 0)
            {
                if (Lura.transform.position.x < 3.617f)
                {
                    gameObject.transform.position = new Vector3(Lura.transform.position.x - .1f, gameObject.transform.position.y, 0);
                    anim.Play("KronosKick");
                    sprite.flipX = false;
                }
                else
                {
                    gameObject.transform.position = new Vector3(Lura.transform.position.x + .1f, gameObject.transform.position.y, 0);
                    anim.Play("KronosKick");
                    sprite.flipX = true;
                }
            }
        }
    }
    /// <summary>
    /// A 0.1 dead zone leaves the facing unchanged when the target is almost directly above or
    /// below. Lura is checked last, so she wins if both have owner 0.
    /// </summary>
    void TurnTowardsPlayer()
    {
        if (lloydScript.owner == 0)
        {
            if (Lloyd.transform.position.x < (gameObject.transform.position.x - 0.1))
            {
                sprite.flipX = true;
            }
            if (Lloyd.transform.position.x > (gameObject.transform.position.x + 0.1))
            {
                sprite.flipX = false;
            }
        }
        if (luraScript.owner == 0)
        {
            if (Lura.transform.position.x < (gameObject.transform.position.x - 0.1))
            {
                sprite.flipX = true;
            }
            if (Lura.transform.position.x > (gameObject.transform.position.x + 0.1))
            {
                sprite.flipX = false;
            }
        }
    }

    /// <summary>
    /// Looks the characters up by object name, not tag. Both must exist when Start runs, or the
    /// GetComponent calls fail.
    /// </summary>
    void Start()
    {
        coll = GetComponent<Collider2D>();
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();
        Lloyd = GameObject.Find("Lloyd");
        lloydAnim = Lloyd.GetComponent<Animator>();
        lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();
        lloydScript = Lloyd.GetComponent<LloydController>();
        Lura = GameObject.Find("Lura");
        luraAnim = Lura.GetComponent<Animator>();
        luraRB2D = Lura.GetComponent<Rigidbody2D>();
        luraScript = Lura.GetComponent<LuraController>();

        // These progress flags are set as soon as this boss starts, not when it is defeated.
        GameVariables.MusytariDefeated = true;
        GameVariables.ResearchIslandEscaped = true;
        GameVariables.VulcanDefeated = true;
        GameVariables.NeptuneDefeated = true;
        GameVariables.IceCapCleared = true;
        GameVariables.AmusementParkCleared = true;
        GameVariables.ForestTempleCleared = true;
    }

    // Update is called once per frame
    void Update()
    {
        // For Lloyd, collisions are kept at hp 0 and dropped only below 0. This lets a Lloyd
        // contact at hp 0 in state 5 reach the finishing check in OnCollisionEnter2D. For Lura,
        // collisions are already dropped at hp 0.
        if(lloydScript.action == 5 || lloydScript.action == -2 || hp < 0){
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }else{
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>(), false);
        }
        if(luraScript.action == 3 || luraScript.action == -2 || hp <= 0){
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }else{
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>(), false);
        }
        // State 5 forces the sprite to face left every frame.
        if(action == 5)
        {
            sprite.flipX = true;
        }
        if(ready == true)
        {
            // A slash creeps forward at 1 unit per second until an animation end or landing resets
            // it.
            if (action == 4)
            {
                if (sprite.flipX == false)
                {
                    transform.position += Vector3.right * Time.deltaTime * 1.0f;
                }
                else
                {
                    transform.position += Vector3.left * Time.deltaTime * 1.0f;
                }
            }
            if (action == 0 && timer > 0)
            {
                    timer -= 1;
            }
            else if(action == 0)
            {
                timer = 40;
                // Past x 4.6, the boss leaps left with a down-stab and returns before any target
                // check, so that frame makes no distance-based choice.
                if(gameObject.transform.position.x > (4.6f)){
                    action = 1;
                    sprite.flipX = true;
                    rb2d.velocity = new Vector3(-3f, 2f, 0);
                    anim.Play("KronosDownStab");
                    return;
                }
                if (lloydScript.owner == 0)
                {
                    // Bands by distance from the target: beyond 1.7 shoots, from 1.5 to 1.7 leaps
                    // with a down-stab, from 1.25 to 1.5 teleport-kicks, and within 1.25 slashes.
                    // Example: boss at 2.0, Lloyd at 0.1, distance 1.9, shoots; Lloyd at 0.4,
                    // distance 1.6, leaps.
                    if ((Lloyd.transform.position.x < ((gameObject.transform.position.x) - 1.7)) || (Lloyd.transform.position.x > ((gameObject.transform.position.x) + 1.7)))
                    {
                        TurnTowardsPlayer();
                        action = 2;
                        anim.Play("KronosShoot");
                    }
                    else if ((Lloyd.transform.position.x < ((gameObject.transform.position.x) - 1.5)) || (Lloyd.transform.position.x > ((gameObject.transform.position.x) + 1.5)))
                    {
                        TurnTowardsPlayer();
                        saberSFX.Play();
                        action = 1;
                        anim.Play("KronosDownStab");
                        // TurnTowardsPlayer has already run, so flipX now points at the target and
                        // the leap goes toward it at 3 units sideways and 3.5 up.
                        if (sprite.flipX == true)
                        {
                            rb2d.velocity = new Vector3(-3f, 3.5f, 0);
                        }
                        else
                        {
                            rb2d.velocity = new Vector3(3f, 3.5f, 0);
                        }
                    }
                    else if ((Lloyd.transform.position.x < ((gameObject.transform.position.x) - 1.25)) || (Lloyd.transform.position.x > ((gameObject.transform.position.x) + 1.25)))
                    {
                        TurnTowardsPlayer();
                        action = 3;
                        anim.Play("KronosShoot");
                    }
                    else
                    {
                        TurnTowardsPlayer();
                        anim.Play("KronosSlash");
                        saberSFX.Play();
                        action = 4;
                    }
                }
                // Runs after the Lloyd branch with the same bands. If both characters have owner
                // 0, its choice overrides the earlier one.
                if (luraScript.owner == 0)
                {
                    if ((Lura.transform.position.x < ((gameObject.transform.position.x) - 1.7)) || (Lura.transform.position.x > ((gameObject.transform.position.x) + 1.7)))
                    {
                        TurnTowardsPlayer();
                        action = 2;
                        anim.Play("KronosShoot");
                    }
                    else if ((Lura.transform.position.x < ((gameObject.transform.position.x) - 1.5)) || (Lura.transform.position.x > ((gameObject.transform.position.x) + 1.5)))
                    {
                        TurnTowardsPlayer();
                        action = 1;
                        anim.Play("KronosDownStab");
                        saberSFX.Play();
                        if (sprite.flipX == true)
                        {
                            rb2d.velocity = new Vector3(-3f, 3.5f, 0);
                        }
                        else
                        {
                            rb2d.velocity = new Vector3(3f, 3.5f, 0);
                        }
                    }
                    else if ((Lura.transform.position.x < ((gameObject.transform.position.x) - 1.25)) || (Lura.transform.position.x > ((gameObject.transform.position.x) + 1.25)))
                    {
                        TurnTowardsPlayer();
                        action = 3;
                        anim.Play("KronosShoot");
                    }
                    else
                    {
                        TurnTowardsPlayer();
                        anim.Play("KronosSlash");
                        saberSFX.Play();
                        action = 4;
                    }
                }
            }
        }

    }

    void OnCollisionEnter2D(Collision2D other){

        // Touching ground resets any state to idle, including hurt, slash and shot states in
        // progress.
        if (other.gameObject.tag == "Ground"){
            action = 0;
            if(ready)
            {
                anim.Play("KronosIdle3");
            }
        }

        if (other.gameObject.tag == "Lloyd")
        {
            // A down-stab landing on an idle Lloyd bounces the boss up by 2 and drives Lloyd
            // downward at half his jump height.
            if (action == 1 && lloydScript.action == 0){
                rb2d.velocity = new Vector3 (rb2d.velocity.x, 2, 0);
                lloydRB2D.velocity = new Vector3 (0, lloydScript.jumpHeight * -0.5f, 0);
                lloydAnim.Play("LloydHurt");
                lloydScript.action = -1;
                if (lloydScript.hp > 0){
                    lloydScript.hp -= 1;
                }
            }
            // Lloyd hurts the boss only in states 0 to 3, so a slash or an existing hurt protects
            // it. Both bodies are knocked apart on the x axis, away from each other.
            if (action >= 0 && action < 4 && lloydScript.action > 0){
                if (hp > 0){
                    hp--;
                }
                action = -1;
                anim.Play("KronosHurt");
                if(Lloyd.transform.position.x > transform.position.x){
                    lloydRB2D.velocity = new Vector3 (lloydScript.runSpeed, lloydRB2D.velocity.y, 0);
                    rb2d.velocity = new Vector3 (-1, lloydScript.jumpHeight * 0.5f, 0);
                }else{
                    lloydRB2D.velocity = new Vector3 (lloydScript.runSpeed * -1, lloydRB2D.velocity.y, 0);
                    rb2d.velocity = new Vector3 (1, lloydScript.jumpHeight * 0.5f, 0);
                }
            }
            // The finishing contact. Setting hp to -1 stops this block from running again, because
            // it needs hp exactly 0.
            if (action == 5 && hp == 0)
            {
                hp = -1;
                anim.Play("KronosFinalShot2");
            }
        }
  
        if (other.gameObject.tag == "Lura")
        {
            if (action == 1 && luraScript.action == 0){
                rb2d.velocity = new Vector3 (rb2d.velocity.x, 2, 0);
                luraRB2D.velocity = new Vector3 (0, luraScript.jumpHeight * -0.5f, 0);
                luraAnim.Play("LuraHurt");
                luraScript.action = -1;
                if (luraScript.hp > 0){
                    luraScript.hp -= 1;
                }
            }
            // Lura in action 2 hurts the boss in any state, unlike the Lloyd case, which checks
            // the boss's state first.
            if (luraScript.action == 2){
                if (hp > 0){
                    hp--;
                }
                action = -1;
                anim.Play("KronosHurt");
                if(Lura.transform.position.x > transform.position.x){
                    rb2d.velocity = new Vector3 (-1, luraScript.jumpHeight * 0.5f, 0);
                }else{
                    rb2d.velocity = new Vector3 (1, luraScript.jumpHeight * 0.5f, 0);
                }
            }
        }


        if (other.gameObject.tag == "AttackLv1")
        {
            // Attacks are ignored during state 1 (down-stab), while already hurt (-1) and at 0 hp,
            // which the finishing hit needs.
            if (action == 0 || action > 1){
                Attack = GameObject.FindWithTag("AttackLv1");
                if (hp > 0)
                {
                    hp -= 1;
                    action = -1;
                    anim.Play("KronosHurt");
                }
            }
        }

        if (other.gameObject.tag == "AttackLv2")
        {
            if (action == 0 || action > 1){
                // Level-2 hits look up the AttackLv1 tag, but the damage is 2, stopping at 0.
                Attack = GameObject.FindWithTag("AttackLv1");
                if (hp > 0)
                {
                    hp = hp > 2 ? hp - 2 : 0;
                    action = -1;
                    anim.Play("KronosHurt");
                }
            }
        }

        // Does 1 damage. At hp 0 or below, it destroys the attacking object and plays the final
        // animation, setting hp to -1. Example: hp 1 takes a hit to 0 and plays hurt; the next
        // AttackLv3 hit finishes.
        if (other.gameObject.tag == "AttackLv3")
        {
            if (action == 0 || action > 1){
                if (hp > 0)
                {
                    hp--;
                    action = -1;
                    anim.Play("KronosHurt");
                }
                else
                {
                    hp = -1;
                    Destroy(other.gameObject);
                    anim.Play("KronosFinalShot2");
                }
            }
        }

        // Same as AttackLv3, except the attacking object is not destroyed.
        if (other.gameObject.tag == "AttackLv4")
        {
            if (action == 0 || action > 1){
                if (hp > 0)
                {
                    hp--;
                    action = -1;
                    anim.Play("KronosHurt");
                }
                else
                {
                    hp = -1;
                    anim.Play("KronosFinalShot2");
                }
            }
        }


    }

    void OnCollisionStay2D(Collision2D other){

        // A leap also ends here while ground contact continues, once upward speed drops below 1.
        if (other.gameObject.tag == "Ground" && action == 1)
        {
            if(rb2d.velocity.y < 1f)
            {
                action = 0;
                if(ready)
                {
                    anim.Play("KronosIdle3");
                }
            }
        }

        if (other.gameObject.tag == "Lloyd"){
            // A slash on contact starts only when Lloyd's runSpeed is exactly 1, so a Lloyd just
            // knocked back with runSpeed 2 or 5 does not retrigger it.
            if (action == 0 && lloydScript.action >= 0 && lloydScript.runSpeed == 1){
                TurnTowardsPlayer();
                saberSFX.Play();
                anim.Play("KronosSlash");
                action = 4;
            }
            // The slash hurts only an idle Lloyd and leaves his runSpeed at 2. Otherwise, Lloyd is
            // pushed away at his current runSpeed with half his jump height upward.
            if (action == 4 && lloydScript.action == 0){
                lloydScript.action = -1;
                lloydScript.runSpeed = 2f;
                lloydRB2D.velocity = new Vector3 (0, lloydScript.jumpHeight * 0.5f, 0);
                lloydAnim.Play("LloydHurt");
                if (lloydScript.hp > 0){
                    lloydScript.hp -= 1;
                }
            }else if(action == 4){
                if(Lloyd.transform.position.x > transform.position.x){
                    lloydRB2D.velocity = new Vector3 (lloydScript.runSpeed, lloydScript.jumpHeight * 0.5f, 0);
                }else{
                    lloydRB2D.velocity = new Vector3 (lloydScript.runSpeed * -1, lloydScript.jumpHeight * 0.5f, 0);
                }
            }
        }

        if (other.gameObject.tag == "Lura"){
            // There is no runSpeed check for Lura, so any non-negative Lura action in contact with
            // an idle boss starts a slash.
            if (action == 0 && luraScript.action >= 0){
                TurnTowardsPlayer();
                saberSFX.Play();
                anim.Play("KronosSlash");
                action = 4;
            }
            // Any positive boss state hurts an idle Lura. runSpeed is set to 2 first, so her
            // knockback is 4 units sideways, away from the boss.
            if (action > 0 && luraScript.action == 0){
                luraScript.action = -1;
                luraScript.runSpeed = 2f;
                if(Lura.transform.position.x > transform.position.x){
                    luraRB2D.velocity = new Vector3 (luraScript.runSpeed * 2, luraScript.jumpHeight * 0.5f, 0);
                }else{
                    luraRB2D.velocity = new Vector3 (luraScript.runSpeed * -2, luraScript.jumpHeight * 0.5f, 0);
                }
                luraAnim.Play("LuraHurt");
                if (luraScript.hp > 0){
                    luraScript.hp -= 1;
                }
            }
        }

    }

}
