/*
 * Shows the message stored under this block's key and turns on a set of objects when the block is
 * triggered, then turns them off again on finish. The optional OK button finishes the block's
 * entry in the tutorial manager.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class BasicTutorialBlock : TutorialBlockBase 
{
    public TextMeshProUGUI messageText;
    public Button okButton;

    public GameObject[] objectsToShow;

    public override void Awake()
    {
        base.Awake();

        // The button may be left unassigned, in which case nothing in this class finishes the
        // block.
        if(okButton != null)
            okButton.onClick.AddListener(OnOkButtonPress);
    }

    public override void OnTrigger()
    {
        base.OnTrigger();

        messageText.text = TutorialManager.Blocks[key].message;

        foreach (var obj in objectsToShow)
        {
            obj.SetActive(true);
        }
    }

    public override void OnFinish()
    {
        base.OnFinish();

        foreach (var obj in objectsToShow)
        {
            obj.SetActive(false);
        }
    }

    private void OnOkButtonPress()
    {
        TutorialManager.Blocks[key].Finish();
    }
}
