using UnityEngine;

/// <summary>
/// Drifts sideways while Lloyd's owner is zero or more, and changes its vertical angle when it
/// reaches each x in angleChangePoints in turn.
/// </summary>
public class PosesseeAI : MonoBehaviour
{
	public double[] angleChangePoints = new double[6];
	public double[] flipPoints = new double[6];
	public int[] newAngles = new int[6];
	public int anglePointCount;
	public int flipPointCount;
	public int angle;
	public Vector3 escapeCoord;
	public EnemyShot shot;
	public GameObject player;

	LloydController lloydScript;
	SpriteRenderer sprite;

	// Use this for initialization
	void Start()
	{
		player = GameObject.Find("Lloyd");
		sprite = GetComponent<SpriteRenderer>();
		lloydScript = player.GetComponent<LloydController>();
	}

	// Update is called once per frame
	void Update()
	{
		// Negative owner values mean the pause state, so the drift stops while paused.
		if (lloydScript.owner >= 0)
		{
			if (angle != 2 && angle != -2) 														// -2 equals down
			{
				if (!sprite.flipX)
				{
					// Horizontal speed is one unit per second; facing decides the direction.
					transform.position += Vector3.right * Time.deltaTime * 1f; 					// right
				}
				else
				{
					transform.position += Vector3.left * Time.deltaTime * 1f; 					// left
				}
			}
			// Angles 1 and 2 both rise at the same one unit per second, and -1 and -2 both sink,
			// so the sign alone sets the vertical direction.
			if ((angle == 1 || angle == 2))														// 1 equals up, 2 equals higher up
			{
				transform.position += Vector3.up * Time.deltaTime * 1f;							// up
			}
			if ((angle == -1 || angle == -2))													// -2 equals down, -1 equals lower down
			{
				transform.position += Vector3.down * Time.deltaTime * 1f;						// down
			}
			newAngle();
		}
	}

	void newAngle()																				// checks to find if in new zone. Changes angle if so
	{
		// The zone is 0.2 units wide around the point; at one unit per second it is crossed in
		// about 0.2 seconds, so a very long frame can skip a point and stall every later change.
		if (transform.position.x > angleChangePoints[anglePointCount] - 0.1f && transform.position.x < angleChangePoints[anglePointCount] + 0.1f) // makes it so that there's a "new zone"
		{
			angle = newAngles[anglePointCount];
			// Moves on to the next point; anglePointCount must stay below the array length of 6 or
			// the next lookup is out of range.
			anglePointCount++;
		}
	}
}
