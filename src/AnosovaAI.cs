using UnityEngine;

/// <summary>
/// Boss that jumps toward the playable character, stops within 0.3 units to fire up to four shots,
/// and clears the level when its hp runs out.
/// </summary>
public class AnosovaAI : MonoBehaviour
{
	public int action;																	// -2 = die | -1 = hurt | 0 = idle/run | 1 = shoot
	/// <summary>
	/// Counted in frames, not seconds, so the wait depends on frame rate.
	/// </summary>
	public int timer = 30;																// timer
	public int shotLimit = 4;                                                           // shot limit
	public int hp = 20;
	public bool ready;
	public bool isGrounded;

	public EnemyShot shot;
	public GameObject Lloyd;
	public GameObject Lura;

	Rigidbody2D rb2d;
	Collider2D coll;
	SpriteRenderer sprite;
	AudioSource shotSFX;
	Animator anim;
	
	void Start()
	{
		coll = GetComponent<Collider2D>();
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
		sprite = GetComponent<SpriteRenderer>();
		shotSFX = GetComponent<AudioSource>();
	}

	/// <summary>
	/// Called by an animation event at the end of a clip; order matters, because setting action to
	/// -2 in the first block lets the -2 block run in the same call.
	/// </summary>
	void AnimationEnd()
	{
		if (action == -1)                                                       			// is in "Hurt" animation
		{
			if (hp > 0)                                                        				// if hp isn't zero
			{
				action = 0;                                                    				// set action to Idle/Run
				shotLimit = 4;                                                     			// reset shot limit
				timer = 30;                                                    				// reset timer
			}
			else
			{
				anim.Play("AnosovaDie");												// play "Die" animation
				action = -2;                                                   				// action set to die
			}
		}
		if (action == -2)
		{
			// Story progress and the clear flag are set before the fade starts, so the next scene
			// reads the updated values.
			GameVariables.scene = 4;														// set story line
			GameVariables.AmusementParkCleared = true;										// set level clear flag
			Initiate.Fade("LevelClearScreen", Color.black, 2.0f);							// scene swap
		}
		if (action == 1)                                                       				// if it's in "Shoot" action
		{
			action = 0;                                                        				// reset to Idle/Run
			shotLimit = 4;                                                     				// reset shot limit
			timer = 30;                                                        				// set timer
		}
	}

