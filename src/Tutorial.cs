/*
 * Tutorial steps are defined in a ScriptableObject asset loaded from Resources, and each
 * scene-side TutorialBlockInstance ties one step to its UI. On Start, TutorialController
 * initializes every instance, which looks up its config by key and wires up its OK button. The
 * static Trigger and Finish calls then find an instance by key and move it from untriggered, to
 * triggered, to finished. Initialize must run before Trigger or Finish, because those read the
 * Triggered and Finished flags on the config it loads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

[CreateAssetMenu(fileName = "TutorialManager", menuName = "Other Managers/Tutorial Manager")]
public class Tutorial : ScriptableObject
{
    public const string PathInResources = "Others/TutorialManager";

    public List<TutorialBlock> blocks;

    private static Tutorial instance;
    private static Tutorial Instance
    {
        get
        {
            // The asset is cached after the first load succeeds; if it is missing, the load and
            // the error log repeat on every access.
            if (instance == null)
            {
                instance = Resources.Load<Tutorial>(PathInResources);
                if (instance == null)
                {
                    Debug.LogErrorFormat("Tutorial Manager din't found in {0}", PathInResources);
                }
            }

            return instance;
        }
    }

    public static Dictionary<TutorialKey, TutorialBlock> Blocks
    {
        get
        {
            // A new dictionary is built on every access. Add throws if two blocks share a key.
            var configDictionary = new Dictionary<TutorialKey, TutorialBlock>();

            foreach (var block in Instance.blocks)
            {
                configDictionary.Add(block.key, block);
            }

            return configDictionary;
        }
    }
}

[System.Serializable]
public class TutorialBlockInstance
{
    public TutorialBlock config;

    public TextMeshProUGUI messageText;

    public Button okButton;
    private Action onOkButtonPressAction;

    public GameObject[] objectsToHide;
    public GameObject[] objectsToShow;

    public virtual bool Trigger(Action onOkButtonPress)
    {
        // Returns false once a block has been triggered or finished, so each block runs at most
        // once.
        if (config.Triggered || config.Finished)
        {
            return false;
        }

        this.onOkButtonPressAction = onOkButtonPress;
        config.Triggered = true;

        if (messageText != null)
        {
            messageText.text = config.message;
        }

        foreach (var item in objectsToShow)
        {
            item.SetActive(true);
        }

        return true;
    }

    public virtual bool Finish()
    {
        // Finish only acts on a triggered, unfinished block; a second Finish returns false.
        if ((!config.Triggered) || (config.Finished))
        {
            return false;
        }

        config.Triggered = false;
        config.Finished = true;

        foreach (var item in objectsToShow)
        {
            item.SetActive(false);
        }

        // These objects were hidden in Initialize and are revealed only when the block finishes.
        foreach (var item in objectsToHide)
        {
            item.SetActive(true);
        }

        return true;
    }

    public void Initialize()
    {
        // Load block config
        config = Tutorial.Blocks[config.key];
        
        // Add events
        if (okButton != null)
        {
            okButton.onClick.AddListener(OnOkButtonPress);
        }

        // Hide required game objects
        foreach (var item in objectsToHide)
        {
            // Stays hidden until the block is finished, so an already finished block shows these
            // at once.
            item.SetActive(config.Finished);
        }
    }

    void OnOkButtonPress()
    {
        // The callback runs before Finish, so it still sees the block as triggered.
        if (onOkButtonPressAction != null)
        {
            onOkButtonPressAction();
        }

        this.Finish();
    }
}

public class TutorialController : MonoBehaviour
{
    private static TutorialController instance;
    private static TutorialController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<TutorialController>();
            }
            return instance;
        }
    }

    public List<TutorialBlockInstance> blocks = new List<TutorialBlockInstance>();

    void Start()
    {
        foreach (var item in blocks)
        {
            item.Initialize();
        }
    }

    public static bool Trigger(TutorialKey key, Action onOkButtonPress = null)
    {
        // The key must belong to one of the listed instances; when several share it, the first one
        // is used.
        var blockInstance = Instance.blocks.Find(block => block.config.key == key);
        return blockInstance.Trigger(onOkButtonPress);
    }

    public static bool Finish(TutorialKey key)
    {
        var blockInstance = Instance.blocks.Find(block => block.config.key == key);
        return blockInstance.Finish();
    }
}
