/*
 * Shows an IronSource interstitial and adds one to the game manager's count of ads played.
 */
using UnityEngine;

namespace SelroZa
{
    public class AdsManager : MonoBehaviour
    {
        public void ShowIntertistial()
        {
            IronSource.Agent.showInterstitial();
            GameManager._theGamemanagerInstance.adsPlayed = GameManager._theGamemanagerInstance.adsPlayed + 1;
        }
    }
}
