// Analytics stand-in for the AppsFlyer SDK: nothing leaves the machine; each event is kept in the
// events list and logged.
using System.Collections.Generic;
using UnityEngine;

public static class AppsFlyer
{
    public static readonly List<string> events = new List<string>();

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        List<string> values = new List<string>();
        foreach (KeyValuePair<string, string> pair in eventValues)
        {
            values.Add(pair.Key + "=" + pair.Value);
        }
        string richEvent = eventName + " " + string.Join(" ", values);
        events.Add(richEvent);
        Debug.Log("AppsFlyer " + richEvent);
    }
}
