/*
 * Starts dirty, so Refresh runs on the first Update. Each frame runs Refresh at most once, and
 * clears the flag after it returns, so a Dirty call made inside Refresh is lost.
 */
using UnityEngine;

/// <summary>
/// 脏物体
/// </summary>
public class DirtyObject : MonoBehaviour
{
	
	//脏标志
    protected bool mIsDirty = true;
	
	//脏标志属性
    public bool IsDirty
    {
        get { return mIsDirty; }
        set { mIsDirty = value; }
    }
	
	//设置脏
    public void Dirty()
    {
        IsDirty = true;
    }
	
	//更新
    protected virtual void Refresh()
    {
	}
	
	void Update()
	{
		if(mIsDirty)
		{
			Refresh();
			mIsDirty = false;
		}
	}
}
