/*
 * Runs a horizontally looping carousel on top of a ScrollRect. UpdateUI lays slots out left to
 * right. OnScroll runs on every scroll change: it makes the slot within half a step of the centre
 * current, wraps slots that drift past half the strip to the other end, and shrinks slots by their
 * distance from the centre. After a drag or a tap, Update eases content toward the current slot
 * once the ScrollRect's own motion has settled.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class CharacterSelectorScroll : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    // Variables
    public List<CharacterSelectorElement> elements = new List<CharacterSelectorElement>();
    public Vector2 size;
    public float spacing;
    bool snap;
    public float snapSpeed;
    public int visibleElements;

    /// <summary>
    /// Measured from the first two slots in Initialize and used for the centre test, the wrap
    /// distance and the scale falloff, so at least two slots must remain after filtering.
    /// </summary>
    float defaultDistanceBetweenElements;
    float maximunDistanceToCenter;
    float lastScrollVelocity;

    [SerializeField, HideInInspector] ScrollRect scrollRect;
    public RectTransform content;

    int currentElementIndex;
    bool autoMoveToCurrentItem;

    [HideInInspector] public UnityEventT<CharacterSelectorElement, CharacterSelectorElement> onElementSelectionChange = new UnityEventT<CharacterSelectorElement, CharacterSelectorElement>();

    // Properties
    public int CurrentElementIndex
    {
        // Used for taps: raises the event with the old element before storing the new index, and
        // sets autoMoveToCurrentItem so OnScroll stops overriding the index while content glides
        // there.
        set
        {
            autoMoveToCurrentItem = true;
            onElementSelectionChange.Invoke(elements[currentElementIndex], elements[value]);
            currentElementIndex = value;
            snap = true;
        }
        get => currentElementIndex;
    }

    // Methods
    void Awake()
    {
        scrollRect.onValueChanged.AddListener(OnScroll);
    }

    void Start()
    {
        OnScroll(Vector2.zero);
    }

    void Update()
    {
        if (snap)
        {
            // Snapping waits until the horizontal velocity changes by less than 10 between frames,
            // then zeroes it and lerps content to minus the slot's position, which puts that slot
            // at the centre.
            float velocityDiff = Mathf.Abs(scrollRect.velocity.x - lastScrollVelocity);
            lastScrollVelocity = scrollRect.velocity.x;

            if (velocityDiff < 10)
            {
                scrollRect.velocity = Vector2.zero;

                Vector3 destination = -elements[CurrentElementIndex].rectTransform.anchoredPosition;
                content.anchoredPosition = Vector3.Lerp(content.anchoredPosition, destination, snapSpeed * Time.deltaTime);
            }
        }
    }

    public void Initialize(CharacterData[] data)
    {
        for (int i = 0; i < data.Length; i++)
        {
            // Mountain-only characters that are still locked are hidden and removed from the
            // carousel rather than shown with a padlock.
            if (data[i].unlockeableFromMountain && data[i].Lock)
            {
                var element = elements.Find(current => current.characterData == data[i]);
                element.gameObject.SetActive(false);
                elements.Remove(element);
            }
        }
        ReorderElements();

        defaultDistanceBetweenElements = elements[1].rectTransform.anchoredPosition.x - elements[0].rectTransform.anchoredPosition.x;
        // Half the strip length: with 5 slots 300 apart it is 750, so a slot more than 750 right
        // of centre jumps 1500 left to the far end.
        maximunDistanceToCenter = elements.Count * defaultDistanceBetweenElements / 2;
    }

    // Element displacement
    void OnScroll(Vector2 value)
    {
        for (int i = 0; i < elements.Count; i++)
        {
            float distanceToCenter = transform.InverseTransformPoint(elements[i].rectTransform.position).x;

            // Centred means within half a step of the centre, for example within 150 units when
            // slots are 300 apart.
            if (Mathf.Abs(distanceToCenter) < Mathf.Abs(defaultDistanceBetweenElements / 2))
            {
                // While autoMoveToCurrentItem is set after a tap, slots passing the centre neither
                // play the sound nor change the selection; only a drag release clears it.
                if (CurrentElementIndex != i && !autoMoveToCurrentItem)
                {
                    Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);
                    onElementSelectionChange.Invoke(elements[CurrentElementIndex], elements[i]);
                }
                if (!autoMoveToCurrentItem)
                {
                    currentElementIndex = i;
                }
            }

            if (distanceToCenter > maximunDistanceToCenter)
            {
                elements[i].rectTransform.anchoredPosition -= Vector2.right * defaultDistanceBetweenElements * elements.Count;
            }
            else if (distanceToCenter < -maximunDistanceToCenter)
            {
                elements[i].rectTransform.anchoredPosition += Vector2.right * defaultDistanceBetweenElements * elements.Count;
            }
            // Scale falls linearly to 0 at visibleElements/2 steps from centre: with 3 visible
            // slots 300 apart, a slot 225 away gets 225/450 = 0.5 and scale 0.5.
            float visibleDistance = Mathf.Abs(1 / (visibleElements * defaultDistanceBetweenElements / 2) * distanceToCenter);
            float scale = Mathf.Clamp01(1 - visibleDistance);
            elements[i].transform.localScale = Vector3.one * scale;
        }
    }

    public void SetCurrentElementWithoutInterpolation(int characterId)
    {
        CharacterSelectorElement targetElement = elements.First(element => element.characterData.UniqueId == characterId);
        // First needs a slot with this id to exist.
        int elementIndex = elements.IndexOf(targetElement);
        // Moves content directly with no lerp and leaves currentElementIndex unchanged.
        content.anchoredPosition = -elements[elementIndex].rectTransform.anchoredPosition;
    }

    public void ReorderElements()
    {
        // bool.CompareTo puts false before true, so unlocked characters come first; List.Sort is
        // not stable, so order within each group may change.
        elements.Sort((a, b) => a.characterData.Lock.CompareTo(b.characterData.Lock));

        UpdateUI();

        for (int i = 0; i < elements.Count; i++)
        {
            elements[i].Initialize();

            int elementIndex = i;
            // The lambda captures its own copy of the index, so a tap selects the slot by its
            // position in the sorted list.
            elements[i].focusButton.onClick.AddListener(() => CurrentElementIndex = elementIndex);
        }
    }

    public void UpdateUI()
    {
        if (scrollRect == null)
        {
            scrollRect = GetComponent<ScrollRect>();
        }
        if (content == null)
        {
            content = scrollRect.content;
        }
        // Resets content so slot 0 starts centred, and sizes content to a single slot.
        content.anchoredPosition = Vector2.zero;
        content.sizeDelta = size;
        for (int i = 0; i < elements.Count; i++)
        {
            // Slot i sits at i × (size.x + spacing); 200 wide with 50 spacing puts slot 2 at 500.
            elements[i].rectTransform.anchoredPosition = Vector2.right * (size.x + spacing) * i;
            elements[i].rectTransform.sizeDelta = size;
        }
    }

    // Drag callbacks
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Stops snapping so the finger moves freely; OnEndDrag turns it back on and gives
        // selection back to OnScroll.
        snap = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        autoMoveToCurrentItem = false;
        snap = true;
    }
}
