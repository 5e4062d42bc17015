// Analytics stand-in for the Facebook SDK's app events: nothing leaves the machine; each event is
// kept in the events list and logged.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static readonly List<string> events = new List<string>();

        public static void LogAppEvent(string logEvent)
        {
            events.Add(logEvent);
            Debug.Log("Facebook app event " + logEvent);
        }
    }
}
