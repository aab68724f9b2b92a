// Stand-in for the Umeng analytics service: what would be sent is logged.
using UnityEngine;

namespace Umeng
{
    public static class Analytics
    {
        public static void Event(string eventId)
        {
            Debug.Log("Umeng: event " + eventId);
        }

        public static void PageBegin(string pageName)
        {
            Debug.Log("Umeng: page " + pageName);
        }
    }
}
