/*
 * Turns left clicks into story text or camera moves, and holds the static state that the other
 * scripts share.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Global : MonoBehaviour
{
	public Text storytextdrag;

	public static Text storytext;

	public static bool morestory;

	public static bool cameraMoving;

	public static int score;

	public Vector3 raystart;

	public string obj;

	public StoryClick storyClick;

	public virtual void Start()
	{
		storytext = storytextdrag;
		storytext.text = "Click to Begin";
	}

	public virtual void Update()
	{
		// Clicks are dropped while the camera flies.
		if (cameraMoving == false) {
			if (Input.GetMouseButtonDown (0)) {
				raystart = Input.mousePosition;
				ClickTrack ();
			}
		}
	}

	public virtual void ClickTrack()
	{
		// While a multi-line story is running, clicks skip the raycast and advance that story,
		// wherever they land.
		if (morestory == false) {
			Ray ray;
			ray = Camera.main.ScreenPointToRay (raystart);
			RaycastHit hit;
			hit = new RaycastHit ();
			// Only colliders within 100 units count; a miss or an untagged hit clears the text.
			if (Physics.Raycast (ray, out hit, 100f)) {
				obj = hit.collider.tag;
				if (obj == "Story") {
					storyClick = (StoryClick)(hit.collider.gameObject.GetComponent ("StoryClick"));
					storyClick.TellStory ();
				} else if (obj == "Move") {
					CameraMove cameraMove = (CameraMove)(hit.collider.gameObject.GetComponent ("CameraMove"));
					cameraMove.MoveCamera ();
				} else {
					obj = String.Empty;
					storytext.text = string.Empty;
				}
			} else {
				obj = String.Empty;
				storytext.text = string.Empty;
			}
		} else if (obj == "Story")
			storyClick.TellStory();	
	}
}
