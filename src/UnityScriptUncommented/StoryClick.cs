/*
 * Shows an object's lines one per click and counts the object toward Global.score on its first
 * click.
 */
using System;
using UnityEngine;

[Serializable]
public class StoryClick : MonoBehaviour
{
	public bool firstTime;

	public bool storyStart;

	public string[] texting;

	public int nextText;

	public virtual void Start()
	{
		// Only stories with several lines lock clicks through Global.morestory.
		if (texting.Length > 1)
			storyStart = true;
	}

	public virtual void Update()
	{
	}

	public virtual void TellStory()
	{
		if (firstTime == false) {
			Global.score = Global.score + 1;
			firstTime = true;
			Debug.Log (Global.score);
		}
		if (storyStart)
			Global.morestory = storyStart;
		Global.storytext.text = texting [nextText];
		if (storyStart) {
			nextText = nextText + 1;
			// After the last line the lock is released and the index wraps to 0.
			if (nextText == texting.Length) {
				Global.morestory = false;
				nextText = 0;
			}
		}
	}
}
