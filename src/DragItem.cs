using Holoville.HOTween;

/// <summary>
/// 可拖拽道具
/// </summary>
public class DragItem : DragObject
{

	//是否需要吸附到手指
	public bool IsAutoMoveToCenter = false;

	/// <summary>
	/// 附加范围点
	/// </summary>
	public System.Collections.Generic.List<UnityEngine.GameObject> TriggerPoints = new System.Collections.Generic.List<UnityEngine.GameObject>();
	
	//按下是显示sprite
	public string TouchSpriteName = string.Empty;
	public float TouchSpriteAlpha = 1f;

	//偏移还原时sprite
	public string GobackSpriteName = string.Empty;
	public float GobackSpriteAlpha = 1f;

	//点击时音效
	public string TouchBeginSoundID = string.Empty;

	// Use this for initialization
	void Start()
	{

		//判断附加触发点是否为空，如果为空则把自己作为触发点
		if (TriggerPoints.Count == 0)
		{
			// With no points set, the object itself and its direct children, but not deeper
			// descendants, become trigger points.
			TriggerPoints.Add(gameObject);

			for (int i = 0; i < gameObject.transform.childCount; i++)
			{
				TriggerPoints.Add(gameObject.transform.GetChild(i).gameObject);
			}
		}

		// Subclasses put their setup in SuperStart, so the trigger points are ready before it
		// runs.
		SuperStart();
	}

	/// <summary>
	/// 子类实现用于的父类函数Start
	/// </summary>
	protected virtual void SuperStart()
	{

	}

	/// <summary>
	/// 计算当前物品所有触发点与传入物品距离，以屏幕坐标计算
	/// </summary>
	/// <returns>最近的距离</returns>
	/// <param name="target">物品.</param>
	public float CalcDistanceByScreenCoord(UnityEngine.GameObject target)
	{
		// Sentinel value returned when there are no trigger points, so an empty list reads as very
		// far away.
		float ret = 9999999f;

		for (int i = 0; i < TriggerPoints.Count; i++)
		{
			//计算范围取最小
			ret = UnityEngine.Mathf.Min(ret, (QueryScreenPos(TriggerPoints[i]) - QueryScreenPos(target)).magnitude);
		}

		return ret;
	}

