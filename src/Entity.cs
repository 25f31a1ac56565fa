using UnityEngine;

/// <summary>
/// 实体: plays the object's animation clips after a delay and reports each play's completion.
/// </summary>
public class Entity : MonoBehaviour
{
	//动画完成事件
	public delegate void AnimationCompleted();
	public event AnimationCompleted OnAnimationCompleted;

	//动画完成的进度(normalized time)
	protected float mMaxAniCompletedProcess = 1f;

	//等待或正在播放的动画
	protected string mAniName = null;
	protected WrapMode mAniWrapMode;
	protected bool mAniStarted = false;

	/// <summary>
	/// Plays the named clip of the object's Animation after delay. A name the Animation lacks, such
	/// as "None", plays nothing.
	/// </summary>
	public void DelayPlayAnimation(float delay, string name, WrapMode mode)
	{
		Animation ani = GetComponent<Animation>();
		if (ani == null || ani[name] == null)
			return;
		mAniName = name;
		mAniWrapMode = mode;
		mAniStarted = false;
		Invoke("PlayDelayedAnimation", delay);
	}

	private void PlayDelayedAnimation()
	{
		if (mAniName == null || mAniStarted)
			return;
		Animation ani = GetComponent<Animation>();
		ani[mAniName].wrapMode = mAniWrapMode;
		ani.Play(mAniName);
		mAniStarted = true;
	}

	//动画是否在等待或播放中
	public bool IsPlaying()
	{
		return mAniName != null;
	}

	/// <summary>
	/// The play completes once the clip's normalized time reaches mMaxAniCompletedProcess, or the
	/// clip has stopped at its end.
	/// </summary>
	void Update()
	{
		if (!mAniStarted)
			return;
		AnimationState state = GetComponent<Animation>()[mAniName];
		if ((state.enabled ? state.normalizedTime : 1f) < mMaxAniCompletedProcess)
			return;
		mAniName = null;
		mAniStarted = false;
		if (OnAnimationCompleted != null)
			OnAnimationCompleted();
	}
}
