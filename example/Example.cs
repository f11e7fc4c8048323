// The host's part that Unity plays: makes the scene, calls Start, then FixedUpdate and a physics step at a fixed rate.
using UnityEngine;

public static class Example
{
	public static BallMovement ball;
	public static BallGoalMovement goal;

	public static void Scene()
	{
		// Rigidbody constructors add themselves to this static list, so clearing it first stops
		// bodies from an earlier Scene call, such as a previous test's, from staying in the
		// simulation.
		Physics.bodies.Clear();
		Camera.main = (Camera)Make(Vector3.zero, typeof(Camera));
		ball = (BallMovement)Make(new Vector3(0, 20, 0), typeof(BallMovement));
		// The goal gets its Rigidbody first and then BallGoalMovement on the same GameObject, so
		// GetComponent<Rigidbody> on either component finds that body.
		goal = (BallGoalMovement)Make(new Vector3(20, 5, 0), typeof(Rigidbody)).gameObject.AddComponent(typeof(BallGoalMovement));
		ball.Start();
		goal.Start();
	}

	static Component Make(Vector3 position, System.Type type)
	{
		var gameObject = new GameObject();
		gameObject.transform.position = position;
		return gameObject.AddComponent(type);
	}

	public static void Run(float seconds, float horizontal, float vertical, bool space)
	{
		Input.axes["Horizontal"] = horizontal;
		Input.axes["Vertical"] = vertical;
		// Space is removed and re-added on each call, so it counts as held only during a Run that
		// asks for it.
		Input.held.Remove("space");
		if (space)
		{
			Input.held.Add("space");
		}
		// Rounding gives whole fixed steps: 0.04 s is 2 steps and 2.5 s is 125. Each step runs
		// both FixedUpdates before the physics step, then advances Time.time.
		for (var steps = System.Math.Round(seconds / Time.deltaTime); steps > 0; steps--)
		{
			ball.FixedUpdate();
			goal.FixedUpdate();
			Physics.Simulate(Time.deltaTime);
			Time.time += Time.deltaTime;
		}
	}

	public static void Main()
	{
		Scene();
		for (string line; (line = System.Console.ReadLine()) != null;)
		{
			var words = line.Split(' ');
			// Each line reads as seconds, horizontal, vertical; any fourth word holds space. For
			// example, "2 1 0" steers right for 2 s.
			Run(float.Parse(words[0]), float.Parse(words[1]), float.Parse(words[2]), words.Length > 3);
			System.Console.WriteLine($"ball {ball.transform.position} goal {goal.transform.position} spin {goal.GetComponent<Rigidbody>().angularVelocity}");
		}
	}
}