	/// <summary>
	/// 当前物品触发点是否有些在传入物品的圆形区域内，以屏幕坐标计算
	/// </summary>
	/// <returns><c>true</c>, if trigger points in circular region by screen coord was ised, <c>false</c> otherwise.</returns>
	/// <param name="target">物品.</param>
	/// <param name="detectionRadius">圆形区域半径.</param>
	public bool IsTriggerPointsInCircularRegionByScreenCoord(UnityEngine.GameObject target, float detectionRadius)
	{
		// True if any single trigger point is strictly inside the radius. An empty list gives
		// false.
		bool ret = false;
		for (int i = 0; i < TriggerPoints.Count; i++)
		{
			if ((QueryScreenPos(TriggerPoints[i]) - QueryScreenPos(target)).magnitude < detectionRadius)
			{
				ret = true;
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// 当前物品触发点是否有些在传入物品的圆形区域内，以世界坐标计算
	/// </summary>
	/// <returns><c>true</c>, if trigger points in circular region by world coord was ised, <c>false</c> otherwise.</returns>
	/// <param name="target">物品.</param>
	/// <param name="detectionRadius">圆形区域半径.</param>
	public bool IsTriggerPointsInCircularRegionByWorldCoord(UnityEngine.GameObject target, float detectionRadius)
	{
		bool ret = false;

		for (int i = 0; i < TriggerPoints.Count; i++)
		{
			// Uses the full 3D distance, so a difference in z also counts toward the radius.
			if ((TriggerPoints[i].transform.position - target.transform.position).magnitude < detectionRadius)
			{
				ret = true;
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// 当前物品触发点是否有些在传入物品的碰撞盒内
	/// </summary>
	/// <returns><c>true</c>, if trigger points hit game object was ised, <c>false</c> otherwise.</returns>
	/// <param name="target">目标物品.</param>
	public bool IsTriggerPointsHitGameObject(UnityEngine.GameObject target)
	{
		bool ret = false;

		// The camera is chosen from the target's hierarchy and used for every trigger point's
		// screen position as well.
		UnityEngine.Camera cameraTmp = QueryCamera(target);

		for (int i = 0; i < TriggerPoints.Count; i++)
		{
			ret = WJUtils.IsScreenPointHitGameObject(QueryScreenPos(TriggerPoints[i]), target, cameraTmp, true);

			if (ret)
			{
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// 获取当前屏幕坐标
	/// </summary>
	/// <returns>当前屏幕坐标.</returns>
	/// <param name="go">目标.</param>
	protected UnityEngine.Vector3 QueryScreenPos(UnityEngine.GameObject go)
	{
		UnityEngine.Vector3 ret;

		//获取相机
		UnityEngine.Camera camera = QueryCamera(go);
		// The pixel position is converted to NGUI screen units so it can be compared with NGUI
		// radii. Depth is dropped so only on-screen distance counts.
		ret = WJUtils.Pixel2Ngui(camera.WorldToScreenPoint(go.transform.position));
		ret.z = 0;

		return ret;
	}

	/// <summary>
	/// 获取指定物品用于的相机
	/// </summary>
	/// <returns>相机.</returns>
	/// <param name="go">指定物品.</param>
	protected UnityEngine.Camera QueryCamera(UnityEngine.GameObject go)
	{
		// Objects under a UIRoot use the NGUI camera; all others use Camera.main.
		return NGUITools.FindInParents<UIRoot>(go.transform) != null ? UICamera.mainCamera : UnityEngine.Camera.main;
	}

	/// <summary>
	/// 更改按下状态
	/// </summary>
	/// <param name="isPressed">If set to <c>true</c> is pressed.</param>
	protected override void OnNotifyPress(bool isPressed)
	{
		if (isPressed && TouchBeginSoundID != string.Empty)
		{
			Common.PlaySoundEffect(TouchBeginSoundID);
		}

		// Saves NoTouchEffect so the base class sees it as true only during this call; the value
		// is then put back.
		bool prevTouchEffectState = false;

		//如果是吸附移动则不需要默认的缩放效果
		if (IsAutoMoveToCenter)
		{
			prevTouchEffectState = NoTouchEffect;
			NoTouchEffect = true;
		}

		base.OnNotifyPress(isPressed);

		if (IsAutoMoveToCenter)
		{
			NoTouchEffect = prevTouchEffectState;
		}

		TweenParms parms;

		if (isPressed && TouchSpriteName != string.Empty)
		{
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null)
			{
				sprite.spriteName = TouchSpriteName;
				sprite.MakePixelPerfect();

				// Fades the sprite alpha to the set value over 0.3 s, after the sprite has been
				// swapped and resized.
				parms = new TweenParms().Prop("alpha", TouchSpriteAlpha);

				HOTween.To(sprite, 0.3f, parms);
			}
		}

		if (isPressed && IsAutoMoveToCenter)
		{
			// Moves the item over 0.15 s to the world point under the current touch, as seen by
			// the NGUI camera.
			parms = new TweenParms().Prop("position", UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos));
			
			HOTween.To(gameObject.transform, 0.15f, parms);
		}
	}

	protected override void OnNotifyGoBack()
	{
		// The base return behaviour runs first, then the return sprite is swapped and faded in
		// over 0.3 s.
		base.OnNotifyGoBack();

		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && GobackSpriteName != string.Empty)
		{
			sprite.spriteName = GobackSpriteName;
			sprite.MakePixelPerfect();

			TweenParms parms = new TweenParms().Prop("alpha", GobackSpriteAlpha);

			HOTween.To(sprite, 0.3f, parms);
		}
	}
}
