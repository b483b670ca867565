using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class StoryClick : MonoBehaviour
{
	public bool firstTime;

	public bool storyStart;

	public string[] texting;

	public int nextText;

	public virtual void Start()
	{
		if ((Extensions.get_length(texting) > 1))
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
		Global.storytext.text = (String.Empty + texting [nextText]);
		if (storyStart) {
			nextText = nextText + 1;
			if (nextText == Extensions.get_length(texting)) {
				Global.morestory = false;
				nextText = 0;
			}
		}
	}
}
