/*
 * Links the current mountain's picture to its screen. The button opens the screen with the saved
 * piece states. The mountain's onJigsawTake event queues a menu event that, when run, unlocks a
 * random batch of locked pieces, saves them and opens the screen with those pieces to animate. The
 * current mountain follows the selector's change event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JigsawPictureManager : MonoBehaviour
{
    public JigsawPictureScreen screen;
    public Button jigsawButton;

    MountainData currentMountainData;
    JigsawPictureData PictureData => currentMountainData.jigsawPictureData;

    void Awake()
    {
        this.currentMountainData = LevelSelectorManager.Instance.CurrentMountain.MountainData;
        // Only the mountain current at Awake gets this listener; later selections change
        // currentMountainData without subscribing.
        this.currentMountainData.onJigsawTake.AddListener(AddJigsawTakeMainMenuEvent);

        jigsawButton.onClick.AddListener(OnJigsawButtonPress);

        LevelSelectorManager.Instance.onMountainSelectectionChange.AddListener(OnMountainSelectionChange);
    }

    void OnMountainSelectionChange(MountainData mountainData)
    {
        this.currentMountainData = mountainData;
    }

    void AddJigsawTakeMainMenuEvent()
    {
        MainMenuController.Instance.AddEvent("JigsawTake", new MainMenuEvent(1, OnJigsawTake));
    }

    void OnJigsawTake()
    {
        if (PictureData.PictureUnlocked)
            return;

        // Read before saving, so the screen opens with the old states and then animates the new
        // pieces.
        bool[] initialJigsawsStates = PictureData.GetJigsawsState();

        List<int> lockedJigsaws = PictureData.GetLockedJigsaws();
        // E.g. 150 pieces with MaxJigsawCount 10 gives 15 per take.
        int jigsawsAmountToTake = (int)Mathf.Floor(PictureData.jigsawCount / currentMountainData.MaxJigsawCount);

        // If fewer than two batches stay locked, this take unlocks all; e.g. 20 locked at 15 per
        // take gives 20.
        if (lockedJigsaws.Count - jigsawsAmountToTake * 2 < 0)
        {
            jigsawsAmountToTake = lockedJigsaws.Count;
        }

        int[] jigsawsToUnlock = new int[jigsawsAmountToTake];

        // Draws without repeats by removing each picked index from the pool.
        for (int i = 0; i < jigsawsAmountToTake; i++)
        {
            int randomIndex = Random.Range(0, lockedJigsaws.Count);
            jigsawsToUnlock[i] = lockedJigsaws[randomIndex];
            lockedJigsaws.RemoveAt(randomIndex);
        }

        for (int i = 0; i < jigsawsAmountToTake; i++)
        {
            PictureData.SetJigsawState(jigsawsToUnlock[i], false);
        }

        screen.EnableWithBFD(initialJigsawsStates, jigsawsToUnlock);
    }

    void OnJigsawButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);
        screen.Enable(PictureData.GetJigsawsState());
    }
}
