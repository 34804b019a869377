using UnityEngine;

/// <summary>
/// Brawler that walks toward a nearby playable character, punches on contact, and under owner 1
/// patrols between two x points.
/// </summary>
public class EnemyAI : MonoBehaviour
{
	public float action;																	// -2 = die | -1 = hurt | 0 = idle/run/ | 1 = punch
	public float runSpeed = 1.0f;															// run speed
	public float jumpHeight = 3.0f;															// jump height
	public float hp = 4.0f;																	// HP
	public float range = .5f;																// range vision
	/// <summary>
	/// Stored as a float, so every owner and action comparison relies on exact whole values.
	/// </summary>
	public float owner;																		// -1 = lloyd | -2 = lura | 0 = lloyd | 1 = lura | 2 = enemy

	public double LeftSwitchPoint;															// switch point on left
	public double RightSwitchPoint;															// switch point on right

	public GameObject Lloyd;
	public GameObject Lura;
	public GameObject Attack;

	Rigidbody2D rb2d;
	Collider2D coll;
	SpriteRenderer sprite;
	Animator anim;

	LloydController lloydScript;
	LuraController luraScript;

	/// <summary>
	/// Called by an animation event; a finished die animation removes the object, and a finished
	/// hurt animation with no hp left starts dying.
	/// </summary>
	public void AlertObserver(string message)												// once animation ends, set back to idle
	{
		if (message.Equals("AnimationEnd"))                                                 // if animation end event occurs
		{
			if (action != -2)                                                               // if it's not about to turn into a black hole
			{
				// While hp is above zero any finished clip returns to idle, including the punch.
				if (hp > 0)                                                                 // but the gorilla is still alive
				{
					action = 0;                                                             // sets back to run/idle
					anim.Play("GorillaIdle");                                               // play idle animation
				}
				else if (action == -1)														// if it's out of hp and in a hurt animation
				{
					action = -2;                                                            // turn into black hole
					anim.Play("GorillaDie");												// play die animation
				}
			}
			else                                                                            // if it is about to turn into a black hole                                                
			{
				DestroyGameObject();                                                        // remove/destroy gameobject
			}
		}
	}

	void DestroyGameObject()																// removes/destroys gameobject
	{
		Destroy(gameObject);
	}

	void Start()
	{
		rb2d = GetComponent<Rigidbody2D>();
		sprite = GetComponent<SpriteRenderer>();
		anim = GetComponent<Animator>();
		coll = GetComponent<Collider2D>();
		sprite.flipX = false;

		// Either character may be missing from the scene; the null checks below keep later lookups
		// from failing.
		Lloyd = GameObject.FindWithTag("Lloyd");
		Lura = GameObject.FindWithTag("Lura");
		// These prevent NullReference errors in the events where one character isn't spawned.
		if (Lloyd)
		{
			lloydScript = Lloyd.GetComponent<LloydController>();
		}
		if (Lura)
		{
			luraScript = Lura.GetComponent<LuraController>();
		}
	}

