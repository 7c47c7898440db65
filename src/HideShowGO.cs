/*
 * Lets UI events show or hide any GameObject or one configured target, and hides that target when
 * Escape is pressed while this component's own GameObject is active.
 */
using UnityEngine;

public class HideShowGO : MonoBehaviour
{
    public GameObject goToHideOnEscape;

    public void HideGameObject(GameObject go)
    {
        go.SetActive(false);
    }

    public void ShowGameObject(GameObject go)
    {
        go.SetActive(true);
    }

    public void ShowGO()
    {
        goToHideOnEscape.SetActive(true);
    }

    public void HideGo()
    {
        goToHideOnEscape.SetActive(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && gameObject.activeSelf)
        {
            if (goToHideOnEscape != null)
                goToHideOnEscape.SetActive(false);
        }
    }
}
