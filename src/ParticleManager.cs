/*
 * Pools particle systems by key. Awake reads the pool size and prefab list from
 * ParticleManagerData, then creates that many inactive copies of each prefab under this object.
 * PlayParticle finds the scene instance on first use, takes the first inactive copy for the key,
 * moves it into place and turns it on. A copy becomes free again only once something turns its
 * object off.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParticleManager : MonoBehaviour 
{
    private static ParticleManager instance;
    public Dictionary<string, List<ParticleSystem>> particles = new Dictionary<string, List<ParticleSystem>>();

    private static ParticleManager Instance
    {
        get
        {
            if(instance == null)
            {
                // Found once and cached. If no manager is in the scene, an error is logged and
                // null is returned.
                instance = FindObjectOfType<ParticleManager>();

                if(instance == null)
                {
                    Debug.LogError("Particle Manager din't found in scene.");
                }
            }

            return instance;
        }
    }

    private void Awake() 
    {
        int poolCount = ParticleManagerData.PoolCount;
        List<ParticleManagerElement> elementList = ParticleManagerData.Particles;
        foreach (ParticleManagerElement particleElement in elementList)
        {
            // Add to dictionary
            List<ParticleSystem> particlePool = new List<ParticleSystem>();
            for (int i = 0; i < poolCount; i++)
            {
                var particleSystem = Instantiate(particleElement.particleSystem, this.transform);
                // Each copy's object is named after its key.
                particleSystem.gameObject.name = particleElement.key;
                particlePool.Add(particleSystem);
                particleSystem.gameObject.SetActive(false);
            }

            // A duplicate key in the data makes Dictionary.Add throw, which stops the rest of
            // Awake.
            particles.Add(particleElement.key, particlePool);
        }
    }

    public static void PlayParticle(string particleKey, Vector3 position, Quaternion rotation)
    {
        var particles = Instance.particles;
        if(particles.ContainsKey(particleKey) == false)
        {
            Debug.LogErrorFormat("{0} not found in particles dictionary", particleKey);
            return;
        }

        var particleList = particles[particleKey];

        // If every copy is active, the loop ends and nothing plays. Example: with a pool count of
        // 3 and all three playing, a fourth request is dropped without any log.
        foreach (var particle in particleList)
        {
            if(particle.gameObject.activeSelf == false)
            {
                particle.transform.SetPositionAndRotation(position, rotation);
                particle.gameObject.SetActive(true);

                break;
            }
        }
    }
    
}
