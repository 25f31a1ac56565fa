/*
 * Calls OnTrigger once with this GameObject, delay seconds after Start; handlers added before that
 * moment are still called.
 */
using UnityEngine;

/// <summary>
/// 延迟触发器
/// </summary>
public class DelayTrigger : MonoBehaviour
{
	//触发委托
	public delegate void EventTrigger(GameObject go);
	
	//触发间隔
	public float delay = 1f;
	
	//触发事件
	public event EventTrigger OnTrigger;
	
	void Start()
	{
		Invoke("OnStartTrigger", delay);
	}
	
	private void OnStartTrigger()
	{
		if(OnTrigger != null )
		{
			OnTrigger(gameObject);
		}
	}
}
