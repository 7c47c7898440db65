/*
 * Wires the attached Button to open the game's store page. Refresh replaces all click listeners
 * with a single one that calls InstallGame, so assigning a new game does not stack handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.Http;
using RensaVia.CrossPromotion;

[RequireComponent(typeof(Button))]
public class HyperCrossInstallButton : MonoBehaviour
{   
    private Button _button;
    private HyperGame _game;

    public Button button
    {
        get
        {
            if (_button == null)
                _button = GetComponent<Button>();
            return _button;
        }
        set { _button = value; Refresh(); }
    }

    public HyperGame game { get { return _game; } set { _game = value; Refresh(); } }

    private void Awake()
    {
        Refresh();
    }


    public void Refresh()
    {
        if (game == null)
            return;

        // Removing first keeps exactly one listener no matter how often Refresh runs.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() => InstallGame());
    }

    public void InstallGame()
    {
        // Android uses androidLink; every other runtime platform, the editor included, uses
        // iOSLink.
        Application.OpenURL(Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
    }


}
