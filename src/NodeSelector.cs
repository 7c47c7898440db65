/*
 * Page-dot selector: the previous and next buttons step a wrapping index over the first lenght
 * nodes and reparent the selection indicator under the chosen node. Each press locks both buttons
 * and raises onSelectionChange with the new index; whoever handles it must call SelectionChangeEnd
 * to unlock them. Initialize sets the range, and SetSelection jumps to an index without raising
 * the event.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.AudioManagement;

public class NodeSelector : MonoBehaviour
{
    public Button previousButton;
    public Button nextButton;

    [Space]
    public RectTransform selectionIndicator;
    public RectTransform[] nodes;

    public int CurrentSelected
    {
        get
        {
            return currentSelected;
        }
        private set
        {
            // Wraps around: with lenght 3, stepping to 3 gives 0 and stepping to -1 gives 2.
            if (value > lenght - 1)
            {
                value = 0;
            }
            else if (value < 0)
            {
                value = lenght - 1;
            }
            currentSelected = value;
        }
    }
    private int currentSelected;

    private RectTransform root;
    private int lenght;

    public UnityEventT<int> onSelectionChange = new UnityEventT<int>();


    private void Awake()
    {
        root = GetComponent<RectTransform>();

        previousButton.onClick.AddListener(OnPreviousButtonPress);
        nextButton.onClick.AddListener(OnNextButtonPress);
    }

    public void Initialize(int lenght)
    {
        // A single page needs no selector, so the whole object is hidden.
        if (lenght == 1)
        {
            gameObject.SetActive(false);
        }
        else if(!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        this.lenght = lenght;

        for (int i = 0; i < nodes.Length; i++)
        {
            // Only the first lenght nodes are shown; extra nodes in the array stay hidden.
            if (i < lenght)
            {
                nodes[i].gameObject.SetActive(true);
            }
            else
            {
                nodes[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetSelection(int index)
    {
        // Initialize must run first, since the wrap in CurrentSelected uses lenght.
        CurrentSelected = index;
        SetSelectionIndicator();
    }

    private void SetSelectionIndicator()
    {
        if (root == null)
        {
            root = GetComponent<RectTransform>();
        }

        // Passing worldPositionStays false keeps the indicator's local layout relative to its new
        // parent node.
        selectionIndicator.SetParent(nodes[CurrentSelected], false);
    }

    private void OnPreviousButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        SetInteractionState(false);

        CurrentSelected--;

        SetSelectionIndicator();

        onSelectionChange.Invoke(CurrentSelected);
    }

    private void OnNextButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        SetInteractionState(false);

        CurrentSelected++;

        SetSelectionIndicator();

        onSelectionChange.Invoke(CurrentSelected);
    }

    private void SetInteractionState(bool state)
    {
        previousButton.interactable = state;
        nextButton.interactable = state;
    }

    public void SelectionChangeEnd()
    {
        SetInteractionState(true);
    }
}
