/// <summary>
/// Spins a sphere to match its own horizontal travel: Start sets its diameter to twice radius, and
/// each physics step eases the Rigidbody's angular velocity toward a rolling spin.
/// </summary>
[System.Serializable]
public class BallGoalMovement : UnityEngine.MonoBehaviour
{
	public float radius;
	public BallGoalMovement() => radius = 5f;
	
		
	
	public virtual void Start() => transform.localScale = UnityEngine.Vector3.one * radius * 2;
	
	
	
	
	
	
	public virtual void FixedUpdate()
	{
		UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
		// The spin follows quickly within 1.5 radii of ground below and slowly otherwise.
		float blend = !UnityEngine.Physics.Raycast(transform.position, -UnityEngine.Vector3.up, out raycastHit, radius * 1.5f) ? 0.5f : 3f;
		UnityEngine.Vector3 spin = new UnityEngine.Vector3(GetComponent<UnityEngine.Rigidbody>().velocity.z, 0, -GetComponent<UnityEngine.Rigidbody>().velocity.x) * (float)20;
		GetComponent<UnityEngine.Rigidbody>().angularVelocity = UnityEngine.Vector3.Lerp(GetComponent<UnityEngine.Rigidbody>().angularVelocity, spin, blend * UnityEngine.Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
}
