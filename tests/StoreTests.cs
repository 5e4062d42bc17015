/*
 * Buys through store messages, first unpaid and then paid, and checks the coins, the no-ads flag,
 * PlayerPrefs and the business analytics events.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Tests
{
    public class StoreTests
    {
        [Fact]
        public void PurchasesAreDeclinedUnpaidAndGrantedWhenPaid()
        {
            GameObject game = Game.NewStart();
            GameObject noAdsButton = Game.Manager.noAdsButtonAndroid;

            string log = Game.Log(() => game.SendMessage("BuyNoAds"));
            // While test purchases are unpaid the purchase is declined, and nothing is granted or
            // saved.
            Assert.Contains("PaymentDeclined", log);
            Assert.Equal(0, Game.Manager.noads);
            Assert.True(noAdsButton.activeSelf);

            UnityPurchasing.testPurchasesPaid = true;
            game.SendMessage("Buy_PRODUCT_PREMIUM_COINS_1");
            // The paid coin pack grants 10000 coins and saves them.
            Assert.Equal(10000, Game.Manager.premiumCoins);
            Assert.Equal(10000, PlayerPrefs.GetInt("premiumCoins"));

            game.SendMessage("BuyNoAds");
            Assert.Equal(1, Game.Manager.noads);
            Assert.Equal(1, PlayerPrefs.GetInt("noads"));
            Assert.False(noAdsButton.activeSelf);

            // The special no-ads offer adds 5000 coins (10000 to 15000), and its event is the
            // third business event, at 100.
            game.SendMessage("BuySpecialNoAds");
            Assert.Equal(15000, Game.Manager.premiumCoins);
            Assert.Equal(new[] { "business:USD:999:premiumCoins:PRODUCT_PREMIUM_COINS_1:Shop", "business:USD:300:noads:noads:Shop", "business:USD:100:noads:noads:Shop" },
                GameAnalyticsSDK.GameAnalytics.events.Where(analyticsEvent => analyticsEvent.StartsWith("business")));

            // Restoring grants nothing a second time: coins and no-ads stay as they were.
            game.SendMessage("RestorePurchases");
            Assert.Equal(15000, Game.Manager.premiumCoins);
            Assert.Equal(1, Game.Manager.noads);
            UnityPurchasing.testPurchasesPaid = false;
        }
    }
}
