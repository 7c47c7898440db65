/*
 * Holds the left and right on-screen buttons; each button raises onPress on every frame while a
 * pointer is held down on it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CharacterFlipButtonsController : Singleton<CharacterFlipButtonsController> {

    public VirtualButton leftButton;
    public VirtualButton rightButton;

}

public class VirtualButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    private bool pressing;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent onPress = new UnityEngine.Events.UnityEvent();
    public KeyCode simultionKey;

    private void Update() {
        // Fires once per frame for the whole press, not once per press.
        if (pressing) onPress.Invoke();
    }

    public void OnPointerDown(PointerEventData eventData) {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData) {
        pressing = false;
    }

}
