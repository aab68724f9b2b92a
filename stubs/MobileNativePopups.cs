// Stand-in for the native popups plug-in: there is no device dialog here, so the dialog is logged
// and its button is not pressed.
using System;
using UnityEngine;

namespace TheNextFlow.UnityPlugins
{
    public static class MobileNativePopups
    {
        public static void OpenAlertDialog(string title, string message, string cancel, Action onCancel)
        {
            Debug.Log("Dialog: " + title + " | " + message + " [" + cancel + "]");
        }
    }
}
