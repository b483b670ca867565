/*
 * Drives the example's scene through Player with scripted clicks and checks the story text, the
 * score and the camera's flight. The constructor resets Global's static state and reloads the
 * scene before each test, because statics outlive a test; Click's mouse press lasts only its first
 * frame, since Player.Frame clears it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using N = System.Numerics;

// Plays the example's scene; its screen points are in the README.
public class Tests
{
	static string Text => Global.storytext.text;

	public Tests()
	{
		Global.score = 0;
		Global.morestory = Global.cameraMoving = false;
		Player.Load();
	}

	static void Click(float x, float y, int frames = 1)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseDown = true;
		for (int i = 0; i < frames; i++)
			Player.Frame();
	}

	[Fact]
	public void StartShowsClickToBegin() => Assert.Equal("Click to Begin", Text);

	[Fact]
	public void StoryRunsToItsLastPartAndScoresEachObjectOnce()
	{
		var stories = GameObject.scene.OfType<StoryClick>().ToArray();
		Click(237, 240);
		Assert.Equal(stories[0].texting[0], Text);
		// The point 320 400 hits nothing, yet the note's next part shows; the asserts show that
		// any click, even one on the lamp, advances an open story.
		Click(320, 400);
		Assert.Equal(stories[0].texting[1], Text);
		Click(237, 240);
		Assert.Equal(stories[0].texting[0], Text);
		Click(403, 240);
		Assert.Equal(stories[0].texting[1], Text);
		Assert.Equal(1, Global.score);
		Click(403, 240);
		Assert.Equal(stories[1].texting[0], Text);
		Assert.Equal(2, Global.score);
	}

	[Fact]
	public void MoveNeedsTheScoreThenFliesAlongTheCurve()
	{
		var camera = Camera.main.transform;
		var move = GameObject.scene.OfType<CameraMove>().Single();
		N.Vector3 a = camera.position, b = move.posB.position, c = move.posC.position, d = move.newLocation.transform.position;
		Click(320, 240);
		Assert.Equal("You need to look harder.", Text);
		Assert.Equal(a, camera.position);
		Click(237, 240);
		Click(320, 400);
		Click(403, 240);
		Click(320, 240);
		Assert.Equal("", Text);
		Click(237, 240, 4);
		Assert.Equal("", Text);
		// At t = 0.5 a cubic Bézier through a, b, c and d weighs them 0.125, 0.375, 0.375 and
		// 0.125, so the camera is at the curve's middle.
		Assert.Equal(0.125f * a + 0.375f * b + 0.375f * c + 0.125f * d, camera.position);
		Click(237, 240, 4);
		Assert.Equal(move.newLocation.transform.position, camera.position);
		Assert.Equal(move.newLocation.transform.rotation, camera.rotation);
		Assert.False(Global.cameraMoving);
	}

	[Fact]
	public void MissOnNothingOrAnUntaggedObjectClearsTheText()
	{
		// The ray through 320 198 drops about one unit over its ten-unit run, so it meets this
		// untagged sphere at the origin.
		new GameObject().AddComponent<Collider>();
		Click(320, 198);
		Assert.Equal("", Text);
		Click(403, 240);
		Click(320, 400);
		Assert.Equal("", Text);
	}
}
