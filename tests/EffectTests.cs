/*
 * Checks the particle effect helpers in a scene: a spawned effect that destroys itself, the
 * parenting rules when spawning under an object, a billboard that copies the main camera's facing,
 * and a controller that delays, loops, plays, stops and moves child effects by index. Tests step
 * the scene with Run or Engine.Frame. The controller tests build an inactive prefab and an
 * inactive host, so the data is assigned before the controller starts.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
    [Fact]
    public void GeneratedParticleDestroysItselfOnceNoLongerAlive()
    {
        ParticleSystem ps = AutoDestructParticleSystem.Generate("Fx/Spark", new Vector3(1, 2, 3));
        Near(new Vector3(1, 2, 3), ps.transform.position);
        Assert.NotNull(ps.GetComponent<AutoDestructParticleSystem>());
        Run(1f);
        // Unity overloads equality for destroyed objects, so these null checks show whether the
        // GameObject has been destroyed yet.
        Assert.True(ps.gameObject != null);
        ps.Stop();
        Run(0.6f);
        Assert.True(ps.gameObject == null);
    }

    [Fact]
    public void GeneratedUnderAParentDetachesTheEarlierEffectsUnlessMoreAreAllowed()
    {
        GameObject parent = new GameObject("Parent");
        parent.layer = 5;
        parent.transform.position = new Vector3(4, 0, 0);
        // With the flag true, each new spawn detaches the earlier effect to the world root, and
        // that effect keeps the parent's position of (4,0,0).
        ParticleSystem first = AutoDestructParticleSystem.Generate(parent, "Fx/Spark", true);
        ParticleSystem second = AutoDestructParticleSystem.Generate(parent, "Fx/Spark", true);
        Assert.Null(first.transform.parent);
        Near(new Vector3(4, 0, 0), first.transform.position);
        Assert.Same(parent.transform, second.transform.parent);
        Near(new Vector3(4, 0, 0), second.transform.position);
        Assert.Equal(5, second.gameObject.layer);
        // With false, the second effect stays attached beside the new one, so the parent ends with
        // two children.
        AutoDestructParticleSystem.Generate(parent, "Fx/Spark", false);
        Assert.Equal(2, parent.transform.childCount);
    }

    [Fact]
    public void BillboardFacesTheMainCamerasDirection()
    {
        GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        // The camera looks along (1,-1,1). After one frame the board's forward must match that
        // direction, whatever the board's position.
        cam.transform.rotation = Quaternion.LookRotation(new Vector3(1, -1, 1));
        GameObject board = new GameObject("Board");
        board.transform.position = new Vector3(3, 0, 5);
        board.AddComponent<BillBoard>();
        Engine.Frame();
        Near(cam.transform.forward, board.transform.forward);
    }

    static GameObject MakePrefab()
    {
        GameObject prefab = new GameObject("Fx");
        prefab.AddComponent<ParticleSystem>().duration = 1f;
        // Inactive, so the template itself never plays in the scene.
        prefab.SetActive(false);
        return prefab;
    }

    static PfxController MakeController(params PfxController.PfxObjectData[] data)
    {
        GameObject go = new GameObject("Pfx");
        go.transform.position = new Vector3(10, 0, 0);
        // Unity defers Awake and OnEnable on inactive objects, so PfxDataArray is set before the
        // controller reads it at activation.
        go.SetActive(false);
        PfxController pc = go.AddComponent<PfxController>();
        pc.PfxDataArray = data;
        go.SetActive(true);
        return pc;
    }

    [Theory]
    [InlineData(PfxController.PfxPlayMode.Once, 5, 1, 1)]
    [InlineData(PfxController.PfxPlayMode.Loop, 3, 3, 3)]
    [InlineData(PfxController.PfxPlayMode.Loop, -1, 8, 100)]
    public void ControllerPlaysEachEffectAfterItsDelayAndLoopsItsCount(PfxController.PfxPlayMode mode, int loopCount, int min, int max)
    {
        PfxController pc = MakeController(new PfxController.PfxObjectData { ParticlePrefab = MakePrefab(), PositionOffset = new Vector3(0, 1, 0), PlayMode = mode, StartDelay = 0.5f, LoopInterval = 0.5f, LoopCount = loopCount });
        ParticleSystem ps = pc.PfxOperators[0].Ps;
        Assert.Same(pc.transform, ps.transform.parent);
        Near(new Vector3(0, 1, 0), ps.transform.localPosition);
        // 0.4 seconds is before the 0.5 second StartDelay, so nothing may be playing yet.
        Run(0.4f);
        Assert.False(ps.isPlaying);
        Assert.InRange(CountStarts(20f, () => ps.isPlaying), min, max);
    }

    [Fact]
    public void ControllerPlaysStopsMovesAndPausesEffectsByIndex()
    {
        PfxController pc = MakeController(new PfxController.PfxObjectData { ParticlePrefab = MakePrefab(), PlayMode = PfxController.PfxPlayMode.Loop }, new PfxController.PfxObjectData());
        ParticleSystem ps = pc.PfxOperators[0].Ps;
        Run(0.2f);
        Assert.True(ps.isPlaying);
        pc.StopFx(0);
        Run(0.1f);
        Assert.False(ps.isPlaying);
        // A deactivated entry is skipped by PlayAllFx and starts again once it is reactivated.
        pc.SetFxActive(0, false);
        pc.PlayAllFx();
        Run(2f);
        Assert.False(ps.isPlaying);
        pc.SetFxActive(0, true);
        Run(0.2f);
        Assert.True(ps.isPlaying);

        pc.SetFxOffset(0, new Vector3(0, 2, 0));
        pc.ResetFx(0);
        Near(new Vector3(0, 2, 0), ps.transform.localPosition);
        // The host sits at (10,0,0), so the offset (0,2,0) maps to (10,2,0) in world space, and
        // the local conversion inverts it.
        Near(new Vector3(10, 2, 0), pc.CalcFxPositionInWorld(0));
        Near(new Vector3(0, 2, 0), pc.CalcFxPositionInLocal(new Vector3(10, 2, 0)));
        pc.PlayFx(1);
        // Index 5 is past both entries; the expected count of 2 includes the empty second entry.
        pc.PlayFx(5);
        Assert.Equal(2, pc.QueryFxCount());
    }
}
