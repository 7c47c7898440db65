/*
 * Keeps the coin balance in PlayerPrefs and broadcasts it through the static onCoinCountChange
 * event on every set, at start-up and after each scene load, so listeners stay current. One
 * CurrencyManager is found or created on demand and survives scene changes.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class CurrencyManager : MonoBehaviour
{
    // Variables
    public const string CoinCountKey = "CoinCount";
    static CurrencyManager instance;

    public static UnityEventT<int> onCoinCountChange = new UnityEventT<int>();

    // Proeprties
    static CurrencyManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<CurrencyManager>();
                if (instance == null)
                {
                    instance = new GameObject("CurrencyManager", typeof(CurrencyManager)).GetComponent<CurrencyManager>();
                }
            }
            return instance;
        }
    }

    public static int CoinCount
    {
        get => PlayerPrefs.GetInt(CoinCountKey);
        set
        {
            // A negative result becomes 0 before listeners hear it and before it is saved, so
            // spending more than the balance leaves 0.
            value = Mathf.Clamp(value, 0, int.MaxValue);
            onCoinCountChange.Invoke(value);

            PlayerPrefs.SetInt(CoinCountKey, value);
        }
    }

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(this);

        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void Start()
    {
        onCoinCountChange.Invoke(CoinCount);
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        onCoinCountChange.Invoke(CoinCount);
    }
}
