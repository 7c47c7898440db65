/*
 * Gives static access to a set of tool managers through one scene object. The Instance getter
 * looks for an existing Hyper in the scene. If none is found, it instantiates the prefab loaded
 * from Resources, so the first static access can create the object. Each static property forwards
 * to a serialized field assigned in the Inspector, and Start initializes the managers in a fixed
 * order.
 */
using RensaVia.CentrilizedManager;
using UnityEngine;

public class Hyper : MonoBehaviour
{
    /// <summary>
    /// Cached instance; it is null until the first Instance access, and after the object is
    /// destroyed Unity's null comparison makes the getter search again.
    /// </summary>
    protected static Hyper _instance;

    protected static Hyper Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<Hyper>();
                if (_instance == null)
                {
                    // Only reached when no Hyper exists in the loaded scenes; the prefab must
                    // exist at this Resources path, and the manager references then come from the
                    // prefab's serialized fields.
                    _instance = Instantiate(Resources.Load<Hyper>("Prefabs/Hyper"));
                }
            }

            return _instance;
        }
    }

    /// <summary>
    /// Every static accessor below goes through Instance, so reading any of them can create the
    /// object on demand.
    /// </summary>
    public static NotificationManager Notifications { get { return Instance.notificationManager; } }
    [SerializeField]
    private NotificationManager notificationManager;

    public static RateMeManager RateMe { get { return Instance.rateMeManager; } }
    [SerializeField]
    private RateMeManager rateMeManager;

    public static ShareManager Share { get { return Instance.share; } }
    [SerializeField]
    private ShareManager share;
    
    public static GameServicesManager GameServices { get { return Instance.gameServices; } }
    [SerializeField]
    private GameServicesManager gameServices;

    public static ToolAudioManager AudioManager { get { return Instance.audioManager; } }
    [SerializeField]
    private ToolAudioManager audioManager;

    public static ToolAdsManager Ads { get { return Instance.adsManager; } }
    [SerializeField]
    private ToolAdsManager adsManager;

    public static PopupNavigationController PopUp { get { return Instance.popUpManager; } }
    [SerializeField]
    private PopupNavigationController popUpManager;

    public static ToolIAPManager IAP { get { return Instance.iapManager; } }
    [SerializeField]
    private ToolIAPManager iapManager;


    private void Start()
    {
        InitManagers();
    }

    private void InitManagers()
    {
        // The popup controller is the only optional one; the other four are initialized in the
        // order notifications, audio, ads, in-app purchases.
        if (popUpManager != null)
            popUpManager.Init();

        notificationManager.Init();
        audioManager.Init();
        adsManager.Init();
        iapManager.Init();
    }
}
