using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiTests : SceneTest
{
    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void ButtonClickPlaysTheButtonClipAndItsSound(bool needSound, int sounds)
    {
        GameObject go = new GameObject("Button");
        go.AddComponent<UIButton>();
        go.AddComponent<ButtonEffect>().NeedSoundEffect = needSound;
        Engine.Frame();
        go.SendMessage("OnClick", null);
        Assert.True(go.animation.IsPlaying("Button(Clone)"));
        Assert.Equal(sounds, Logged("AudioSource.Play button"));
    }

    [Fact]
    public void DelayTriggerFiresOnceAfterItsDelay()
    {
        GameObject go = new GameObject("Trigger");
        DelayTrigger trigger = go.AddComponent<DelayTrigger>();
        List<GameObject> fired = new List<GameObject>();
        trigger.OnTrigger += g => fired.Add(g);
        // 27 frames are too few for the delay, 36 are enough, and the trigger never fires again
        // after that.
        Run(0.9f);
        Assert.Empty(fired);
        Run(0.3f);
        Assert.Equal(new[] { go }, fired);
        Run(2f);
        Assert.Single(fired);
    }

    class CountingDirtyObject : DirtyObject
    {
        public int Refreshes;
        protected override void Refresh() { Refreshes++; }
    }

    [Fact]
    public void DirtyObjectRefreshesOnTheFirstUpdateAndOnceAfterDirty()
    {
        CountingDirtyObject dirty = new GameObject("Dirty").AddComponent<CountingDirtyObject>();
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(1, dirty.Refreshes);
        // Two Dirty calls before a frame still cost only one refresh.
        dirty.Dirty();
        dirty.Dirty();
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(2, dirty.Refreshes);
    }

    // An NGUI root whose camera sees 1 world unit as 320 pixels and 360 NGUI units.
    static GameObject MakeUi()
    {
        GameObject root = new GameObject("UIRoot");
        root.AddComponent<UIRoot>();
        GameObject cam = new GameObject("Camera");
        cam.transform.parent = root.transform;
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>().orthographicSize = 1f;
        cam.AddComponent<UICamera>();
        return root;
    }

    [Fact]
    public void DragItemQueriesMeasureFromTheObjectAndItsDirectChildren()
    {
        GameObject root = MakeUi();
        GameObject item = new GameObject("Item"), child = new GameObject("Child"), grandchild = new GameObject("Grandchild");
        item.transform.parent = root.transform;
        child.transform.parent = item.transform;
        child.transform.localPosition = new Vector3(0.5f, 0, 0);
        grandchild.transform.parent = child.transform;
        grandchild.transform.localPosition = new Vector3(0.5f, 0.25f, 0);
        GameObject target = new GameObject("Target");
        target.transform.parent = root.transform;
        target.transform.position = new Vector3(0.5f, 0.25f, 0);
        target.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1);
        DragItem drag = item.AddComponent<DragItem>();
        Engine.Frame();

        // Only the object and its direct children count as trigger points, never the grandchild.
        Assert.Equal(new[] { item, child }, drag.TriggerPoints);
        // The child at world (0.5, 0) is 0.25 units below the target, and 0.25 × 360 = 90 NGUI
        // units. The item itself, about 0.56 units away, is farther.
        Assert.Equal(90f, drag.CalcDistanceByScreenCoord(target), 2);
        Assert.True(drag.IsTriggerPointsInCircularRegionByScreenCoord(target, 91f));
        Assert.False(drag.IsTriggerPointsInCircularRegionByScreenCoord(target, 89f));
        Assert.True(drag.IsTriggerPointsInCircularRegionByWorldCoord(target, 0.26f));
        Assert.False(drag.IsTriggerPointsInCircularRegionByWorldCoord(target, 0.24f));
        // The 0.2-unit box around (0.5, 0.25) misses the child. Centred on (0.55, 0.05), it spans
        // x 0.45 to 0.65 and y -0.05 to 0.15, so it holds the child at (0.5, 0).
        Assert.False(drag.IsTriggerPointsHitGameObject(target));
        target.transform.position = new Vector3(0.55f, 0.05f, 0);
        Assert.True(drag.IsTriggerPointsHitGameObject(target));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DragItemPressDragAndReleaseGoBackToWhereThePressBegan(bool autoMove)
    {
        GameObject item = new GameObject("Item");
        item.transform.parent = MakeUi().transform;
        item.transform.position = new Vector3(0.1f, 0, 0);
        UISprite sprite = item.AddComponent<UISprite>();
        sprite.alpha = 0.5f;
        DragItem drag = item.AddComponent<DragItem>();
        drag.IsAutoMoveToCenter = autoMove;
        drag.TouchSpriteName = "touch";
        drag.GobackSpriteName = "back";
        drag.GobackSpriteAlpha = 0.8f;
        // The sound ID "Common:button" shows in the log as "AudioSource.Play button".
        drag.TouchBeginSoundID = "Common:button";
        Engine.Frame();

        UICamera.currentTouch.pos = new Vector2(640, 320);
        item.SendMessage("OnPress", true);
        Run(0.4f);
        Assert.Equal(1, Logged("AudioSource.Play button"));
        Assert.Equal("touch", sprite.spriteName);
        Assert.Equal(1f, sprite.alpha, 3);
        // Without auto-move, the pressed item ends at 1.2 times its scale.
        Near(autoMove ? Vector3.one : Vector3.one * 1.2f, item.transform.localScale);
        Assert.Equal(autoMove ? 0.5f : 0.1f, item.transform.position.x, 3);

        // The drag delta of (96, 64) pixels is (0.3, 0.2) world units at 320 pixels per unit, so x
        // moves from 0.5 to 0.8 or from 0.1 to 0.4.
        UICamera.currentTouch.pos = new Vector2(736, 384);
        item.SendMessage("OnDrag", new Vector2(96, 64));
        Assert.Equal(autoMove ? 0.8f : 0.4f, item.transform.position.x, 3);
        Assert.Equal(0.2f, item.transform.position.y, 3);

        item.SendMessage("OnPress", false);
        Run(0.4f);
        // On release, the item returns to where it was before the press, at scale 1, with the
        // go-back sprite and alpha.
        Near(new Vector3(0.1f, 0, 0), item.transform.position);
        Near(Vector3.one, item.transform.localScale);
        Assert.Equal("back", sprite.spriteName);
        Assert.Equal(0.8f, sprite.alpha, 3);
    }

    static GameObject MakeToy(int loopNum)
    {
        GameObject go = new GameObject("Toy");
        go.AddComponent<Animation>().AddClip(new AnimationClip(), "Jump");
        TouchObject toy = go.AddComponent<TouchObject>();
        toy.AnimationName = "Jump";
        toy.DelayTime = 0.2f;
        toy.LoopNum = loopNum;
        toy.LoopDelay = 0.5f;
        return go;
    }

    [Theory]
    [InlineData(2, 2, 2)]
    [InlineData(-1, 6, 100)]
    public void TouchObjectPlaysItsAnimationWithFollowersAndRepeatsLoopNumTimes(int loopNum, int min, int max)
    {
        GameObject go = MakeToy(loopNum);
        GameObject follower = new GameObject("Follower");
        follower.AddComponent<Animation>().AddClip(new AnimationClip(), "Wag");
        go.GetComponent<TouchObject>().FollowObjects = new[] { new FollowInfo { mFollowObject = follower, mAnimationName = "Wag" } };
        Engine.Frame();

        go.SendMessage("OnPress", true);
        // With DelayTime 0.2, the clip has not started after 0.1 seconds but has started by 0.3
        // seconds.
        Run(0.1f);
        Assert.False(go.animation.IsPlaying("Jump"));
        int plays = CountStarts(0.2f, () => go.animation.IsPlaying("Jump"));
        Assert.True(follower.animation.IsPlaying("Wag"));
        // Pressing adds an Entity to each follower.
        Assert.NotNull(follower.GetComponent<Entity>());
        go.SendMessage("OnPress", true);
        // A press while the animation is running must not push a LoopNum of 2 past two plays. A
        // negative LoopNum keeps repeating for the whole 12 seconds.
        plays += CountStarts(12f, () => go.animation.IsPlaying("Jump"));
        Assert.InRange(plays, min, max);
        // Each play logs one sound.
        Assert.Equal(plays, Logged("AudioSource.Play 003"));
    }

    [Fact]
    public void TouchObjectListsItsAnimationsAndBuildsOneColliderFromItsChildMeshes()
    {
        GameObject go = MakeToy(1);
        go.transform.position = new Vector3(5, 0, 0);
        go.transform.localScale = Vector3.one * 2f;
        Mesh triangle = new Mesh { vertices = new[] { Vector3.zero, new Vector3(1, 0, 0), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
        GameObject body = new GameObject("Body"), skin = new GameObject("Skin");
        body.transform.parent = go.transform;
        body.transform.localPosition = new Vector3(2, 0, 0);
        body.AddComponent<MeshFilter>().sharedMesh = triangle;
        skin.transform.parent = go.transform;
        skin.transform.localPosition = new Vector3(0, 0, 3);
        skin.AddComponent<SkinnedMeshRenderer>().sharedMesh = triangle;
        Engine.Frame();

        TouchObject toy = go.GetComponent<TouchObject>();
        Assert.Equal(new[] { "Jump" }, toy.GetAllAnimationNames());
        Mesh mesh = go.GetComponent<MeshCollider>().sharedMesh;
        // The two child triangles merge into one mesh of six vertices in the toy's local space.
        // The body vertex (1, 0, 0) plus its offset gives (3, 0, 0), and the skin vertex (0, 1, 0)
        // gives (0, 1, 3). The toy's own position and scale are left out.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, mesh.triangles);
        Near(new Vector3(3, 0, 0), mesh.vertices[1]);
        Near(new Vector3(0, 1, 3), mesh.vertices[5]);
        // Once the collider has been built, a further AddCollider returns false.
        Assert.False(toy.AddCollider());
    }
}
