/*
 * Handles lives for the game. The stored total is kept in PlayerPrefs, and prices and timings are
 * loaded lazily from a ScriptableObject in Resources. Free lives are never stored as a count: they
 * are derived from the time passed since a saved claim date, one per timeForAddFreeLive seconds
 * and capped at MaxFreeLives. Claiming or filling them works only by moving that date.
 */
using System;
using UnityEngine;

[CreateAssetMenu(fileName = "LivesManager", menuName = "Other Managers/Lives Manager", order = 3000)]
public class LivesManager : ScriptableObject {
	public const string PathInResources = "Others/LivesManager";

	public const string TotalLivesKey = "LivesCount";
	public const string AvaliableAdTimeKey = "AvailiableAdTime";

	public const int MaxFreeLives = 3;
	public const string LastFreeLivesClaimDateKey = "LastFreeLivesClaimDate";

	private static LivesManager instance;

	public int oneLivePrice;

	public int livesForCoinsPrice;
	public int livesObtainedForCoins;

	public int livesObtainedForAd;
	public int timeToAvaliableAd;

	public int timeForAddFreeLive;

	#region Properties
	private static LivesManager Instance {
		get {
			if (instance == null) {
				// Loaded on first access and then cached. A missing asset is only logged, so later
				// config reads fail.
				instance = Resources.Load<LivesManager>(PathInResources);

				if (instance == null) {
					Debug.LogErrorFormat("Lives Manager din't found in {0}", PathInResources);
				}
			}

			return instance;
		}
	}

	public static UnityEventT<int> onTotalLivesChange = new UnityEventT<int>();
	public static int TotalLives {
		get {
			return PlayerPrefs.GetInt(TotalLivesKey);
		}
		set {
			// The total is kept at 0 or above. Listeners get the clamped value before it is saved.
			value = Mathf.Clamp(value, 0, int.MaxValue);

			onTotalLivesChange.Invoke(value);
			PlayerPrefs.SetInt(TotalLivesKey, value);
		}
	}

	public static bool LivesAvailable {
		get {
			return TotalLives > 0;
		}
	}

	public static bool InfiniteLives {
		get {
			return false;
		}
	}

	public static int OneLivePrice {
		get {
			return Instance.oneLivePrice;
		}
	}

	public static int LivesObtainedForCoins {
		get {
			return Instance.livesObtainedForCoins;
		}
	}

	public static int LivesForCoinsPrice {
		get {
			return Instance.livesForCoinsPrice;
		}
	}

	public static int LivesObtainedForAd {
		get {
			return Instance.livesObtainedForAd;
		}
	}

	public static AddLiveOption AddLiveOption {
		get {
			// An ad is offered first, but only once the saved ad cooldown date has passed. Coins
			// are offered next if they cover one life.
			TimeSpan timeLeft = DatesManager.GetDate(AvaliableAdTimeKey).Subtract(DateTime.Now);

			if (Hyper.Ads.IsAdAvaible() && timeLeft.Ticks <= 0) {
				return AddLiveOption.Ad;
			}

			if (CurrencyManager.CoinCount >= OneLivePrice) {
				return AddLiveOption.Coins;
			}

			return AddLiveOption.NoneOfAbove;
		}
	}

	public static int FreeLives {
		get {
			// One life per full interval since the last claim, clamped to 0 through 3. For
			// example, with a 600 s interval and 1500 s elapsed, the result is floor(2.5) = 2.
			int claimedLives = (int)Math.Floor(TimeFromLastFreeLivesClaim.TotalSeconds / TimeForAddFreeLive);
			claimedLives = Mathf.Clamp(claimedLives, 0, MaxFreeLives);

			return claimedLives;
		}
	}

	public static int TimeForAddFreeLive {
		get {
			return Instance.timeForAddFreeLive;
		}
	}

	public static TimeSpan LeftTimeForAllFreeLives {
		get {
			// The moment all three lives will be refilled, which is the claim date plus 3
			// intervals, minus now. After that moment the result is zero.
			DateTime timeToMaxFreeLives = LastFreeLivesClaimDate.Add(TimeSpan.FromSeconds(TimeForAddFreeLive * MaxFreeLives));
			TimeSpan timeLeft = timeToMaxFreeLives.Subtract(DateTime.Now);

			if (timeLeft.Ticks < 0) {
				timeLeft = TimeSpan.Zero;
			}

			return timeLeft;
		}
	}

	public static TimeSpan LeftTimeForOneFreeLive {
		get {
			// The remainder gives the time left on the life currently filling. For example, 1000 s
			// left for all lives with a 600 s interval leaves 400 s.
			return TimeSpan.FromSeconds(LeftTimeForAllFreeLives.TotalSeconds % TimeForAddFreeLive);
		}
	}

	public static DateTime LastFreeLivesClaimDate {
		get {
			return DatesManager.GetDate(LastFreeLivesClaimDateKey);
		}
	}

	public static TimeSpan TimeFromLastFreeLivesClaim {
		get {
			return DateTime.Now.Subtract(LastFreeLivesClaimDate);
		}
	}
	#endregion

	#region Methods
	public static UnityEventT<int> onFreeLivesChange = new UnityEventT<int>();

	public static void ResetFreeLives() {
		DateTime newLastFreeLivesClaimDate = DateTime.Now;

		// While refilling is still in progress, the claim date is backdated so the partly filled
		// life keeps its progress. For example, with 600 s intervals and 400 s left on the current
		// life, the date becomes now minus 200 s. When everything is already full, the refill
		// restarts from now.
		if (LeftTimeForAllFreeLives.TotalSeconds > 0) {
			newLastFreeLivesClaimDate = DateTime.Now.Subtract(TimeSpan.FromSeconds(TimeForAddFreeLive - LeftTimeForOneFreeLive.TotalSeconds));
		}

		DatesManager.UpdateDate(LastFreeLivesClaimDateKey, newLastFreeLivesClaimDate);
		onFreeLivesChange.Invoke(0);
	}

	public static void ResetFreeLivesToMax() {
		// Backdating by three full intervals makes FreeLives read 3 immediately.
		DateTime newLastFreeLivesClaimDate = DateTime.Now.Subtract(TimeSpan.FromSeconds(TimeForAddFreeLive * MaxFreeLives));
		DatesManager.UpdateDate(LastFreeLivesClaimDateKey, newLastFreeLivesClaimDate);
		onFreeLivesChange.Invoke(MaxFreeLives);
	}

	public static void ResetLeftAvaliableAdTime() {
		// Stores the next moment an ad can give lives, which AddLiveOption compares against now.
		DatesManager.UpdateDate(AvaliableAdTimeKey, DateTime.Now.Add(TimeSpan.FromSeconds(Instance.timeToAvaliableAd)));
	}
	#endregion
}
