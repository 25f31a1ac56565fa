/*
 * In Start, adds a click handler to the UIButton on the same object. Each click plays a button
 * animation and, if enabled, the shared button sound. The Animation component and its clip are
 * only created on the first click.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	
	//Is need sound effect
	public bool NeedSoundEffect = true;
	
	// Use this for initialization
	void Start () {
	    UIButton btn = gameObject.GetComponent<UIButton>();
		if(btn != null)
		{
			btn.onClick.Add(new EventDelegate(this,"OnButtonEffect"));
		}
	}
	
	//按钮点击效果处理
	void OnButtonEffect()
    {
		Animation ani = gameObject.GetComponent<Animation>();
		if (ani == null)
		{
			ani = gameObject.AddComponent<Animation>();
			ani.clip = Instantiate(Resources.Load("UI/Base/Animation/Button")) as AnimationClip;
			ani.AddClip(ani.clip,"Button(Clone)");
		}
        //一会待播动画
        ani.Play();
		
		if(NeedSoundEffect)
		{
			Common.PlaySoundEffect("Common:button");
		}
    }
	
}
