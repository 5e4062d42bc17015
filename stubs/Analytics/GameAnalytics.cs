// Analytics stand-in for the GameAnalytics SDK: nothing leaves the machine; each event is kept in
// the events list and logged.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static readonly List<string> events = new List<string>();

        public static void NewBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType)
        {
            Record("business:" + currency + ":" + amount + ":" + itemType + ":" + itemId + ":" + cartType);
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression)
        {
            Record("progression:" + progressionStatus + ":" + progression);
        }

        public static void NewDesignEvent(string eventName)
        {
            Record("design:" + eventName);
        }

        static void Record(string analyticsEvent)
        {
            events.Add(analyticsEvent);
            Debug.Log("GameAnalytics " + analyticsEvent);
        }
    }
}
