/*
 * Mud overlay: Enable rebuilds the shuffle and activates the content, or fires Show on all
 * particles if already active; each HideParticle hides the next shuffled particle, so Enable must
 * come first.
 */
using UnityEngine;

public class MudEffect : Singleton<MudEffect>
{
    public GameObject content;

    public Animator[] particles;

    ShuffleArray<Animator> shuffleParticles;

    public void Enable()
    {
        shuffleParticles = new ShuffleArray<Animator>(particles);

        if(content.activeSelf == false)
        {
            content.SetActive(true);
        }
        else
        {
            foreach (var particle in particles)
            {
                particle.SetTrigger("Show");
            }
        }
    }

    public void HideParticle()
    {
        shuffleParticles.GetElement().SetTrigger("Hide");
    }
}
