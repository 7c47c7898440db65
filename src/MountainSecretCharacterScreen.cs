/*
 * Shows a hidden character's mesh and texture; the close button plays a sound and sets the Exit
 * animator trigger. OnCloseAnimationEnd then ends the SecretCharacterUnlock event on the main menu
 * controller and hides the screen.
 */
using RensaVia.AudioManagement;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MountainSecretCharacterScreen : MonoBehaviour
{

	[Header("References")]
	public MeshFilter modelFilter  = null;
	public MeshRenderer modelRenderer = null;
	public Button closeButton = null;

	public Button shareButton = null;
	public ShareScreenshootSettings screenshootShareSettings;

	Animator animator;

	[HideInInspector]
	public UnityEvent onCloseAnimationEnd = new UnityEvent();

	void Awake()
	{
		animator = GetComponent<Animator>();
		closeButton.onClick.AddListener(OnCloseButtonPress);
		shareButton.onClick.AddListener(OnShareButtonPress);
	}

    /// <summary>
    /// Unlike the regular character screen, this takes no callback, because the close step always
    /// ends the same main menu event.
    /// </summary>
    public void Enable(CharacterData secretCharacterData)
    {
        modelFilter.mesh = secretCharacterData.mesh;
        modelRenderer.material.mainTexture = secretCharacterData.texture;
        gameObject.SetActive(true);
    }

	private void OnCloseButtonPress()
	{
		Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);
		animator.SetTrigger("Exit");
	}

	public void OnCloseAnimationEnd()
	{
		MainMenuController.Instance.EndEvent("SecretCharacterUnlock");
		gameObject.SetActive(false);
	}

	void OnShareButtonPress()
	{
		screenshootShareSettings.TakeRectScreenshoot();
	}
}
