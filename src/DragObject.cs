using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// 可拖拽物体: follows the touch while dragged and goes back to where the press began when released.
/// </summary>
public class DragObject : MonoBehaviour
{
	//不要按下时的缩放效果
	public bool NoTouchEffect = false;

	//按下时的位置和缩放
	protected Vector3 mPressPosition;
	protected Vector3 mPressScale;

	void OnPress(bool isPressed)
	{
		OnNotifyPress(isPressed);
		if (!isPressed)
			OnNotifyGoBack();
	}

	/// <summary>
	/// Moves the object by the world distance that the touch moved, as seen by the NGUI camera.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		Camera camera = UICamera.mainCamera;
		Vector2 pos = UICamera.currentTouch.pos;
		transform.position += camera.ScreenToWorldPoint(pos) - camera.ScreenToWorldPoint(pos - delta);
	}

	/// <summary>
	/// A press remembers the position; unless NoTouchEffect, the object is scaled up while pressed.
	/// </summary>
	protected virtual void OnNotifyPress(bool isPressed)
	{
		if (isPressed)
		{
			mPressPosition = transform.position;
			mPressScale = transform.localScale;
		}
		if (!NoTouchEffect)
		{
			HOTween.To(transform, 0.1f, "localScale", isPressed ? mPressScale * 1.2f : mPressScale, false, EaseType.EaseOutQuad, 0f);
		}
	}

	protected virtual void OnNotifyGoBack()
	{
		HOTween.To(transform, 0.3f, "position", mPressPosition, false, EaseType.EaseOutQuad, 0f);
	}
}
