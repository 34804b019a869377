using UnityEngine;

/// <summary>
/// Shot fired by enemies: forms, flies at two units per second, and dissipates on hitting a
/// character or another enemy.
/// </summary>
public class EnemyShot : MonoBehaviour
{
	public float power = 1;

	Collider2D coll;
	SpriteRenderer sprite;
	Animator anim;

	public GameObject Lura;
	public GameObject Lloyd;
	public GameObject Octavius;

	LloydController lloydScript;
	LuraController luraScript;
	OctaviusController octaviusScript;

	/// <summary>
	/// 0 forming, 1 flying, 2 dissipating, -1 frozen by pause.
	/// </summary>
	int phase;

	/// <summary>
	/// Called by an animation event; the end of the form clip starts flight and the end of the
	/// dissipate clip removes the shot.
	/// </summary>
	public void AlertObserver(string message)							// once animation ends, set back to idle
	{
		if (message.Equals("AnimationEnd"))                             // if animation end event occurs
		{
			Lura = GameObject.Find("Lura");
			Lloyd = GameObject.Find("Lloyd");
			Octavius = GameObject.Find("Octavius");
			//REFERENCES
			if (Lloyd && lloydScript.action == 5)							// Checks if Lloyd is in knockback
			{
				Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>());
			}
			else if (Lloyd)													// Checks if Lloyd is spawned
			{
				Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>(), false);
			}
			if (Lura && luraScript.action == 3)								// Checks if Lura is in knockback
			{
				Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>());
			}
			else if (Lura)													// Checks if Lura is spawned
			{
				Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>(), false);
			}

			//IGNORES COLLISION BETWEEN OCTAVUS
			if (Octavius && octaviusScript.action == 2)						// if Octavius is not performing an action
			{
				Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>());
			}
			else if (Octavius)												// if Octavius is performing an action
			{
				Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>(), false);
			}

			//ANIMATION PHASES
			if (phase == 0)											// if the attack is in it's initial phase
			{
				// Checked in order Lloyd, Lura, Octavius, so the last character found decides the
				// final phase.
				if (Lloyd && lloydScript.owner > -1)						// Checks if Lloyd is playable
				{
					phase = 1;											// attack goes into second stage
					anim.Play("WeakBlast");								// plays Weak Blast animation
				}
				else if (Lloyd)												// Checks if Lloyd is a shadow counterpart
				{
					phase = -1;											// the attack goes into shadow phase
					anim.enabled = false;								// freezes the animation
				}

				//FOR LURA
				if (Lura && luraScript.owner > -1)							// Checks if Lura is playable
				{
					phase = 1;											// attack goes into second stage
					anim.Play("WeakBlast");								// plays Weak Blast animation
				}
				else if (Lura)												// Checks if Lura is a shadow counterpart
				{
					phase = -1;											// the attack goes into shadow phase
					anim.enabled = false;								// freezes the animation
				}
				
				//FOR OCTAVIUS
				if (Octavius)
				{
					if (octaviusScript.owner > -1)							// Checks if Octavius is playable
					{
						phase = 1;										// attack goes into second stage
					}
					else
					{
						phase = -1;										// the attack goes into shadow phase
						anim.enabled = false;							// freezes the animation
					}
					anim.Play("WeakBlast");									// plays Weak Blast animation
				}
			}
			// Phase 2 is set by a hit, so the shot is removed only after the dissipate clip ends.
			if (phase == 2)												// if the attack is in it's final phase
			{
				DestroyGameObject();                                        // remove/destroy gameobject
			}
		}
	}

	void DestroyGameObject()												// removes/destroys gameobject
	{
		Destroy(gameObject);
	}

	void Start()
	{
		sprite = GetComponent<SpriteRenderer>();
		anim = GetComponent<Animator>();

		//REFERENCES
		Lura = GameObject.Find("Lura");
		Lloyd = GameObject.Find("Lloyd");
		Octavius = GameObject.Find("Octavius");
		if (Lura)
		{
			luraScript = Lura.GetComponent<LuraController>();
		}
		if (Lloyd)
		{
			lloydScript = Lloyd.GetComponent<LloydController>();
		}
		if (Octavius)
		{
			octaviusScript = Octavius.GetComponent<OctaviusController>();
		}

		//FACE DIRECTION
		if (Lloyd && lloydScript.owner == 0)								// if Lloyd is spawned and is playable
		{
			if (Lloyd.transform.position.x < transform.position.x - .1f) 	// if Lloyd is on the left
			{
				sprite.flipX = true;								    	// face left
			}
			else                                                        	// if Lloyd is on the right
			{
				sprite.flipX = false;                                       // face right
			}
		}
		if (Lura && luraScript.owner == 0)								    // if Lura is spawned and is playable
		{
			if (Lura.transform.position.x < transform.position.x - .1f) 	// if Lura is on the left
			{
				sprite.flipX = true;								    	// face left
			}
			else                                                        	// if Lura is on the right
			{
				sprite.flipX = false;                                       // face right
			}
		}
		if (Octavius)													// if Octavius is spawned
		{
			if (Octavius.transform.position.x < transform.position.x - .1f) // if Octavius is on the left
			{
				sprite.flipX = true;										// face left
			}
			else                                                            // if Octavius is on the right
			{
				sprite.flipX = false;                                       // face right
			}
		}
	}

	void Update()
	{
		//MOVEMENT
		if (phase == 1 && sprite.flipX == true)									// if second phase is initiated and is facing left
		{
			transform.position += Vector3.left * Time.deltaTime * 2; 		// moves left
		}
		else if (phase == 1)                                                // if second phase is initiated and is facing right
		{
			transform.position += Vector3.right * Time.deltaTime * 2; 		// moves right
		}

		//MENU COMMAND
		if (Input.GetButtonDown("Pause"))                                      // If pause menu is open
		{
			// Forming and flying shots both freeze on pause, but unpausing always resumes flight,
			// even for a shot that was still forming.
			if (phase == 1 || phase == 0)                                      // if second stage triggerd or the stage initiated is waiting to be trigger
			{
				phase = -1;                                                    // tell everyone the attack needs to go into the shadow phase
				anim.enabled = false;                                          // freeze animation
			}
			else if (phase == -1)                                              // if the attack is in the shadow phase
			{
				phase = 1;                                                     // tell everyone the attack needs to resume into the second stage
				anim.enabled = true;                                           // continue animation
			}
		}
	}

	//INTERACTONS
	void OnCollisionEnter2D(Collision2D other)
	{
		//PLAYABLE COMMANDS

		//IF LLOYD IS HIT
		if (other.gameObject.CompareTag("Lloyd"))									// if the attack collides with Lloyd
		{
			Lloyd = GameObject.Find("Lloyd");

			Animator lloydAnim = Lloyd.GetComponent<Animator>();                    // reference Lloyd's animator
			LloydController lloydControl = Lloyd.GetComponent<LloydController>();   // reference Lloyd's attack bool
			Rigidbody2D lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();              // reference Lloyd's RB2D

			//DAMAGES LLOYD
			if (lloydControl.action == 0)                                           // if Lloyd is not in hurt mode
			{
				lloydControl.action = -1;											// action set to hurt
				lloydControl.hp--;												    // Lloyd loses 1 hp

				// The hurt hop is half the character's jumpHeight.
				lloydRB2D.velocity = new Vector3(0, lloydControl.jumpHeight / 2, 0);
				lloydAnim.Play("LloydHurt");                            			// Lloyd does his animation
			}

			//TRIGGERS DISSOLVE
			phase = 2;                                                              // attack stage set to dissolve
			anim.Play("WeakBlastDissipate");                                        // plays disolve animation;
		}

		//IF LURA IS HIT
		if (other.gameObject.CompareTag("Lura"))									// if the attack collides with Lura
		{
			Lura = GameObject.Find("Lura");

			Animator luraAnim = Lura.GetComponent<Animator>();                      // reference Lura's animator
			LuraController luraControl = Lura.GetComponent<LuraController>();       // reference Lura's attack bool
			Rigidbody2D luraRB2D = Lura.GetComponent<Rigidbody2D>();                // reference Lura's RB2D

			//DAMAGES LURA
			if (luraControl.action == 0)                                            // if Lura is not in hurt mode
			{
				luraControl.action = -1;											// action set to hurt
				luraControl.hp--;                                                   // Lura loses 1 hp

				luraRB2D.velocity = new Vector3(0, luraControl.jumpHeight / 2, 0);
				luraAnim.Play("LuraHurt");                                          // Lura does his animation
			}

			//TRIGGERS DISSOLVE
			phase = 2;                                                              // attack stage set to dissolve
			anim.Play("WeakBlastDissipate");                                        // plays disolve animation;
		}
		
		//IF OCTAVIUS IS HIT
		if (other.gameObject.CompareTag("Player"))									// if attack collides with Octavius
		{
			Octavius = GameObject.Find("Octavius");

			Animator octaviusAnim = Octavius.GetComponent<Animator>();              // reference Octavius' animator
			OctaviusController octaviusControl = Octavius.GetComponent<OctaviusController>();                    // reference Octavius' attack bool
			Rigidbody2D octaviusRB2D = Octavius.GetComponent<Rigidbody2D>();		// reference Octavius' RB2D

			//SHOWS COMMUNICATION
			if (octaviusControl.action != 1)                                        // if Octavius is not in communication mode
			{
				//DAMAGES OCTAVIUS
				octaviusControl.action = -1;										// action set to hurt
				octaviusControl.hp--;												// Octavius loses 1 hp

				octaviusRB2D.velocity = new Vector3(0, octaviusControl.jumpHeight / 2, 0);
				octaviusAnim.Play("OctaviusHurt");                                  // Octavius does his animation

				//TRIGGERS DISSOLVE
				phase = 2;                                                          // attack stage set to dissolve
				anim.Play("WeakBlastDissipate");                                    // plays disolve animation;
			}
			
			//TRIGGERS COMMUNICATION
			if (octaviusControl.action == 1)                                        // if Octavius is actually in communication mode
			{
				phase = 0;                                                          // attack goes back to it's first phase
				if (sprite.flipX == true)                                           // if the shot is facing left
				{
					sprite.flipX = false;                                           // Don't flip/face right
				}
				else                                                                // if the shot is facing right
				{
					sprite.flipX = true;                                            // face left
				}
				anim.Play("WeakBlastForm");                                         // plays form animation;
			}
		}

		//COLLISION WITH ANOTHER WEAK BLAST
		if (other.gameObject.CompareTag("Enemy"))									// if the attack collides with another shot
		{
			phase = 2;                                                              // attack stage set to dissolve
			anim.Play("WeakBlastDissipate");                                        // plays disolve animation;
		}
	}
}
