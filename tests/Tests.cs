/*
 * Runs the spotlight and waypoints scripts by calling their private Start and Update through
 * Example.Call, one frame per Update call. The constructor empties the static Collider.all before
 * each test, since xUnit builds a new instance per test and Example.Car and the tests add
 * colliders to that shared list.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	public Tests()
	{
		Collider.all.Clear();
	}

	[Fact]
	public void SpotlightClimbsThenFalls()
	{
		spotlight lamp = new spotlight();
		Example.Call(lamp, "Start");
		float top = 0;
		// Top ends as the intensity just before the Update that cleared check, which is the peak
		// of the climb.
		for (int i = 0; i < 50 && lamp.check; i++)
		{
			top = lamp.light.intensity;
			Example.Call(lamp, "Update");
		}
		Assert.InRange(top, 2.1f, 2.3f);
		for (int i = 0; i < 50 && !lamp.check; i++)
		{
			Example.Call(lamp, "Update");
		}
		Assert.True(lamp.check && lamp.light.intensity < .1f);
	}

	[Fact]
	public void CarFollowsRoute()
	{
		waypoints car = Example.Car(0, 2);
		Collider.all.Add(new Collider { transform = new Transform { position = new Vector3(0, 0, 2) } });
		Example.Call(car, "Update");
		Assert.Same(car.target[0], car.temp);
		Assert.True(car.transform.position.Z > 0 && car.transform.tag == "traffic");
		car.setsmooth();
		Example.Call(car, "Update");
		Assert.Same(car.target[1], car.temp);
		car.setsmooth();
		// With the four-point route, four setsmooth calls in total are expected to make the next
		// Update wrap waypoint back to 0.
		car.setsmooth();
		car.setsmooth();
		Example.Call(car, "Update");
		Assert.Equal(0, car.waypoint);
	}

	[Fact]
	public void CarWaitsForTraffic()
	{
		waypoints car = Example.Car(0, 2);
		Collider ahead = new Collider { transform = new Transform { position = new Vector3(0, 0, 2), tag = "Collider" } };
		Collider.all.Add(ahead);
		Example.Call(car, "Update");
		ahead.transform.tag = "traffic";
		Example.Call(car, "Update");
		Assert.Equal(Vector3.Zero, car.transform.position);
		// Removing the blocker from the shared list clears the ray, so the car should move again.
		Collider.all.Remove(ahead);
		Example.Call(car, "Update");
		Assert.NotEqual(Vector3.Zero, car.transform.position);
	}
}
