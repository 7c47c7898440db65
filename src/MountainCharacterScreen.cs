/*
 * Shows a character's mesh and texture on a model and hides it through an Exit animation. The
 * close button plays a sound and sets the Exit trigger, and OnCloseAnimationEnd then runs the
 * callback given to Enable before it deactivates the screen.
 */
using System;
using RensaVia.AudioManagement;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MountainCharacterScreen : MonoBehaviour
{

	[Header("References")]
	public MeshFilter modelFilter  = null;
	public MeshRenderer modelRenderer = null;
	public Button closeButton = null;
	Action onClose;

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

    public void Enable(CharacterData characterData, Action onClose)
    {
        this.onClose = onClose;
        modelFilter.mesh = characterData.mesh;
        // Renderer.material gives this renderer its own material instance, so the texture change
        // doesn't affect other objects that share the material.
        modelRenderer.material.mainTexture = characterData.texture;
        gameObject.SetActive(true);
    }

	private void OnCloseButtonPress()
	{
		Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);
		animator.SetTrigger("Exit");
	}

	public void OnCloseAnimationEnd()
	{
		if (onClose != null)
			onClose();
		gameObject.SetActive(false);
	}

	void OnShareButtonPress()
	{
		screenshootShareSettings.TakeRectScreenshoot();
	}
}
