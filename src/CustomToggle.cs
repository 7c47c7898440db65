/*
 * Caches the Toggle on the same GameObject and subscribes OnValueChanged to it in Awake, alongside
 * an on sprite and an off sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomToggle : MonoBehaviour
{
    // Variables
    Toggle toggle;

    public Sprite offSprite;
    public Sprite onSprite;

    // Methods
    void Awake()
    {
        toggle = GetComponent<Toggle>();

        toggle.onValueChanged.AddListener(OnValueChanged);
    }

    void OnValueChanged(bool value)
    {

    }
}
