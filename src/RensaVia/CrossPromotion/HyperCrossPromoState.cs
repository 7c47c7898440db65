/*
 * Holds the cross-promotion game list in memory and in PlayerPrefs, and relays download results to
 * listeners through static events. SuccesfullCall stores the raw JSON and the current time, parses
 * the list and raises SuccessGamesEvent. FailedCall raises FailedGameEvent, and OnCacheFound
 * raises SuccessGamesEvent with whatever games returns. Reading games applies a one-day expiry
 * based on the stored update time and parses the stored JSON on demand.
 */
using System;
using UnityEngine;
using System.Globalization;

namespace RensaVia.CrossPromotion
{
    /// <summary>
    /// JsonUtility cannot read a bare top-level array, so the response is parsed as an object whose
    /// games field holds the array.
    /// </summary>
    [Serializable]
    public class HyperGames
	{
		public HyperGame[] games;
	}


	public static class CrossPromotionState
	{
		public delegate void CrossPromotionSuccessEvent(HyperGame[] games_list);
		public delegate void CrossPromotionFailedEvent(string response);
		public static event CrossPromotionSuccessEvent SuccessGamesEvent;
		public static event CrossPromotionFailedEvent FailedGameEvent;

		/// <summary>
		/// Format of the stored update time; it is written and parsed with the invariant culture,
		/// so it reads back the same on any device locale.
		/// </summary>
		public const string DATE_FORMAT = "yyyy-MM-dd HH:mm";
		public const string URL = "https://games.example/api/game/";
        public const string LAST_UPDATED_KEY = "HYPER_CROSS_PROMOTION_LAST_UPDATED";
        public const string JSON_STRING_KEY = "HYPER_CROSS_PROMOTION_JSON_STRING";

        private static DateTime? _lasUpdated;
        public static DateTime? lastUpdated
        {
            get
            {
                // Loads the stored time into memory on first read; ParseExact throws if the stored
                // text does not match DATE_FORMAT.
                if (_lasUpdated == null && PlayerPrefs.HasKey(LAST_UPDATED_KEY))
                    _lasUpdated = DateTime.ParseExact(PlayerPrefs.GetString(LAST_UPDATED_KEY), DATE_FORMAT,
                        CultureInfo.InvariantCulture);
                return _lasUpdated;
			}

            set
            {
                _lasUpdated = value;

                // Setting null clears only the memory copy; the stored key keeps its value, so the
                // next read loads it again.
                if (_lasUpdated == null)
                    return;

                // Only minutes are kept, so seconds are lost once the value is reloaded from
                // storage.
                PlayerPrefs.SetString(LAST_UPDATED_KEY, _lasUpdated.Value.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
                Debug.Log($"Last updated: {PlayerPrefs.GetString(LAST_UPDATED_KEY)}");
            }
        }

		private static HyperGame[] _games;
		public static HyperGame[] games
		{ 
			get
			{
				Debug.Log($"Last updated: {lastUpdated}");
				if (lastUpdated == null)
					return null;

				// Example: updated at 09:00 and read at 10:00 the next day gives about 1.04 days,
				// so null is returned as if nothing were stored.
				DateTime updated = (DateTime)lastUpdated;

				// never cache for more than a day
				if ((DateTime.Now - updated).TotalDays > 1)
					return null;

				// Parses stored JSON only when no list is in memory, and only after the expiry
				// check has passed.
				if (_games == null && PlayerPrefs.HasKey(JSON_STRING_KEY))
				{
					_games = JsonUtility.FromJson<HyperGames>(PlayerPrefs.GetString(JSON_STRING_KEY)).games;
				}

				return _games;
			}

			set
			{
				_games = value;
			}
		}

		public static void SuccesfullCall(string response)
		{
			Debug.Log($"WWW Succes: {response}");
            // The raw response and the time are stored before parsing, so a response without a
            // games array still refreshes the timestamp but leaves the in-memory list as it was.
            PlayerPrefs.SetString(JSON_STRING_KEY,response);
			lastUpdated = DateTime.Now;

			HyperGames gameList = JsonUtility.FromJson<HyperGames>(response);

			if (gameList.games == null)
				return;

			games = gameList.games;

			if (SuccessGamesEvent != null)
			{
				SuccessGamesEvent(games);
			}
		}

		public static void FailedCall(string error)
		{
			Debug.Log($"WWW Error: {error}");

			if (FailedGameEvent != null)
			{
				FailedGameEvent(error);
			}
		}

		/// <summary>
		/// Passes the current value of games, which is null when nothing is stored or the stored
		/// list has expired.
		/// </summary>
		public static void OnCacheFound()
		{
			if (SuccessGamesEvent != null)
			{
				SuccessGamesEvent(games);
			}
		}
    }

}
