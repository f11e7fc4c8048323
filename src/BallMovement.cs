/// <summary>
/// Drives a player ball from the input axes and the space key. Start scales the ball, drops it onto
/// the surface below, adds a Rigidbody if needed with mass scaled by radius, and resets jump state.
/// Each FixedUpdate tests for ground with a short downward ray and charges jump strength while
/// space is held. It launches the ball when space is released, then steers velocity relative to the
/// main camera and eases the spin to match.
/// </summary>
[System.Serializable]
public class BallMovement : UnityEngine.MonoBehaviour
{
	public float speed;
	public float radius;
	public int jumpForce;
	public float jumpTimer;
	public object localScaleY;
	public object jumpBool;
	public object cooldown;
	
	private UnityEngine.Vector3 velocity;
	private bool spaceHeld;
	
	public BallMovement()
	{
		speed = 5;
		radius = 5;
		jumpForce = 1;
		velocity = UnityEngine.Vector3.zero;
	}
	
		
	
	public virtual void Start()
	{
		transform.localScale = UnityEngine.Vector3.one * radius * 2;
		UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
		if (UnityEngine.Physics.Linecast(transform.position, transform.position - UnityEngine.Vector3.up * 500, out raycastHit))
		{
			// Places the ball's centre one radius above the hit point so its surface rests on the
			// ground; with no hit within 500 units it stays where it is.
			transform.position = raycastHit.point + UnityEngine.Vector3.up * radius;
		}
		if (!GetComponent<UnityEngine.Rigidbody>())
		{
			gameObject.AddComponent(typeof(UnityEngine.Rigidbody));
		}
		GetComponent<UnityEngine.Rigidbody>().mass = 100 * radius;
		cooldown = 1;
		localScaleY = transform.localScale.y;
		jumpBool = false;
		UnityEngine.Time.timeScale = 1;
	}
	
	
	
	
	
	public virtual void FixedUpdate()
	{
		UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
		// Ground counts only within 1.5 radii of the centre, which is 7.5 units at the default
		// radius of 5.
		bool onGround = UnityEngine.Physics.Raycast(transform.position, -UnityEngine.Vector3.up, out raycastHit, radius * 1.5f);
		UnityEngine.Vector3 direction = new UnityEngine.Vector3(UnityEngine.Input.GetAxis("Horizontal"), 0, UnityEngine.Input.GetAxis("Vertical"));
		if (!(direction.magnitude <= 1f))
		{
			direction.Normalize();
		}
		if (onGround && UnityEngine.Input.GetKey("space"))
		{
			if (jumpTimer == 0)
			{
				jumpTimer = UnityEngine.Time.time;
			}
			// Compares boxed values at run time; this is true once space has been held on the
			// ground for longer than cooldown seconds since the timer started.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", jumpTimer, Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, cooldown))))
			{
				jumpBool = true;
			}
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(jumpBool))
			{
				// Each elapsed cooldown adds one to the force and restarts the timer, so holding
				// space for about two seconds with cooldown 1 gives a jumpForce of 3.
				jumpForce++;
				jumpBool = false;
				jumpTimer = 0;
			}
		}
		if (onGround && spaceHeld && !UnityEngine.Input.GetKey("space"))
		{
			UnityEngine.Debug.Log(jumpForce);
			// Fires on the step where space is released; with radius 5 the mass is 500, so the
			// upward force is 250000 times jumpForce.
			GetComponent<UnityEngine.Rigidbody>().AddForce(UnityEngine.Vector3.up * GetComponent<UnityEngine.Rigidbody>().mass * 500 * jumpForce);
			jumpTimer = 0;
			jumpForce = 1;
		}
		spaceHeld = UnityEngine.Input.GetKey("space");
		if (!(direction.magnitude <= 0f))
		{
			// A rising ball steers as airborne, so a jump is not cancelled while the ray still reaches the ground.
			onGround &= !(GetComponent<UnityEngine.Rigidbody>().velocity.y > 0);
			float blend = !onGround ? 0.5f : 3f;
			direction = UnityEngine.Camera.main.transform.TransformDirection(direction) * speed * 2;
			if (!onGround)
			{
				direction.y = GetComponent<UnityEngine.Rigidbody>().velocity.y;
			}
			GetComponent<UnityEngine.Rigidbody>().velocity = UnityEngine.Vector3.Lerp(GetComponent<UnityEngine.Rigidbody>().velocity, direction, blend * UnityEngine.Time.deltaTime);
			if (onGround)
			{
				UnityEngine.Vector3 grounded = GetComponent<UnityEngine.Rigidbody>().velocity;
				grounded.y = 0;
				GetComponent<UnityEngine.Rigidbody>().velocity = grounded;
			}
			UnityEngine.Vector3 spin = new UnityEngine.Vector3(GetComponent<UnityEngine.Rigidbody>().velocity.z, 0, -GetComponent<UnityEngine.Rigidbody>().velocity.x) * (float)20;
			GetComponent<UnityEngine.Rigidbody>().angularVelocity = UnityEngine.Vector3.Lerp(GetComponent<UnityEngine.Rigidbody>().angularVelocity, spin, blend * UnityEngine.Time.deltaTime);
		}
	}
	
	public virtual void Main()
	{
	}
}
