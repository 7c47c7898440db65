/*
 * Asset holding the particle pool settings. It is loaded from Resources at PathInResources on
 * first use and cached in a static field. The static PoolCount and Particles properties read
 * through that cached instance, and ParticleManagerElement pairs a lookup key with the prefab to
 * pool.
 */
using System.Collections.Generic;
using UnityEngine;

[
    CreateAssetMenu(
        fileName = "ParticleManagerData",
        menuName = "Other Managers/Particle Manager Data",
        order = 3000
    )
]
public class ParticleManagerData : ScriptableObject
{
    public const string PathInResources = "Others/ParticleManagerData";
    private static ParticleManagerData instance;

    /// <summary>
    /// Number of copies made per element. With 0, no copies exist and PlayParticle never finds a
    /// free one.
    /// </summary>
    public int poolCount = 0;
    public List<ParticleManagerElement> particles = new List<ParticleManagerElement>();

    private static ParticleManagerData Instance
    {
        get
        {
            if(instance == null)
            {
                // If the asset is missing, an error is logged and null is returned, so the static
                // properties throw on access.
                instance = Resources.Load<ParticleManagerData>(PathInResources);
                if(instance == null)
                {
                    Debug.LogErrorFormat("Particle Manager Data din't found in {0}", PathInResources);
                }
            }

            return instance;
        }
    }

    public static int PoolCount { get { return Instance.poolCount; } }
    public static List<ParticleManagerElement> Particles { get { return Instance.particles; } }

}

[System.Serializable]
public class ParticleManagerElement
{
    public string key;
    public ParticleSystem particleSystem;
}
