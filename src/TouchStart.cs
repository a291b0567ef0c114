/*
 * Turns touches on this object into press and release posts to InputSys under its index, and swaps
 * which of four sprites shows. Pressed or released is combined with whether CharManager reports
 * that the player has the ball to pick the sprite. Handlers are added on enable and removed on
 * disable or destroy.
 */
using UnityEngine;

public class TouchStart : MonoBehaviour
{
	/// <summary>
	/// Passed to InputSys.PostTouchDown and PostTouchUp to tell this button apart.
	/// </summary>
	public int idx = 0;

	public SpriteRenderer mNormal;
	public SpriteRenderer mHigh;
	public SpriteRenderer mNormalNoball;
	public SpriteRenderer mHighNoball;

	/// <summary>
	/// Each enable shows both normal sprites and hides both highlight sprites.
	/// </summary>
	void OnEnable()
	{
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;

		mNormal.gameObject.SetActive(true);
		mHigh.gameObject.SetActive(false);
		mNormalNoball.gameObject.SetActive(true);
		mHighNoball.gameObject.SetActive(false);
	}

	void OnDisable()
	{
		UnsubscribeEvent();
	}

	void OnDestroy()
	{
		UnsubscribeEvent();
	}

	/// <summary>
	/// Removing a handler that is not subscribed does nothing in C#, so calling this from both
	/// OnDisable and OnDestroy is harmless.
	/// </summary>
	void UnsubscribeEvent()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}

	// Use this for initialization
	void Start ()
	{
		mNormal.gameObject.SetActive(true);
		mHigh.gameObject.SetActive(false);
		mNormalNoball.gameObject.SetActive(true);
		mHighNoball.gameObject.SetActive(false);
	}

	#region event handler
	public void On_TouchStart(Gesture gesture)
	{
		// EasyTouch events reach every subscriber, so only touches that picked this object react.
		if(gesture.pickObject == gameObject) {
			InputSys.Instance.PostTouchDown(idx);

			// All four sprites are hidden first, so at most the one chosen below shows.
			mNormalNoball.gameObject.SetActive(false);
			mHighNoball.gameObject.SetActive(false);
			mNormal.gameObject.SetActive(false);
			mHigh.gameObject.SetActive(false);
			if(CharManager.Instance.isMyBall) {
				mNormal.gameObject.SetActive(false);
				mHigh.gameObject.SetActive(true);
			} else {
				mNormalNoball.gameObject.SetActive(false);
				mHighNoball.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Repeats the highlight choice while the finger stays down, so the sprite follows isMyBall
	/// changes mid-press, but posts no input.
	/// </summary>
	public void On_TouchDown(Gesture gesture)
	{
		if(gesture.pickObject == gameObject) {
			mNormalNoball.gameObject.SetActive(false);
			mHighNoball.gameObject.SetActive(false);
			mNormal.gameObject.SetActive(false);
			mHigh.gameObject.SetActive(false);
			if(CharManager.Instance.isMyBall) {
				mNormal.gameObject.SetActive(false);
				mHigh.gameObject.SetActive(true);
			} else {
				mNormalNoball.gameObject.SetActive(false);
				mHighNoball.gameObject.SetActive(true);
			}
		}
	}

	public void On_TouchUp(Gesture gesture)
	{
		if(gesture.pickObject == gameObject) {
			InputSys.Instance.PostTouchUp(idx);

			mNormalNoball.gameObject.SetActive(false);
			mHighNoball.gameObject.SetActive(false);
			mNormal.gameObject.SetActive(false);
			mHigh.gameObject.SetActive(false);
			// On release the unhighlighted sprite for the current ball state is shown.
			if(CharManager.Instance.isMyBall) {
				mNormal.gameObject.SetActive(true);
				mHigh.gameObject.SetActive(false);
			} else {
				mNormalNoball.gameObject.SetActive(true);
				mHighNoball.gameObject.SetActive(false);
			}
		}
	}
	#endregion
}
