/*
 * Writes the assigned game's name into a Text component on the same GameObject; assigning game or
 * text refreshes it, and nothing changes while game is null.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.Http;
using RensaVia.CrossPromotion;

public class HyperCrossGameName : MonoBehaviour {

	private Text _text;
    private HyperGame _game;

    /// <summary>
    /// There is no RequireComponent here, so this lookup returns null when the GameObject has no
    /// Text.
    /// </summary>
    public Text text { get {
            if (_text == null)
                _text = GetComponent<Text>();
            return _text;
        }
        set { _text = value; Refresh(); } }

    public HyperGame game { get { return _game; } set { _game = value; Refresh(); } }



    private void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        if (game == null)
            return;

        text.text = game.name;
    }
}
