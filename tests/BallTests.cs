/*
 * Drives the scene through Example and checks the scripts' results under the stub physics: the
 * sizes and mass after Start, steering on the ground and in the air, the goal ball rolling when
 * pushed, and jump charging from held space. Each test calls Scene first, because the objects,
 * bodies and input live in static fields shared between tests.
 */
using UnityEngine;
using Xunit;

public class BallTests
{
	[Fact]
	public void StartSizesAndDropsTheBallAndGivesItARigidbody()
	{
		Example.Scene();
		Assert.Equal("(0.00, 5.00, 0.00)", Example.ball.transform.position.ToString());
		Assert.Equal(10, Example.ball.transform.localScale.y);
		Assert.Equal(500, Example.ball.GetComponent<Rigidbody>().mass);
		Assert.Equal(10, Example.goal.transform.localScale.x);
	}

	[Theory]
	[InlineData(6, 3, false)]
	[InlineData(50, 0.5f, true)]
	public void SteersFasterOnTheGroundAndKeepsVerticalSpeedInTheAir(float height, float blend, bool keepsVerticalSpeed)
	{
		Example.Scene();
		Example.ball.transform.position = new Vector3(0, height, 0);
		Example.Run(0.04f, 1, 0, false);
		// The expected speed blends toward 10 by a fraction t each step. On the ground, t = 3 ×
		// 0.02 = 0.06, so the x speed goes from 0.6 to 0.6 + 9.4 × 0.06 = 1.164. The spin blends
		// in the same way toward −20 times that speed.
		float t = blend * Time.deltaTime, first = 10 * t, second = first + (10 - first) * t, spin = -20 * first * t;
		var body = Example.ball.GetComponent<Rigidbody>();
		Assert.Equal(second, body.velocity.x, 4);
		// In the air, two steps of gravity add up to 2 × −0.1962. From height 6, only one step's
		// worth is expected.
		Assert.Equal(-9.81f * Time.deltaTime * (keepsVerticalSpeed ? 2 : 1), body.velocity.y, 4);
		Assert.Equal(spin + (-20 * second - spin) * t, body.angularVelocity.z, 4);
		Assert.Equal(0, body.angularVelocity.x);
	}

	[Fact]
	public void GoalBallPushedByThePlayerRollsAcrossItsTravel()
	{
		Example.Scene();
		Example.Run(2, 1, 0, false);
		var body = Example.goal.GetComponent<Rigidbody>();
		// Over 100 steps, the ball steered right must push the goal from x 20 past x 30.
		Assert.True(Example.goal.transform.position.x > 30);
		Assert.True(body.angularVelocity.z < -100);
		Assert.Equal(0, body.angularVelocity.x);
	}

	[Fact]
	public void HeldSpaceChargesTheJumpAndEachLaterTapStartsAtOneAndRisesWhileSteering()
	{
		Example.Scene();
		var body = Example.ball.GetComponent<Rigidbody>();
		foreach (var (seconds, horizontal, jumpForce) in new[] { (2.5f, 0, 3), (0.1f, 1, 1) })
		{
			Example.Run(seconds, 0, 0, true);
			Example.Run(0.02f, horizontal, 0, false);
			// The first release, after 2.5 s held, expects force 3: (1500 − 9.81) × 0.02 ≈ 29.80.
			// The later 0.1 s tap expects force 1.
			Assert.Equal((500 * jumpForce - 9.81f) * Time.deltaTime, body.velocity.y, 3);
			Example.Run(0.4f, horizontal, 0, false);
			Assert.True(Example.ball.transform.position.y > 7.5f);
			Example.Run(8, 0, 0, false);
		}
	}
}
