/*
 * Plays a list of particle effects parented to this object, each driven by its own PfxOperator
 * stage machine. Awake instantiates one particle system per PfxDataArray entry and keeps a null
 * placeholder where the prefab is missing, so list and array indices stay aligned. ResetAllFx then
 * copies each entry's offset, active flag and timing into its operator and starts it. Update
 * advances every operator by Time.deltaTime: an operator waits its start delay, plays one pass,
 * then either stops or waits the loop interval and plays again until its loop count is reached.
 */
using UnityEngine;
using System.Collections.Generic;

public class PfxController : MonoBehaviour 
{
    public enum PfxPlayMode
    {
        Once,
        Loop
    }

    /// <summary>
    /// Wraps one ParticleSystem. Ps must be assigned before Reset or Play, because both call
    /// Ps.Stop() directly.
    /// </summary>
    public class PfxOperator
    {
        public bool Active { get; set; }
        public ParticleSystem Ps { get;  set; }

        protected PfxPlayMode mPlayMode;
        protected float       mStartDelay;
        protected float       mLoopInterval;
        /// <summary>
        /// -1 means no limit on passes in Loop mode; the default matches PfxObjectData.LoopCount.
        /// </summary>
        protected int         mLoopCount = -1;
        /// <summary>
        /// Counts the passes started since the last Play; it goes up by one each time FxPlaying is
        /// entered.
        /// </summary>
        protected int         mCurLoopCount;
        protected TORVILOR.StagePerformer mStagePerformer;
        protected Vector3     mOffset = Vector3.zero;
        public Vector3 Offset
        {
            get { return mOffset; }
            set
            {
                mOffset = value;
                // Before Ps exists the value is only stored; it reaches the transform only when
                // Offset is set again.
                if(Ps != null)
                    Ps.transform.localPosition = mOffset;
            }
        }

        public PfxOperator() { Init(); }

        /// <summary>
        /// Registers five stages with enter, update and exit callbacks. Active starts false, so
        /// Update does nothing until the owner enables it.
        /// </summary>
        protected void Init()
        {
            Ps = null;
            Active = false;

            mStagePerformer = new TORVILOR.StagePerformer();

            mStagePerformer.Add("FxWaitStart", OnFxWaitStartEnter, OnFxWaitStartUpdate, OnFxWaitStartExit);
            mStagePerformer.Add("FxPlaying", OnFxPlayingEnter, OnFxPlayingUpdate, OnFxPlayingExit);
            mStagePerformer.Add("FxPlayOver", OnFxPlayOverEnter, OnFxPlayOverUpdate, OnFxPlayOverExit);
            mStagePerformer.Add("FxWaitLoop", OnFxWaitLoopEnter, OnFxWaitLoopUpdate, OnFxWaitLoopExit);
            mStagePerformer.Add("FxStop", OnFxStopEnter, OnFxStopUpdate, OnFxStopExit);
        }

        public void Reset(PfxPlayMode mode, float startDelay, float loopInterval, int loopCount)
        {
            mPlayMode = mode;
            mStartDelay = startDelay;
            mLoopInterval = loopInterval;
            mLoopCount = loopCount;

            Play();
        }

        public void Play()
        {
            // Restarts from the beginning whatever the current stage: the pass counter returns to
            // 0 and the start delay is waited again.
            Ps.Stop();
            mCurLoopCount = 0;
            mStagePerformer.SetNextStage("FxWaitStart");
        }

        public void Stop()
        {
            mStagePerformer.SetNextStage("FxStop");
        }

        public void Update(float delta)
        {
            if(Active)
                mStagePerformer.Update(delta);
        }

        protected void OnFxWaitStartEnter(TORVILOR.Stage stage)
        {
            Ps.Stop();
            // Awake leaves the instance inactive, so it is switched on here before the first pass.
            if(!Ps.gameObject.activeInHierarchy)
                Ps.gameObject.SetActive(true);
        }

        protected void OnFxWaitStartUpdate(TORVILOR.Stage stage)
        {
            if(stage.TickTime > mStartDelay)
                mStagePerformer.SetNextStage("FxPlaying");
        }

        protected void OnFxWaitStartExit(TORVILOR.Stage stage)
        {

        }

        protected void OnFxPlayingEnter(TORVILOR.Stage stage)
        {
            // Repeating is handled by the stages, not by the particle system, so each pass runs
            // once; Play(true) also starts the child systems.
            Ps.loop = false;
            Ps.Play(true);
            mCurLoopCount ++;
        }

        protected void OnFxPlayingUpdate(TORVILOR.Stage stage)
        {
            // A pass counts as over once TickTime reaches Ps.duration; particles still alive are
            // not checked.
            if(stage.TickTime >= Ps.duration)
                mStagePerformer.SetNextStage("FxPlayOver");
        }

        protected void OnFxPlayingExit(TORVILOR.Stage stage)
        {

        }

        protected void OnFxPlayOverEnter(TORVILOR.Stage stage)
        {
            // Once mode stops after a single pass, while Loop mode goes on to the interval wait.
            if(mPlayMode == PfxPlayMode.Loop)
                mStagePerformer.SetNextStage("FxWaitLoop");
            else
                mStagePerformer.SetNextStage("FxStop");
        }

        protected void OnFxPlayOverUpdate(TORVILOR.Stage stage)
        {

        }

        protected void OnFxPlayOverExit(TORVILOR.Stage stage)
        {

        }

        protected void OnFxWaitLoopEnter(TORVILOR.Stage stage)
        {

        }

