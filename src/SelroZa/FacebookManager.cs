/*
 * Records a failed level as a level_failed Facebook app event.
 */
using UnityEngine;
using Facebook.Unity;

namespace SelroZa
{
    public class FacebookManager : MonoBehaviour
    {
        public void LogLevelfailedEvent()
        {
            FB.LogAppEvent("level_failed");
        }
    }
}
