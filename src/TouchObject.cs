/*
 * Makes a scene object react to a press. It plays a named animation and sound after a delay,
 * starts the listed follower objects' animations with the same delay, and replays itself through
 * the completion callback until LoopNum passes have run. Start builds a mesh collider from the
 * object's child meshes when no collider mesh is set.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class FollowInfo
{
    public GameObject mFollowObject;
    public string mAnimationName = "None";
}

public class TouchObject : Entity 
{
    public FollowInfo[]   FollowObjects;
    public string         SoundID = "Common:003";
	public string         AnimationName =  "None";
    public float          DelayTime;
    /// <summary>
    /// Counts the passes of the current press sequence; each accepted press sets it back to 1.
    /// </summary>
    protected int         PlayedNum;

    public AnimationPlayMode PlayMode = AnimationPlayMode.Once;
    public int LoopNum = 10;
    public float LoopDelay = 3f;

	void OnPress (bool isPressed)
	{
        // Presses during playback are ignored, so a running sequence is not restarted.
        if(isPressed == true && IsPlaying() == false)
        {
            PlayedNum       = 1;
            PlayAnimation(DelayTime);
        }
	}

    void Start()
    {
        mMaxAniCompletedProcess = 0.999f;
        OnAnimationCompleted += OnComplete;
        AddCollider();
    }

    protected void OnComplete()
    {
        // Example with LoopNum 10: the press plays pass 1 and each completion adds one until
        // PlayedNum reaches 10, so there are 10 passes in all; -1 repeats without end. Later
        // passes wait LoopDelay plus 0.1 s instead of DelayTime.
        if(PlayedNum < LoopNum || LoopNum == -1)
        {
            PlayedNum ++;
            PlayAnimation(LoopDelay + 0.1f);
        }
    }

    protected void PlayAnimation(float delayTime)
    {
        DelayPlayAnimation(delayTime, AnimationName, WrapMode.Once);
        Common.PlaySoundEffect(SoundID);

		Entity entity = null;
        GameObject gameObj = null;
        for(int i = 0; i < FollowObjects.Length; i ++)
        {
            gameObj = FollowObjects[i].mFollowObject;
            if(gameObj == null)
                continue;

            // A follower without an Entity gets one added on first use, so it can take the delayed
            // animation call.
            entity  = gameObj.GetComponent<Entity>();
            if(entity == null)
                entity = gameObj.AddComponent<Entity>();

            entity.DelayPlayAnimation(delayTime, FollowObjects[i].mAnimationName, WrapMode.Once);
            entity = null;
        }
    }

	public string[] GetAllAnimationNames()
	{
		List<string> list = new List<string>();
		
		foreach(AnimationState state in gameObject.animation)
		{
			list.Add(state.name);
		}
		return list.ToArray();
	}

    public bool AddCollider()
    {
        //获取碰撞器
        MeshCollider mc = GetComponent<MeshCollider>();
        // An existing collider that already has a mesh is kept, and false is returned.
        if(mc != null && mc.sharedMesh != null)
            return false;

        MeshFilter[] meshFilter = gameObject.GetComponentsInChildren<MeshFilter>();   
        SkinnedMeshRenderer[] skinMeshRender = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();   
        CombineInstance[] ci = new CombineInstance[meshFilter.Length + skinMeshRender.Length];
        int i = 0;
        for (; i < meshFilter.Length; i++)   
        {   
            ci[i].mesh = meshFilter[i].sharedMesh;
            // Maps each child mesh into this object's local space, from child to world and then
            // from world to this object, because the collider is attached to this object.
            ci[i].transform = gameObject.transform.worldToLocalMatrix * meshFilter[i].transform.localToWorldMatrix;
        }   
        // i carries on from meshFilter.Length, so skinned meshes fill the remaining slots and are
        // indexed at i minus that offset. They contribute their shared mesh as stored, not the
        // current animated pose.
        for(; i < ci.Length; i++){
            ci[i].mesh = skinMeshRender[i - meshFilter.Length].sharedMesh;   
            ci[i].transform = gameObject.transform.worldToLocalMatrix * skinMeshRender[i - meshFilter.Length].transform.localToWorldMatrix;
            
        }

        Mesh mesh = new Mesh();
        mesh.CombineMeshes(ci);
        if(mc == null)
            mc = gameObject.AddComponent<MeshCollider>();

        mc.sharedMesh = mesh;

        return mc.sharedMesh == null;
    }
}
