// Stand-in for the game engine's (UnityEngine's) built-in components: camera (orthographic), particle
// system, legacy animation, audio, meshes and colliders. Nothing is drawn or heard; each keeps the
// state the scripts read, and the frame loop advances it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default, Once }
    public enum AnimationPlayMode { Once }

    /// <summary>An orthographic camera that looks along its forward axis and fills the screen.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;

        /// <summary>The first active camera whose object is tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Engine.Live<Camera>())
                    if (c.gameObject.tag == "MainCamera")
                        return c;
                return null;
            }
        }

        float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

        /// <summary>
        /// Always maps as an orthographic camera filling the whole screen; Unity also handles
        /// perspective cameras and viewport rects.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.worldToLocalMatrix.MultiplyPoint(position);
            return new Vector3((p.x / HalfWidth + 1) * Screen.width / 2, (p.y / orthographicSize + 1) * Screen.height / 2, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = new Vector3((position.x * 2 / Screen.width - 1) * HalfWidth, (position.y * 2 / Screen.height - 1) * orthographicSize, position.z);
            return transform.localToWorldMatrix.MultiplyPoint(p);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.forward);
        }
    }

    /// <summary>Emits for duration seconds (again and again when looping); its particles live no longer than that.</summary>
    public class ParticleSystem : Component
    {
        public bool loop = true;
        public float duration = 5f;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }
        float mTime;

        // This system, with those of its object's children when asked.
        ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>() : new[] { this };
        }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.isPlaying = true;
                ps.mTime = 0f;
            }
        }

        public void Stop()
        {
            foreach (ParticleSystem ps in Systems(true))
                ps.isPlaying = false;
        }

        /// <summary>
        /// Only the playing flag counts in this stub, so Stop makes it false at once; in Unity it
        /// stays true while emitted particles remain.
        /// </summary>
        public bool IsAlive(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
                if (ps.isPlaying)
                    return true;
            return false;
        }

        internal override void SetLive(bool live)
        {
            if (live && playOnAwake)
                Play(false);
        }

        internal override void Step(float deltaTime)
        {
            if (!isPlaying || (mTime += deltaTime) < duration)
                return;
            if (loop)
                mTime -= duration;
            else
                isPlaying = false;
        }
    }

    /// <summary>A clip without curves: the stand-in gives every clip one second.</summary>
    public class AnimationClip : Object
    {
        /// <summary>
        /// Fixed at one second in this stub, unlike Unity, where a clip's length comes from its
        /// curves.
        /// </summary>
        public float length { get { return 1f; } }
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float time;
        public bool enabled;
        public WrapMode wrapMode;

        public float length { get { return clip.length; } }
        public float normalizedTime { get { return time / length; } }
    }

    /// <summary>Legacy animation: one clip plays at a time and stops at its end.</summary>
    public class Animation : Component, IEnumerable
    {
        public AnimationClip clip;
        readonly List<AnimationState> mStates = new List<AnimationState>();

        public AnimationState this[string name] { get { return mStates.Find(s => s.name == name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            mStates.Add(new AnimationState { name = newName, clip = clip });
        }

        /// <summary>Plays the default clip.</summary>
        public bool Play()
        {
            AnimationState state = mStates.Find(s => s.clip == clip);
            return state != null && Play(state.name);
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
                return false;
            foreach (AnimationState s in mStates)
                s.enabled = false;
            state.enabled = true;
            state.time = 0f;
            return true;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.enabled;
        }

        public IEnumerator GetEnumerator() { return mStates.GetEnumerator(); }

        /// <summary>
        /// wrapMode is never read here, so every clip stops at its end; Unity keeps a clip with a
        /// looping wrap mode playing.
        /// </summary>
        internal override void Step(float deltaTime)
        {
            foreach (AnimationState s in mStates)
                if (s.enabled && (s.time += deltaTime) >= s.length)
                {
                    s.enabled = false;
                    s.time = 0f;
                }
        }
    }

    /// <summary>A sound placeholder: it has no samples, so it lasts no time.</summary>
    public class AudioClip : Object
    {
        /// <summary>
        /// Always zero in this stub, so a non-looping source stops on the step after its sound
        /// starts; Unity gives the clip's real length.
        /// </summary>
        public float length { get { return 0f; } }
    }

    /// <summary>Logs "AudioSource.Play clipname" when a sound starts, after its delay.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        float mTime;

        public void PlayDelayed(float delay)
        {
            isPlaying = true;
            mTime = -delay;
            if (delay <= 0f)
                Debug.Log("AudioSource.Play " + clip.name);
        }

        internal override void Step(float deltaTime)
        {
            if (!isPlaying)
                return;
            if (mTime < 0f && (mTime += deltaTime) >= 0f)
                Debug.Log("AudioSource.Play " + clip.name);
            else if (mTime >= 0f && !loop && (mTime += deltaTime) >= clip.length)
                isPlaying = false;
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];

        /// <summary>This mesh becomes all the given meshes, each moved by its matrix.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            List<Vector3> v = new List<Vector3>();
            List<int> t = new List<int>();
            foreach (CombineInstance c in combine)
            {
                if (c.mesh == null)
                    continue;
                foreach (int i in c.mesh.triangles)
                    t.Add(i + v.Count);
                foreach (Vector3 p in c.mesh.vertices)
                    v.Add(c.transform.MultiplyPoint(p));
            }
            vertices = v.ToArray();
            triangles = t.ToArray();
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }

    public class MeshFilter : Component { public Mesh sharedMesh; }
    public class SkinnedMeshRenderer : Component { public Mesh sharedMesh; }

    /// <summary>A collider is hit by a ray that crosses its box in the object's own space.</summary>
    public abstract class Collider : Component
    {
        internal abstract bool LocalBox(out Vector3 min, out Vector3 max);

        internal bool HitBy(Ray ray)
        {
            Vector3 min, max;
            if (!LocalBox(out min, out max))
                return false;
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint(ray.origin), d = toLocal.MultiplyVector(ray.direction);
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                        return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far && far >= 0f;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = center - size * 0.5f;
            max = center + size * 0.5f;
            return true;
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;

        /// <summary>
        /// The collider is its mesh's bounding box in this stub; Unity's mesh collider is hit only
        /// where the ray meets the mesh's triangles.
        /// </summary>
        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = max = Vector3.zero;
            if (sharedMesh == null || sharedMesh.vertices.Length == 0)
                return false;
            min = max = sharedMesh.vertices[0];
            foreach (Vector3 v in sharedMesh.vertices)
            {
                min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
            }
            return true;
        }
    }
}
