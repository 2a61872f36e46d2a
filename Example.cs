// Plays the Unity engine's part: creates the objects, calls Start once and Update each frame.
using System;
using System.Reflection;
using UnityEngine;

public static class Example
{
	public static void Call(object script, string method)
	{
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
	}

	// A car on a route round a 10 by 10 square, with a collider in the scene.
	public static waypoints Car(float start, float speed)
	{
		waypoints car = new waypoints { target = new Transform[4], speed = speed };
		for (int i = 0; i < 4; i++)
		{
			car.target[i] = new Transform { position = new Vector3(i is 1 or 2 ? 10 : 0, 0, i < 2 ? 10 : 0) };
		}
		car.transform.position = new Vector3(0, 0, start);
		Collider.all.Add(new Collider { transform = car.transform });
		return car;
	}

	public static void Main()
	{
		MonoBehaviour[] scripts = { Car(4, 1), Car(0, 2), new spotlight() };
		foreach (MonoBehaviour script in scripts)
		{
			Call(script, "Start");
		}
		for (int frame = 1; frame <= 2000; frame++)
		{
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Update");
				if (script is waypoints car && Vector3.Distance(car.transform.position, car.temp.position) < .5f)
				{
					car.setsmooth();
				}
			}
			if (frame % 50 == 0)
			{
				Console.WriteLine($"{frame} {scripts[2].light.intensity:F2} {scripts[0].transform.position:F1} {scripts[1].transform.position:F1}");
			}
		}
	}
}
