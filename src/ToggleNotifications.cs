/*
 * Each time the object is enabled, sets a toggle from the saved notification preference. Changes
 * to the toggle are listened for but do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleNotifications : MonoBehaviour
{

    private Toggle _toggleBox;


    private void Awake()
    {
        _toggleBox = GetComponent<Toggle>();
        _toggleBox.onValueChanged.AddListener(OnToggleChange);
    }

    void OnEnable()
    {
        if (PlayerPrefs.HasKey("NotifcationsRegistered") == true)
        {
            int pref = PlayerPrefs.GetInt("NotifcationsRegistered");

            // A stored 0 shows the toggle on; any other stored value shows it off.
            _toggleBox.isOn = pref == 0;
        }
        else
        {
            _toggleBox.isOn = false;
        }
    }

    private void OnToggleChange(bool value)
    {
    }
}