	void Update()
	{
		// Toggles the pause freeze; ready is false until the first unpause, so the boss does not
		// act until Pause has been pressed once.
		if (Input.GetButtonDown("Pause"))
		{
			if (ready && anim.enabled == true)
			{
				ready = false;
				anim.enabled = false;
				coll.enabled = false;
				// FreezePosition replaces FreezeRotation rather than adding to it, and the unpause
				// branch puts FreezeRotation back.
				rb2d.constraints = RigidbodyConstraints2D.FreezePosition;
			}
			else if (anim.enabled == false)
			{
				ready = true;
				anim.enabled = true;
				coll.enabled = true;
				rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
			}
		}

		//Ignore Collisions from Ally & Enemy Characters
		LloydController lloydControl = Lloyd.GetComponent<LloydController>();
		LuraController luraControl = Lura.GetComponent<LuraController>();

		// Lloyd passes through the boss while in knockback (action 5), when his hp is zero or
		// below, or when his owner is 2.
		if (lloydControl.action == 5 || lloydControl.hp <= 0 || lloydControl.owner == 2)
		{
			Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
									  GetComponent<Collider2D>());
		}
		else
		{
			Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(),
									  GetComponent<Collider2D>(), false);
		}
		if (luraControl.action == 3 || luraControl.hp <= 0)
		{
			Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
									  GetComponent<Collider2D>());
		}
		else
		{
			Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),
									  GetComponent<Collider2D>(), false);
		}

		//ACTION ANIMATIONS
		if (action == 0 && !isGrounded)
		{
			// Above 1 upward speed counts as rising; slow upward movement plays the fall
			// animation.
			if (rb2d.velocity.y > 1)
			{
				anim.Play("AnosovaJump");
			}
			else
			{
				anim.Play("AnosovaFall");
			}
		}
		if (action == 0 && isGrounded)
		{
			anim.Play("AnosovaIdle");
			//TIMER COUNT-DOWN
			if (ready && timer > 0)                                                 	// if ready and the timer is still running
			{
				timer--;                                                                 	// decrease the timer
			}
			else if (ready && isGrounded)                                               	// if timer is zero and on the ground
			{
				//TARGETTING
				if (lloydControl.owner == 0)                                         		// if Lloyd is playable
				{
					//WALK AT LLOYD
					if (Lloyd.transform.position.x < transform.position.x - .3f)  		// if Lloyd is left
					{
						// Jumps two units sideways and 3.5 up, then waits another 30 frames before
						// the next decision.
						rb2d.velocity = new Vector3(-2.0f, 3.5f, 0);            			// jumps at Lloyd's last left position
						sprite.flipX = true;                                       		// flips the sprite to face left
						timer = 30;                                                		// resumes takes timer
					}
					else if (Lloyd.transform.position.x > transform.position.x + .3f)		// if Lloyd is right
					{
						rb2d.velocity = new Vector3(2.0f, 3.5f, 0);             			// jumps at Lloyd's last right position
						sprite.flipX = false;                                       	// flips the sprite to face right
						timer = 30;                                               		// resumes takes timer
					}
					//STOP AND SHOOT AT LLOYD
					else
					{
						// Within 0.3 units on x the boss stops and shoots; the 10-frame timer
						// gives the animation time before the first shot.
						action = 1;                                                 	// makes the action SHOOT
						anim.Play("AnosovaShoot");                                  	// plays the shoot animation
						timer = 10;                                                 	// resets the timer (for during the shoot animation)
					}
				}
				// Checked after Lloyd, so if both report owner 0, Lura's branch can override the
				// jump or shot chosen for Lloyd.
				if (luraControl.owner == 0)                                         		// if Lura is playable
				{
					//WALK AT LURA
					if (Lura.transform.position.x < transform.position.x - .3f)  	// if Lura is left
					{
						rb2d.velocity = new Vector3(-2.0f, 3.5f, 0);            	// jumps at Lura's last left position
						sprite.flipX = true;                                       	// flips the sprite to face left
						timer = 30;                                                	// resumes takes timer
					}
					else if (Lura.transform.position.x > transform.position.x + .3f)	// if Lura is right
					{
						rb2d.velocity = new Vector3(2.0f, 3.5f, 0);             	// jumps at Lura's last right position
						sprite.flipX = false;                                       // flips the sprite to face right
						timer = 30;                                               	// resumes takes timer
					}
					//STOP AND SHOOT 
					else
					{
						action = 1;                                                 // makes the action SHOOT
						anim.Play("AnosovaShoot");                                  // plays the shoot animation
						timer = 10;                                                 // resets the timer (for during the shoot animation)
					}
				}
			}
		}
		if (action == 1 && ready)                                              		 	// if it's time to shoot and not paused
		{
			if (timer > 0)                                                          	// if it's still in middle of timer
			{
				timer--;                                                                // decreases the timer
			}
			else                                                                    	// if the time has exceeded the time for the animation
			{
				// After the 10-frame wait, one shot spawns every frame until shotLimit reaches
				// zero, so all four leave in consecutive frames.
				if (shotLimit > 0)                                                  	// if the shot limit hasn't been exceeded
				{
					if (sprite.flipX == false)                                      	// if facing right
					{
						// Spawns 0.25 units ahead of the boss on the side it faces.
						Instantiate(shot, new Vector3(transform.position.x + .25f,	// spawns a shot
													  transform.position.y, 0), 
													  transform.rotation);
					}
					else                                                            	// if facing left
					{
						Instantiate(shot, new Vector3(transform.position.x - .25f, 	// spawns a shot
													  transform.position.y, 0), 
													  transform.rotation);
					}
					shotLimit--;                                                    	// decreases the shot limit
					shotSFX.Play();                                         	// plays the weak blast sound effect                                       
				}
			}
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		//GROUND CHECK
		if (other.gameObject.CompareTag("Ground"))
		{
			isGrounded = true;
			// A timer under 15 on landing means it was already counting down, so the boss acts at
			// once.
			if (timer < 15)
			{
				timer = 0;                                                              	// if Anosova jumps off a platform, reset the timer
			}
		}

		//ATTACK-DAMAGE
		if (other.gameObject.CompareTag("AttackLv1"))
		{
			action = -1;																			// action set to Hurt
			// The check only skips damage at zero or less; hp can still drop below zero from 2 or
			// 4 damage.
			if (hp > 0)
			{
				hp--;																				// damage set to Lv1
			}
			rb2d.velocity = new Vector3(0, 1.5f, 0);                                                // bounce Anosova back
			anim.Play("AnosovaHurt");                                                               // plays Hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv2"))
		{
			action = -1;																			// action set to Hurt
			if (hp > 0)
			{
				hp -= 2;																			// damage set to Lv2
			}
			rb2d.velocity = new Vector3(0, 1.5f, 0);                                                // bounce Anosova back
			anim.Play("AnosovaHurt");                                                               // plays Hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv3"))
		{
			action = -1;																			// action set to Hurt
			if (hp > 0)
			{
				hp -= 4;																			// damage set to Lv3
			}
			rb2d.velocity = new Vector3(0, 1.5f, 0);                                                // bounce Anosova back
			anim.Play("AnosovaHurt");                                                               // plays Hurt animation
		}
		if (other.gameObject.CompareTag("AttackLv4"))
		{
			action = -1;																			// action set to Hurt
			if (hp > 0)
			{
				// Lv4 deals the same 4 damage as Lv3.
				hp -= 4;																			// damage set to Lv4
			}
			rb2d.velocity = new Vector3(0, 1.5f, 0);                                                // bounce Anosova back
			anim.Play("AnosovaHurt");                                                               // plays Hurt animation
		}
	}

	/// <summary>
	/// Landing on a character from above bounces the boss up and costs that character one hp, only
	/// when the character's action is 0.
	/// </summary>
	void OnCollisionStay2D(Collision2D other)
	{
		//ALLY & ENEMY ACTING
		if (other.gameObject.CompareTag("Lloyd") && action == 0)       								// checks if Ally & Enemy are playable
		{
			LloydController lloydControl = Lloyd.GetComponent<LloydController>();                	// references Ally-playable bool
			if (rb2d.velocity.y < 0 && this.transform.position.y > Lloyd.transform.position.y)   	// checks if Ally is under a jumping boss
			{
				rb2d.velocity = new Vector3(rb2d.velocity.x, 2, 0);                                  	// pops the boss up into the air
				if (lloydControl.action == 0)															// if the Ally can get hurt
				{
					Animator lloydAnim = Lloyd.GetComponent<Animator>();
					lloydControl.action = -1;                                                        	// Ally becomes invincible
					if (lloydControl.hp > 0)
					{
						lloydControl.hp--;															// deducts one hp
					}
					lloydAnim.Play("LloydHurt");                                           			// plays hurt animation
				}
			}
			// Lloyd's special action (action above 0) hurts the boss on contact; Lura has no such
			// branch here.
			if (lloydControl.action > 0)                                                            // if Ally is perfroming a special action
			{
				action = -1;																		// action set to Hurt
				if (hp > 0)
				{
					hp--;																			// damages Anosova
				}
				rb2d.velocity = new Vector3(0, 1.5f, 0);                                            // bounce back
				anim.Play("AnosovaHurt");															// plays Hurt animation
			}
		}

		if (other.gameObject.CompareTag("Lura") && action == 0)  									// checks if Ally & Enemy are playable
		{
			LuraController luraControl = Lura.GetComponent<LuraController>();						// references Lura bool
			if (rb2d.velocity.y < 0 && this.transform.position.y > Lura.transform.position.y)    // checks if Lura is under a jumping boss
			{
				rb2d.velocity = new Vector3(rb2d.velocity.x, 2, 0);                                  	// pops the boss up into the air
				if (luraControl.action == 0)															// if the Ally can get hurt
				{
					Animator luraAnim = Lura.GetComponent<Animator>();
					luraControl.action = -1;                                                        	// Ally becomes invincible
					if (luraControl.hp > 0)
					{
						luraControl.hp--;															// deducts one hp
					}
					luraAnim.Play("LuraHurt");                                                         	// plays hurt animation
				}
			}
		}
	}

	void OnCollisionExit2D(Collision2D other)
	{
		if (other.gameObject.CompareTag("Ground"))
		{
			isGrounded = false;
		}
	}
}
