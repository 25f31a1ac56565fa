namespace TORVILOR
{
	public delegate void StageHandler(Stage stage);

	/// <summary>
	/// 阶段: a stage with its enter, update and exit handlers and the time spent in it.
	/// </summary>
	public class Stage
	{
		public float TickTime;
		public StageHandler Enter, Tick, Exit;
	}

	/// <summary>
	/// 阶段执行器: runs one stage at a time. A stage set with SetNextStage takes over at the next
	/// Update: the current stage exits, the new one starts at TickTime 0 and enters; otherwise
	/// Update adds delta to TickTime. Then the current stage's update runs.
	/// </summary>
	public class StagePerformer
	{
		protected System.Collections.Generic.Dictionary<string, Stage> mStages = new System.Collections.Generic.Dictionary<string, Stage>();
		protected Stage mCurStage = null;
		protected Stage mNextStage = null;

		public void Add(string name, StageHandler enter, StageHandler update, StageHandler exit)
		{
			mStages[name] = new Stage { Enter = enter, Tick = update, Exit = exit };
		}

		public void SetNextStage(string name)
		{
			mNextStage = mStages[name];
		}

		public void Update(float delta)
		{
			if (mNextStage != null)
			{
				if (mCurStage != null)
					mCurStage.Exit(mCurStage);
				mCurStage = mNextStage;
				mNextStage = null;
				mCurStage.TickTime = 0f;
				mCurStage.Enter(mCurStage);
			}
			else if (mCurStage != null)
			{
				mCurStage.TickTime += delta;
			}
			if (mCurStage != null)
				mCurStage.Tick(mCurStage);
		}
	}
}
