/*
 * Builds a fixed scene of a camera, two story objects and a door, starts its components, then
 * drives it from the console. Each input line of two numbers becomes a click at that screen point,
 * and every line runs four quarter-second frames before the story text and camera position are
 * printed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the part of Unity's player: builds the scene, starts its scripts, runs frames and feeds clicks.
public static class Player
{
	static GameObject Place(string tag, float x, float y, float z)
	{
		var gameObject = new GameObject { tag = tag };
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	static void Call(string method)
	{
		// Loops over a copy, so components added while Start or Update runs don't break the loop;
		// components without a public method of that name are skipped.
		foreach (var component in GameObject.scene.ToArray())
			component.GetType().GetMethod(method)?.Invoke(component, null);
	}

	public static void Load()
	{
		GameObject.scene.Clear();
		// From (0, 1, -10), looking along +z, the stub's projection puts the note near screen
		// point 237 240, the lamp near 403 240 and the door at 320 240.
		Place("MainCamera", 0, 1, -10).AddComponent<Camera>();
		var global = Place("Untagged", 0, 0, 0);
		global.AddComponent<Global>().storytextdrag = global.AddComponent<Text>();
		var note = Place("Story", -2, 1, 0);
		note.AddComponent<Collider>();
		note.AddComponent<StoryClick>().texting = new[] { "A note on the desk.", "It says: the key is under the lamp." };
		var lamp = Place("Story", 2, 1, 0);
		lamp.AddComponent<Collider>();
		lamp.AddComponent<StoryClick>().texting = new[] { "A key under the lamp." };
		var door = Place("Move", 0, 1, 5);
		door.AddComponent<Collider>();
		var move = door.AddComponent<CameraMove>();
		move.minscore = 2;
		move.posB = Place("Untagged", 0, 3, -5).transform;
		move.posC = Place("Untagged", 0, 3, 5).transform;
		move.newLocation = Place("Untagged", 0, 1, 8);
		move.newLocation.transform.rotation = Quaternion.CreateFromYawPitchRoll(MathF.PI / 2, 0, 0);
		Call("Start");
	}

	public static void Frame()
	{
		Time.deltaTime = 0.25f;
		Call("Update");
		// Time advances only after Update, and the click is then dropped, so each click is seen in
		// one frame only.
		Time.time += Time.deltaTime;
		Input.mouseDown = false;
	}

	public static void Main()
	{
		Load();
		Console.WriteLine(Global.storytext.text);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var point = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (point.Length == 2)
			{
				Input.mousePosition = new Vector3(float.Parse(point[0]), float.Parse(point[1]), 0);
				Input.mouseDown = true;
			}
			for (int frame = 0; frame < 4; frame++)
				Frame();
			Console.WriteLine($"{Global.storytext.text} | camera {(System.Numerics.Vector3)Camera.main.transform.position}");
		}
	}
}
