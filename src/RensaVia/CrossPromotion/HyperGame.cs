/*
 * Serializable record of one cross-promoted game's display data and store links, with helpers that
 * turn its HTML color strings into Color values.
 */
using System;
using UnityEngine;

namespace RensaVia.CrossPromotion
{
    [Serializable]
    public class HyperGame
    {
        public int pk;
        public int order;
        public int cross_promotion;
        public string name;
        public string slug;
        public string colorBG;
        public string colorFG;
        public string logo;
        public string storeIcon;
        public string socialImage;
        public string crossPromo;
        public string intersitial;
        public string description;
        public string androidLink;
        public string iOSLink;

        public Color ColorFG()
        {
            Color color = Color.black;
            // A string that does not parse, such as "#zz", falls back to black instead of the
            // failed parse result.
            if (!ColorUtility.TryParseHtmlString(colorFG, out color)) color = Color.black;
            return color;
        }

        public Color ColorBG()
        {
            Color color = Color.black;
            if (!ColorUtility.TryParseHtmlString(colorBG, out color)) color = Color.black;
            return color;
        }

    }
}
