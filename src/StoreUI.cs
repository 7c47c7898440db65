/*
 * Runs the store's weekly special deal: the next deal time lives in DatesManager, while the deal
 * index and badge flag live in PlayerPrefs. While the window and its time label are visible,
 * FixedUpdate reads TimeLeft, whose getter rotates the deal once the stored time passes and shows
 * it through SetDeal. PurchaseCompleted sends a first-purchase analytics event, hides deal prompts
 * and marks subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using TMPro;
using RensaVia.CentrilizedManager;
using UnityEngine.Analytics;

public class StoreUI : MonoBehaviour
{

	#region Variables

	private int CoinsTicks = 4;

	[SerializeField] private TextMeshProUGUI GoldLabel = null;
	[SerializeField] private TextMeshProUGUI GemLabel = null;

	public GameObject StoreWindow;

	public Transform PageSelector;
	public Transform[] PageCircles;

	public GameObject[] specialDeals;

	public Transform[] dealButtons;

	/// <summary>
	/// Static, so every StoreUI instance shares it; set when a subscription purchase completes.
	/// </summary>
	public static bool justBoughtSubscription;
	public TextMeshProUGUI TimeLeftLabel;

	public GameObject specialDealPopUp;
	public GameObject specialDealNotification;

	#endregion

	#region Properties

	/// <summary>
	/// With no stored date, resets the deal index to 0, raises the badge flag and stores the next
	/// Sunday at 10:00. The offset is 7 minus DayOfWeek days, so a Wednesday (3) gives four days
	/// and a Sunday (0) a full week.
	/// </summary>
	public static DateTime NextDealTime
	{
		get
		{
			if (DatesManager.GetDate("GEMDOG_DealTime") == DateTime.MinValue)
			{
				PlayerPrefs.SetInt("GemDogSpecialDeal", 0);
				PlayerPrefs.SetInt("ShowSpecialDealNotificationBadge", 1);
				DateTime d = UnbiasedTime.Instance.Now().AddDays(7 - (int) UnbiasedTime.Instance.Now().DayOfWeek);
				NextDealTime = new DateTime(d.Year, d.Month, d.Day, 10, 0, 0);
			}

			return DatesManager.GetDate("GEMDOG_DealTime");
		}
		set { DatesManager.UpdateDate("GEMDOG_DealTime", value); }
	}

	private string TimeLeft
	{
		get
		{
			TimeSpan t = NextDealTime - UnbiasedTime.Instance.Now();

			if (NextDealTime == DateTime.MinValue)
			{
				PlayerPrefs.SetInt("GemDogSpecialDeal", 0);
				PlayerPrefs.SetInt("ShowSpecialDealNotificationBadge", 1);
				SetDeal();
			}
			else if (NextDealTime < UnbiasedTime.Instance.Now())
			{
				// Random.Range with int bounds excludes the maximum, so 4 or 5 is added; modulo 3
				// that shifts an index of 0 to 2 by 1 or 2, always to a different deal.
				int r = (PlayerPrefs.GetInt("GemDogSpecialDeal") + UnityEngine.Random.Range(4, 6))%3;
				
				PlayerPrefs.SetInt("ShowSpecialDealNotificationBadge", 1);
				PlayerPrefs.SetInt("GemDogSpecialDeal", r);
			}
			
			// Once the stored time has passed, the next Sunday at 10:00 is stored and the new deal
			// shown.
			if (NextDealTime < UnbiasedTime.Instance.Now())
			{
				Debug.Log((int) UnbiasedTime.Instance.Now().DayOfWeek);
				DateTime d = UnbiasedTime.Instance.Now().AddDays(7 - (int) UnbiasedTime.Instance.Now().DayOfWeek);

				NextDealTime = new DateTime(d.Year, d.Month, d.Day, 10, 0, 0);
				SetDeal();
			}
			
			if (t.Days > 0)
			{
			}

			return string.Empty;
		}
	}

	#endregion

	#region MonoBehaviour

	void Start()
	{
	}

	public void OnEnable()
	{
		SetDeal();
	}

	private void FixedUpdate()
	{
		if (StoreWindow.activeInHierarchy && TimeLeftLabel.gameObject.activeInHierarchy)
			TimeLeftLabel.text = " " + TimeLeft;
	}

	#endregion

	#region Methods

	/// <summary>
	/// specialDeals needs at least three entries; only the one at the stored index stays active.
	/// </summary>
	private void SetDeal()
	{
		var index = PlayerPrefs.GetInt("GemDogSpecialDeal");
		for (var i = 0; i < 3; i++)
		{
			specialDeals[i].SetActive(i == index);
		}
	}

	public void TransformGemsToCoins(Transform caller)
	{
	}

	private IEnumerator ShakeRoutine()
	{
		float EndSHake = Time.time + 0.5f;
		while (Time.time < EndSHake)
		{
			yield return new WaitForSeconds(0.03f);
		}
	}

	private void TriggerCoinsToGemsReward()
	{
	}

	private void TriggerGemsReward(int value)
	{
	}

	private void TriggerCoinsReward(int value)
	{
	}

	private void AddSingleCoin()
	{
	}

	private void AddSingleReward()
	{
	}

	/// <summary>
	/// A Page outside PageCircles leaves the selector where it is.
	/// </summary>
	public void UpdatePage(int Page)
	{
		for (var i = 0; i < PageCircles.Length; i++)
		{
			if (Page == i)
			{
				PageSelector.transform.position = PageCircles[i].transform.position;
			}
		}
	}

	#endregion

	#region Events

	private void PurchaseCompleted(Product product)
	{
		if (!gameObject.activeInHierarchy)
			return;

		int itemId = 1;

		// The FirstPurchase key makes the event fire only while it is unset. Type buckets itemId:
		// up to 2 is Normal, up to 6 is Special Deal, otherwise Other.
		if (!PlayerPrefs.HasKey("FirstPurchase"))
		{
			PlayerPrefs.SetInt("FirstPurchase", 1);

			Analytics.CustomEvent("FirstPurchase", new Dictionary<string, object>
			{
				{
					"DaysAfterFirstLogin",
					(UnbiasedTime.Instance.Now() - DatesManager.GetDate("FirstLogin")).Days
				},
				{
					"Type",
					itemId <= 2 ? "Normal" :
					itemId <= 6 ? "Special Deal" :
					"Other"
				},
				{
					"Index",
					itemId
				}
			});
		}

		// Items from 4 up hide the deal pop-up and notification and clear the badge flag that
		// NextDealTime and TimeLeft raise.
		if (itemId >= 4)
		{
			specialDealPopUp.SetActive(false);
			specialDealNotification.SetActive(false);
			PlayerPrefs.SetInt("ShowSpecialDealNotificationBadge", 0);
		}

		switch (itemId)
		{
			case 0:
				Debug.Log("0");
				break;
			case 1:
				Debug.Log("1");
				break;
			case 2:
				Debug.Log("2");
				break;
			case 4:
				Debug.Log("4"
				);
				break;
			case 5:
				Debug.Log("5");
				break;
			case 6:
				Debug.Log("6");
				break;
			// Subscription purchase: records SubscribeFirstTime and sets the shared
			// justBoughtSubscription flag.
			case 11:
				if (PlayerPrefs.GetInt("SubscribeFirstTime") == 0)
				{
					PlayerPrefs.SetInt("SubscribeFirstTime", 1);
				}

				justBoughtSubscription = true;
				PlayerPrefs.SetInt("LastSubscriptionCheck", 1);
				break;
		}
	}

	#endregion
}
