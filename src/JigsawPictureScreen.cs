/*
 * Grid of picture pieces. Setup, a context-menu action, rebuilds the grid from defaultJigsaw plus
 * 151 clones in alternating colours and keeps them in a serialized list. Enable shows the screen
 * with each piece's state, and EnableWithBFD also keeps the pieces to animate. OnEnterAnimationEnd
 * then plays Off on those pieces, and OnExitAnimationEnd ends the JigsawTake menu event and hides
 * the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JigsawPictureScreen : MonoBehaviour
{
    [SerializeField, HideInInspector]
    List<JigsawPictureElement> jigsaws = new List<JigsawPictureElement>();

    // Setup
    public int widthCount;
    public Transform jigsawsRoot;
    public JigsawPictureElement defaultJigsaw;
    int[] jigsawsToUnlock;

    public Color oddColor;
    public Color evenColor;

    public Button closeButton;
    public Button shareButton;
    public ShareScreenshootSettings screenshootShareSettings;

    Animator animator;

    void Awake()
    {
        this.closeButton.onClick.AddListener(OnCloseButtonPress);
        this.shareButton.onClick.AddListener(OnShareButtonPress);
        animator = GetComponent<Animator>();
    }

    [ContextMenu("Setup")]
    public void Setup()
    {
        // Keeps child 0, the template, and destroys the rest immediately, as deferred Destroy does
        // not run in edit mode.
        while (jigsawsRoot.childCount > 1)
        {
            Transform child = jigsawsRoot.GetChild(1);
            DestroyImmediate(child.gameObject);
        }

        jigsaws.Clear();

        jigsaws.Add(defaultJigsaw);
        defaultJigsaw.Setup();

        bool jigsawStateChange = false;

        for (int i = 0; i < 151; i++)
        {
            GameObject jigsaw = Instantiate(defaultJigsaw.gameObject, jigsawsRoot);
            jigsaw.name = defaultJigsaw.name;

            // Flips the colour pattern at each row width so adjacent rows start on opposite
            // colours; with widthCount 4, clones 3, 7 and 11 flip it.
            if ((i + 1) % widthCount == 0)
            {
                jigsawStateChange = !jigsawStateChange;
            }

            if(jigsawStateChange == false)
            {
                jigsaw.GetComponent<Image>().color = i % 2 == 0 ? evenColor : oddColor;
            }
            else
            {
                jigsaw.GetComponent<Image>().color = i % 2 == 0 ? oddColor : evenColor;
            }

            JigsawPictureElement jigsawPictureElement = jigsaw.GetComponent<JigsawPictureElement>();
            jigsawPictureElement.Setup();
            jigsaws.Add(jigsawPictureElement);
        }
    }

    public void Enable(bool[] jigsawsState)
    {
        base.gameObject.SetActive(true);

        // Needs a state for each listed piece; a shorter array throws.
        for (int i = 0; i < jigsaws.Count; i++)
        {
            jigsaws[i].SetInitialState(jigsawsState[i]);
        }

        // Cleared so a plain open animates no pieces from an earlier take.
        jigsawsToUnlock = new int[0];
    }

    public void EnableWithBFD(bool[] jigsawsState, int[] jigsawsToUnlock)
    {
        Enable(jigsawsState);

        animator.Update(Time.deltaTime);
        // Set after Enable, which clears this field.
        this.jigsawsToUnlock = jigsawsToUnlock;
    }

    void OnCloseButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CloseButtonPress);
        animator.SetTrigger("Exit");
    }

    void OnShareButtonPress()
    {
        this.screenshootShareSettings.TakeFullScreenshoot();
    }

    void OnEnterAnimationEnd()
    {
        if (jigsawsToUnlock.Length > 0)
        {
            for (int i = 0; i < jigsawsToUnlock.Length; i++)
            {
                jigsaws[jigsawsToUnlock[i]].Disable();
            }
        }
    }

    void OnExitAnimationEnd()
    {
        MainMenuController.Instance.EndEvent("JigsawTake");
        base.gameObject.SetActive(false);
    }
}