	void Update()
	{
		//BUG FIX
		if (action == -1 && owner > -1)													// if the cyber gorilla is playable and is in the "hurt" mode
		{
			//KNOCK BACK
			if (sprite.flipX == true)                                                         // moves right
			{
				transform.position += Vector3.right * Time.deltaTime * (runSpeed * 1.25f); 
			}
			if (sprite.flipX == false)                                                     // moves left
			{
				transform.position += Vector3.left * Time.deltaTime * (runSpeed * 1.25f); 		
			}
		}
		//ALLIES CONTROLLER
		if (Lloyd)																		// Checks if Lloyd is spawned
		{
			LloydController lloydControl = Lloyd.GetComponent<LloydController>();		// Declaring/subbing for Lloyd's bool
			if (lloydControl.action == 5)												// knockback provides invincibility
			{
				Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>());
			}
			else
			{
				Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>(), false);
			}
			// Chasing only happens under owner 2 with action 0, and only inside a square of side 2
			// × range (1 unit at the default 0.5).
			if (lloydControl.owner == 0 && owner == 2 && action == 0)					// if Lloyd is playable and this is the Gorilla's unique action status
			{
				//TARGETTING COLLISION RANGE
				if (Lloyd.transform.position.x < transform.position.x + range
				 && Lloyd.transform.position.x > transform.position.x - range
				 && Lloyd.transform.position.y > transform.position.y - range
				 && Lloyd.transform.position.y < transform.position.y + range)
				{
					//FACING LLOYD
					if (Lloyd.transform.position.x > transform.position.x - .2)             // if Lloyd is to the right of the Gorilla
					{
						sprite.flipX = false;                                               // face right
					}
					if (Lloyd.transform.position.x < transform.position.x - .2)            // if Lloyd is to the left of the Gorilla
					{
						sprite.flipX = true;                                               // face left
					}

					//WALK TOWARDS LLOYD
					anim.Play("GorillaWalk");                                               // play walk animation 

					if (sprite.flipX == false)                                              // moves right
					{
						transform.position += Vector3.right * Time.deltaTime * runSpeed; 
					}
					if (sprite.flipX == true)                                              // moves left
					{
						transform.position += Vector3.left * Time.deltaTime * runSpeed; 		
					}
				}
				else if (owner == 2 && action == 0 && lloydControl.action == 0)			// normal "Idle" animation
				{
					anim.Play("GorillaIdle");											// play idle animation
				}
				else if (owner == 2 && action == 0)										// normal "Idle" animation
				{
					anim.Play("GorillaIdle");											// play idle animation
				}
			}
		}
		
		if (Lura)                                                                       // Checks if Lura is spawned
		{
			LuraController luraControl = Lura.GetComponent<LuraController>();			// Declaring/subbing for Lura's script
			if (luraControl.action == 3)												// knockback provides invincibility
			{
				Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>());
			}
			else
			{
				Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
										  GetComponent<Collider2D>(), false);
			}
			// Runs after Lloyd's block, so with both in range the gorilla can move twice in one
			// frame.
			if (luraControl.owner == 0 && owner == 2 && action == 0)					// if Lura is playable and this is the Gorilla's unique action status
			{
				//TARGETTING COLLISION RANGE
				if (Lura.transform.position.x < transform.position.x + range &&
					Lura.transform.position.x > transform.position.x - range &&
					Lura.transform.position.y > transform.position.y - range &&
					Lura.transform.position.y < transform.position.y + range)
				{
					//FACING LURA
					if (Lura.transform.position.x > transform.position.x - .2)          // if Lura is to the right of the Gorilla
					{
						sprite.flipX = false;                                            // face right
					}
					if (Lura.transform.position.x < transform.position.x - .2)         // if Lura is to the left of the Gorilla
					{
						sprite.flipX = true;                                            // face left
					}

					//WALK TOWARDS LURA
					anim.Play("GorillaWalk");                                           // play walk animation 

					if (sprite.flipX == false)                                         // moves right
					{
						transform.position += Vector3.right * Time.deltaTime * runSpeed; 
					}
					if (sprite.flipX == true)                                         // moves left
					{
						transform.position += Vector3.left * Time.deltaTime * runSpeed; 		
					}
				}
				else if (owner == 2 && action == 0 && luraControl.action == 0)		// normal "Idle" animation
				{
					anim.Play("GorillaIdle");											// play idle animation
				}
				else if (owner == 2 && action == 0)                                 // normal "Idle" animation
				{
					anim.Play("GorillaIdle");                                       // play idle animation
				}
			}
		}
		
		//A.I. COMMAND - Triggered by using action
		if (owner == 1 && action == 0)                                              // if Cyberlandia is the playable, the gorilla's unique action status 
		{
			//TWERKING BACK-N-FORTH
			if (transform.position.x < LeftSwitchPoint)								// if the gorilla is at the left point,
			{
				sprite.flipX = false;												// flip the gorilla to face right
			}
			if (transform.position.x > RightSwitchPoint)							// if the gorilla is at the right point, 
			{
				sprite.flipX = true;												// flip the gorilla to face left
			}
			anim.Play("GorillaWalk");												// Play gorilla's walk animation

			if (sprite.flipX == false)                                         		// moves right
			{
				transform.position += Vector3.right * Time.deltaTime * runSpeed; 
			}
			if (sprite.flipX == true)                                         		// moves left
			{
				transform.position += Vector3.left * Time.deltaTime * runSpeed; 		
			}
		}

		//MENU COMMAND
		if (Input.GetButtonDown("Pause"))												// If pause menu is open
		{
			// Pause only toggles when at least one spawned character is not the enemy.
			if (((Lloyd && lloydScript.owner != 2) || 									// lloyd is spawned and isn't the enemy
				 (Lura && luraScript.owner != 2)))										// or lura is spawned and isn't the enemy
			{
				// Pause stores each owner as a negative value (0 to -1, 1 to -2, anything else to
				// -3), and unpause maps them back, sending -3 to 2.
				if (owner >= 0)                                                         // if the character is playable
				{
					if (owner == 0)                                                     // if lloyd was the playable character
					{
						owner = -1;                                                     // tell everyone they are about to become the shadow security
					}
					else if (owner == 1)                                              	// if Cyberlandia was the playable character
					{
						owner = -2;                                                     // tell everyone they are about to become the shadow civilians
					}
					else
					{
						owner = -3;                                                     // tell everyone they are about to become the shadow gorilla
					}
					anim.enabled = false;												// freeze animation
					coll.enabled = false;                                               // freeze collider
					rb2d.constraints = RigidbodyConstraints2D.FreezePosition;			// freeze rigidbody2D position
				}
				else                                                                    // if the character is a shadow counterpart
				{
					if (owner == -1)                                                    // if lloyd was the shadow security
					{
						owner = 0;                                                      // tell everyone they are about to become playable again
					}
					else if (owner == -2)                                            	// if Cyberlandia was the shadow civilian
					{
						owner = 1;                                                      // tell everyone they are about to become playable again
					}
					else
					{
						owner = 2;                                                      // tell everyone they are about to become the playable gorilla
					}
					anim.enabled = true;												// continue animation
					coll.enabled = true;                                                // continue collider
					rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;			// continue all rigidbody2D;
				}
			}
		}
	}

	//INTERACTONS
	public void OnCollisionStay2D(Collision2D other)
	{
		// ***Lloyd's Important Information*** //
		if (other.gameObject.CompareTag("Lloyd"))
		{
			// Re-finds Lloyd by tag so the reference is current even if it was missing at Start.
			Lloyd = GameObject.FindWithTag("Lloyd");

			LloydController lloydControl = Lloyd.GetComponent<LloydController>();		// reference Lloyd's event/attack bool
			Animator lloydAnim = Lloyd.GetComponent<Animator>();                        // reference Lloyd's animator
			Rigidbody2D lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();                  // reference Lloyd's RB2D

			//GORILLA DAMAGES LLOYD
			if (lloydControl.action == 0 && action == 0)                                // checks if Lloyd is in any other action than hurt
			{
				action = 1;																// action set to punch
				anim.Play("GorillaPunch");												// play punch animation
				lloydControl.action = -1;                                               // Lloyd action set to hurt (used for his knockback animation)
				lloydControl.hp--;												        // Lloyd loses 1 hp							
				lloydRB2D.velocity = new Vector3(0, lloydControl.jumpHeight / 2, 0);    // Lloyd's different height for impact
				lloydAnim.Play("LloydHurt");                           					// Lloyd plays his hurt animation
			}
			
			//LLOYD DAMAGES GORILLA
			if (lloydControl.action > 0 && action == 0)                                 // checks if Lloyd is performing an action
			{
				hp--;																	// will lose 1 hp
				action = -1;															// action set to hurt
				anim.Play("GorillaHurt");												// play hurt animation
			}
		}

		// ***Lura's Important Data*** //
		if (other.gameObject.CompareTag("Lura"))
		{
			Lura = GameObject.FindWithTag("Lura");

			LuraController luraControl = Lura.GetComponent<LuraController>();           // reference Lura's event/attack bool
			Animator luraAnim = Lura.GetComponent<Animator>();                          // reference Lura's animator
			Rigidbody2D luraRB2D = Lura.GetComponent<Rigidbody2D>();                    // reference Lura's RB2D

			//GORILLA DAMAGES LURA
			if (luraControl.action == 0 && action == 0)                                 // checks if Lura is in any other action than hurt
			{
				action = 1;																// action set to punch
				anim.Play("GorillaPunch");												// play punch animation
				luraControl.action = -1;                                                // Lura action set to hurt (used for his knockback animation)
				luraControl.hp--;                                                       // Lura loses 1 hp
				luraAnim.Play("LuraHurt");												// Lura plays his hurt animation
				luraRB2D.velocity = new Vector3(0, luraControl.jumpHeight / 2, 0);      // Lura's different height for impact
			}
			
			//LURA DAMAGES GORILLA
			if (luraControl.action == 2 && action == 0)                                 // checks if Lura is performing an action
			{
				hp--;																	// will lose 1 hp
				action = -1;															// action set to hurt
				anim.Play("GorillaHurt");												// play hurt animation
			}
		}

		//ASSIST-DAMAGES
		if (other.gameObject.CompareTag("AttackLv1"))                                   // checks if Lloyd or Lura is firing the Lv1 weak blast
		{
			//GORILLA DAMAGED (Triple Attack) (Must wait for attack cooldown)
			Attack = GameObject.FindWithTag("AttackLv1");												// reads attack object

			hp-=1;
			action = -1;															// action set to hurt
			anim.Play("GorillaHurt");												// play hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv2"))                                    // checks if Lloyd or Lura is firing the Lv2 weak blast
		{
			//GORILLA DAMAGED (Triple Attack) (Must wait for attack cooldown)
			Attack = GameObject.FindWithTag("AttackLv2");												// reads attack object

			hp-=2;
			action = -1;															// action set to hurt
			anim.Play("GorillaHurt");												// play hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv3"))                                   // checks if Lloyd or Lura is firing the Lv3 weak blast
		{
			//GORILLA DAMAGED (Triple Attack) (Must wait for attack cooldown)
			Attack = GameObject.FindWithTag("AttackLv3");												// reads attack object

			hp-=4;
			action = -1;															// action set to hurt
			anim.Play("GorillaHurt");												// play hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv4"))                                   // checks if Lloyd or Lura is firing the Lv4 weak blast
		{
			//GORILLA DIED (Critical Attack) (Must wait for attack cooldown)
			Attack = GameObject.FindWithTag("AttackLv4");												// reads attack object

			// Lv4 kills at once instead of subtracting, going straight to the die state.
			hp = 0;
			action = -2;															// action set to die
			anim.Play("GorillaDie");												// play die animation
		}
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.blue;
	}
}
