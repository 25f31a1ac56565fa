using UnityEngine;

/// <summary>
/// Makes the object face the same way as the main camera each frame, not toward the camera's
/// position.
/// </summary>
public class BillBoard : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	   OnUpdate();
	}
	
	protected virtual void OnUpdate()
	{
	    // Needs Camera.main to be set; without it this throws every frame.
	    Vector3 v3Target = transform.position + Camera.main.transform.forward;
	    transform.LookAt(v3Target);
	}
}
