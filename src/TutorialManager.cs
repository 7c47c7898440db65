/*
 * Gives static, key-based access to tutorial blocks stored in one asset, which is loaded from
 * Resources on first use. Every call goes through Instance, which in play mode also makes sure a
 * TutorialManagerController exists, so that its destruction clears the Triggered flags. Trigger
 * lets only one block run at a time: if another block is already triggered, the request is
 * deferred to that block's finish event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "TutorialManager", menuName = "Other Managers/Tutorial Manager")]
public class TutorialManager : ScriptableObject
{
    public const string PathInResources = "Others/TutorialManager";

    static TutorialManager instance;

    public List<TutorialBlock> blocks = new List<TutorialBlock>();

    static TutorialManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Resources.Load<TutorialManager>(PathInResources);
                if (instance == null)
                    Debug.LogErrorFormat("Tutorial Manager din't found in {0}", PathInResources);
            }
            if (Application.isPlaying && TutorialManagerController.Instance == null)
                TutorialManagerController.CreateInstance();
            return instance;
        }
    }


    /// <summary>
    /// The dictionary is rebuilt on every access, so each lookup costs a full pass over the blocks,
    /// and a duplicate key makes Add throw ArgumentException.
    /// </summary>
    public static Dictionary<TutorialKey, TutorialBlock> Blocks
    {
        get
        {
            var ret = new Dictionary<TutorialKey, TutorialBlock>();
            foreach (TutorialBlock block in Instance.blocks)
            {
                ret.Add(block.key, block);
            }
            return ret;
        }
    }

    /// <summary>
    /// Clears Triggered on every block and leaves Finished untouched.
    /// </summary>
    public static void ClearAllTriggered()
    {
        foreach (var block in Instance.blocks)
        {
            if (block.Triggered)
                block.Triggered = false;
        }
    }

    public static void Reset(TutorialKey key)
    {
        Blocks[key].Triggered = false;
        Blocks[key].Finished = false;
    }

    public static bool CanTrigger(TutorialKey key) => Blocks[key].CanTrigger;
    public static bool Trigger(TutorialKey key, Action onTrigger = null, Action onFinish = null)
    {
        foreach(var block in Instance.blocks)
        {
            // The first triggered block found carries the deferred call, which runs
            // Blocks[key].Trigger when that block's onFinish is raised.
            if(block.Triggered)
            {
                block.onFinish.AddListener(()=> { Blocks[key].Trigger(onTrigger, onFinish); });
                return false;
            }
        }
        return Blocks[key].Trigger(onTrigger,onFinish);
    }
    public static bool Triggered(TutorialKey key) => Blocks[key].Triggered;

    public static bool CanFinish(TutorialKey key) => Blocks[key].CanFinish;
    public static bool Finish(TutorialKey key) => Blocks[key].Finish();
    public static bool Finished(TutorialKey key) => Blocks[key].Finished;
}
