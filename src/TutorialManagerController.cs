/*
 * Keeps one scene object whose destruction clears the Triggered flag of every tutorial block;
 * CreateInstance reuses a controller already in the scene before it makes a new one.
 */
using UnityEngine;

public class TutorialManagerController : MonoBehaviour
{
    public static TutorialManagerController Instance { get; private set; }

    void OnDestroy()
    {
        TutorialManager.ClearAllTriggered();
    }

    public static void CreateInstance()
    {
        if (Instance == null)
        {
            Instance = FindObjectOfType<TutorialManagerController>();
            if(Instance == null)
            {
                Instance = new GameObject(nameof(TutorialManagerController), typeof(TutorialManagerController)).GetComponent<TutorialManagerController>();
                // Only a newly created controller is kept across scene loads.
                DontDestroyOnLoad(Instance);
            }
        }
    }
}
