/*
 * Groups the icon, name and install-button components of one game entry; setting game passes the
 * same game to each assigned child, which then refreshes itself.
 */
using UnityEngine;
using RensaVia.CrossPromotion;

public class HyperCrossGameObject : MonoBehaviour
{
    public HyperCrossGameIcon storeIcon;
    public HyperCrossGameName gameName;
    public HyperCrossInstallButton installButton;
    private HyperGame _game;

    public HyperGame game
    {
        get { return _game; }
        set { _game = value; Refresh(); }
    }

    public void Refresh()
    {
        // Each child is optional, and unassigned ones are skipped.
        if (storeIcon != null)
            storeIcon.game = game;
        if (gameName != null)
            gameName.game = game;
        if (installButton != null)
            installButton.game = game;
    }

}
