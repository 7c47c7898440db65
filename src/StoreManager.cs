/*
 * Shows a store canvas with several screens, one open at a time, and a coin counter kept in step
 * with the currency. Opening keeps the screens that are not excluded, sizes the selector to them
 * and opens the requested one. A selector change closes the current screen, opens the new one and
 * then tells the selector the swap has ended. Closing plays a sound, closes the screen, starts the
 * exit animation and calls any stored callback; the end of the animation hides the canvas.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using RensaVia.AudioManagement;
using TMPro;

public class StoreManager : MonoBehaviour
{
    private static StoreManager instance;
    public static StoreManager Instance
    {
        get
        {
            // Searches the scene first and loads the prefab only when none exists, so the first
            // access can create the store.
            if (instance == null)
            {
                instance = FindObjectOfType<StoreManager>();
                if (instance == null)
                {
                    instance = Instantiate(Resources.Load<StoreManager>("Prefabs/Store"));
                    instance.canvas.worldCamera = Camera.main;
                }
            }
            return instance;
        }
    }

    public Canvas canvas;
    public Animator animator;
    public TextMeshProUGUI screenNameText;
    [Space]
    public TextMeshProUGUI coinsCounterText;
    public Button closeButton;
    [Space]
    public StoreScreen[] screens;

    private StoreScreen currentScreen;
    [HideInInspector]
    public UnityEvent onExitAnimationEnd = new UnityEvent();
    private System.Action onClose;

    [Space]
    public NodeSelector selector;

    private List<StoreScreen> avaliableScreens = new List<StoreScreen>();

    private void Awake() 
    {
        // Reading Instance here may itself find this object, which then passes the check.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        closeButton.onClick.AddListener(OnCloseButtonPress);
        selector.onSelectionChange.AddListener(OnSelectionChange);

        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);

        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    private void Start()
    {
        OnCoinCountChange(CurrencyManager.CoinCount);
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        canvas.worldCamera = Camera.main;
    }

    private void OnCoinCountChange(int newCoinCount)
    {
        coinsCounterText.text = newCoinCount.ToString();
    }

    public void OnCloseButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);
        currentScreen.Close();
        animator.SetTrigger("Exit");
        if (onClose != null) onClose();
    }

    //Animation Event
    public void OnExitAnimationEnd()
    {
        canvas.gameObject.SetActive(false);
        onExitAnimationEnd.Invoke();
    }

    private void OnSelectionChange(int index)
    {
        StoreScreen screen = avaliableScreens[index];
        screenNameText.text = screen.screenName;
        ChangeScreenSelection(screen);
    }

    public static void Open(StoreScreenType screenType, params StoreScreenType[] excludedScreens)
    {
        Instance.onClose = null;
        Instance.DoOpen(screenType, excludedScreens);
    }

    public static void Open(StoreScreenType screenType, System.Action onClose, params StoreScreenType[] excludedScreens)
    {
        // The callback is kept until the next open replaces it; the overload without a callback
        // clears it.
        Instance.onClose = onClose;
        Instance.DoOpen(screenType, excludedScreens);
    }

    private void DoOpen(StoreScreenType screenType, params StoreScreenType[] excludedScreens)
    {
        CheckForAvaliableScreens(excludedScreens);
        // The selector gets one entry for each kept screen.
        selector.Initialize(avaliableScreens.Count);

        // The requested type must be among the kept screens; otherwise FindIndex returns -1 and
        // indexing throws.
        int targetIndex = avaliableScreens.FindIndex(screen => screen.screenType == screenType);

        currentScreen = avaliableScreens[targetIndex];
        screenNameText.text = currentScreen.screenName;
        currentScreen.Open();

        canvas.gameObject.SetActive(true);

        selector.SetSelection(targetIndex);
    }

    private void ChangeScreenSelection(StoreScreen screen)
    {
        // currentScreen changes only inside the close callback, so it points at the old screen
        // until that screen has finished closing.
        currentScreen.Close(() =>
        {
            currentScreen = screen;
            currentScreen.Open(() => 
            {
                selector.SelectionChangeEnd();
            });
        });
    }

    private void CheckForAvaliableScreens(StoreScreenType[] excludedScreens)
    {
        avaliableScreens.Clear();
        foreach (StoreScreen screen in screens)
        {
            // Kept screens stay in the order of the screens array, so selector indices line up
            // with avaliableScreens.
            if (excludedScreens.Length > 0)
            {
                bool continueNext = false;
                foreach (StoreScreenType t in excludedScreens)
                {
                    if (screen.screenType == t)
                    {
                        continueNext = true;
                        break;
                    }
                }
                if (continueNext) continue;
            } 
            avaliableScreens.Add(screen);
        }
    }
}
