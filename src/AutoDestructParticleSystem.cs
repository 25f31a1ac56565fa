/*
 * Loads a particle prefab from Resources, places it at a world point or under a given parent, and
 * makes sure the copy carries this component. While enabled, the component checks its
 * ParticleSystem every half second and destroys the whole GameObject once neither it nor its child
 * systems are alive.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 自动销毁ParticleSystem
/// </summary>
[RequireComponent (typeof (ParticleSystem))]
public class AutoDestructParticleSystem : MonoBehaviour
{
    public static ParticleSystem Generate(string particlepath, Vector3 positionInWorld)
    {
        // The path must name a GameObject prefab under a Resources folder; if the asset is missing
        // or of another type, this line or the next one fails.
        GameObject prefab = Instantiate(Resources.Load(particlepath)) as GameObject;
        prefab.transform.localScale = Vector3.one;
        prefab.transform.localRotation = Quaternion.identity;
        prefab.transform.position = positionInWorld;

        AutoDestructParticleSystem autoHandler = prefab.GetComponent<AutoDestructParticleSystem>();
        if (autoHandler == null)
        {
            autoHandler = prefab.AddComponent<AutoDestructParticleSystem>();
        }
        return prefab.GetComponent<ParticleSystem>();
    }

    public static ParticleSystem Generate(GameObject parent, string particlepath, bool justoneInGameobject = true)
    {
        if (justoneInGameobject)
        {
            // Earlier children are unparented, not destroyed.
            parent.transform.DetachChildren();
        }
        GameObject prefab = Instantiate(Resources.Load(particlepath)) as GameObject;
        prefab.transform.parent = parent.transform;
        prefab.transform.localScale = Vector3.one;
        prefab.transform.localRotation = Quaternion.identity;
        prefab.transform.localPosition = Vector3.zero;
        prefab.layer = parent.layer;

        AutoDestructParticleSystem autoHandler = prefab.GetComponent<AutoDestructParticleSystem>();
        if (autoHandler == null)
        {
            autoHandler = prefab.AddComponent<AutoDestructParticleSystem>();
        }
        return prefab.GetComponent<ParticleSystem>();
    }

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    private IEnumerator CheckIfAlive()
    {
        while (true)
        {
            yield return new WaitForSeconds(.5f);
            // A looping system stays alive and is never removed; a finished burst is removed up to
            // half a second after its last particle.
            if (!GetComponent<ParticleSystem>().IsAlive(true))
            {
                Destroy(this.gameObject);
            }
        }
    }
}