        protected void OnFxWaitLoopUpdate(TORVILOR.Stage stage)
        {
            if(stage.TickTime > mLoopInterval)
            {
                // Example with LoopCount 3: each of passes 1 to 3 raises mCurLoopCount on entering
                // FxPlaying. After the third interval, 3 < 3 fails, so FxStop is entered one
                // LoopInterval after the last pass, giving 3 passes in all. LoopCount 0 still
                // gives one pass, and -1 repeats until Stop or Play is called.
                if(mLoopCount == -1 || mCurLoopCount < mLoopCount)
                    mStagePerformer.SetNextStage("FxPlaying");
                else
                    mStagePerformer.SetNextStage("FxStop");
            }
        }

        protected void OnFxWaitLoopExit(TORVILOR.Stage stage)
        {

        }

        protected void OnFxStopEnter(TORVILOR.Stage stage)
        {
            // FxStop is final; only Play, or Reset through it, moves the operator out of it.
            Ps.Stop();
        }

        protected void OnFxStopUpdate(TORVILOR.Stage stage)
        {

        }

        protected void OnFxStopExit(TORVILOR.Stage stage)
        {

        }
    }

    [System.Serializable]
    public class PfxObjectData
    {
        public Object   ParticlePrefab;
        public Vector3  PositionOffset = Vector3.zero;
        public bool     ShowInInspector = true;
        public bool     Active = true;
        public PfxPlayMode PlayMode;
        public float    StartDelay;
        public float    LoopInterval;
        public int      LoopCount = -1;
    }
    public PfxObjectData[] PfxDataArray = new PfxObjectData[0];
    public List<PfxOperator> PfxOperators = new List<PfxOperator>();

    void Awake()
    {
        PfxOperators.Clear();
        for(int i = 0;i < PfxDataArray.Length;i ++)
        {
            PfxOperator op = null;
            if(PfxDataArray[i].ParticlePrefab != null)
            {
                op = new PfxOperator();
                // The cast requires ParticlePrefab to be a GameObject, and the next line requires
                // a ParticleSystem on its root.
                op.Ps = ((GameObject)Instantiate(PfxDataArray[i].ParticlePrefab)).particleSystem;
                op.Ps.playOnAwake = false;
                // Kept inactive with playOnAwake off, so nothing emits until the stage machine's
                // first FxWaitStart.
                op.Ps.gameObject.SetActive(false);
            }
            // Added even when null, so index i here matches PfxDataArray[i].
            PfxOperators.Add(op);
            if(op != null)
                WJUtils.AddChild(gameObject, op.Ps.gameObject, true);
        }
        // Runs after parenting, so the offsets that ResetFx applies are local to this object.
        ResetAllFx();
    }

    void Update()
    {
        for(int i = 0; i < PfxOperators.Count;i ++)
        {
            // Skips the placeholder slots left for entries without a prefab.
            if(PfxOperators[i] != null)
                PfxOperators[i].Update(Time.deltaTime);
        }
    }

    public int QueryFxCount() { return PfxOperators.Count; }

    public void PlayFx(int index)   { if(index < PfxOperators.Count && index >= 0 && PfxOperators[index] != null) {                                             PfxOperators[index].Play(); }              }
    public void PlayAllFx()         { for(int i = 0; i < PfxOperators.Count; i ++) { PlayFx(i);                                                                                                  }              }
    public void StopFx(int index)   { if(index < PfxOperators.Count && index >= 0 && PfxOperators[index] != null) {                                             PfxOperators[index].Stop(); }              }
    public void StopAllFx()         { for(int i = 0; i < PfxOperators.Count; i ++) { StopFx(i);                                                                                                  }              }
    /// <summary>
    /// Offset and Active are copied before Reset, because Reset calls Play at once. An entry whose
    /// data is inactive is restarted but does not advance until SetFxActive(index, true).
    /// </summary>
    public void ResetFx(int index)  { if(index < PfxOperators.Count && index >= 0 && PfxOperators[index] != null) { PfxOperators[index].Offset = PfxDataArray[index].PositionOffset; PfxOperators[index].Active = PfxDataArray[index].Active; PfxOperators[index].Reset(PfxDataArray[index].PlayMode, PfxDataArray[index].StartDelay, PfxDataArray[index].LoopInterval, PfxDataArray[index].LoopCount);  }              }
    public void ResetAllFx(){ for(int i = 0; i < PfxOperators.Count; i ++) {ResetFx(i);                                                                                                    }              }
    public void SetFxOffset(int index, Vector3 offset) { if(index < PfxOperators.Count && index >= 0 && PfxOperators[index] != null) { PfxDataArray[index].PositionOffset = offset; PfxOperators[index].Offset = offset;  }              }
    public void SetFxActive(int index, bool b) { if(index < PfxOperators.Count && index >= 0 && PfxOperators[index] != null) { PfxDataArray[index].Active = b; PfxOperators[index].Active = b;  }              }


    /// <summary>
    /// Converts the entry's stored local offset to world space using this object's current
    /// transform.
    /// </summary>
    public Vector3 CalcFxPositionInWorld(int index)
    {
        return transform.localToWorldMatrix.MultiplyPoint(PfxDataArray[index].PositionOffset);
    }

    /// <summary>
    /// The inverse of the method above, for example to turn a world point into an offset for
    /// SetFxOffset.
    /// </summary>
    public Vector3 CalcFxPositionInLocal(Vector3 posInWorld)
    {
        return transform.worldToLocalMatrix.MultiplyPoint(posInWorld);
    }
}
