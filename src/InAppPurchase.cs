using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

using SelroZa;


// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class InAppPurchase : MonoBehaviour, IStoreListener
{

    /// <summary>
    /// IDs must match the store's product entries exactly; ProcessPurchase compares them with
    /// ordinal, case-sensitive equality.
    /// </summary>
    public static string PRODUCT_PREMIUM_COINS_1 = "com.zaltavel.helixdunk.premiumcoins_1";
    public static string PRODUCT_NO_ADS = "com.zaltavel.helixdunk.noads";
    public static string PRODUCT_SPECIAL_NO_ADS = "com.zaltavel.helixdunk.special";
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    /// <summary>
    /// Static, so the references are shared by every instance and outlive this object;
    /// IsInitialized reads both.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.


    void Start()
    {
        // Safe to run again from a second instance: InitializePurchasing returns early once the
        // static references are set.
        InitializePurchasing();
    }




    public void InitializePurchasing()
    {
        // If Purchasing has already been set up, return.
        if (IsInitialized())
        {
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());


        // The consumable can be bought any number of times; the two non-consumables are one-time
        // purchases that RestorePurchases can bring back.
        builder.AddProduct(PRODUCT_PREMIUM_COINS_1, ProductType.Consumable);
        builder.AddProduct(PRODUCT_SPECIAL_NO_ADS, ProductType.NonConsumable);
        builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// Only OnInitialized sets these, so this stays false after OnInitializeFailed and purchases
    /// are refused.
    /// </summary>
    private bool IsInitialized()
    {
        return (m_StoreController != null && m_StoreExtensionProvider != null);
    }



    public void Buy_PRODUCT_PREMIUM_COINS_1()
    {
        Debug.Log("kupu product 1");
        BuyProductID(PRODUCT_PREMIUM_COINS_1);
    }

    public void BuyNoAds()
    {
        BuyProductID(PRODUCT_NO_ADS);
    }

    public void BuySpecialNoAds()
    {
        BuyProductID(PRODUCT_SPECIAL_NO_ADS);
    }

    public void BuySubscription()
    {
    }


    /// <summary>
    /// The outcome is never returned here; it arrives later through ProcessPurchase or
    /// OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    /// <summary>
    /// Explicit restore runs only on Apple platforms; restored items are delivered through
    /// ProcessPurchase like new purchases.
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up, stop restoring.
        if (!IsInitialized())
        {
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("tummylog:: RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
        }
    }



    //
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Always returns Complete, so rewards must be applied before returning. An ID that matches no
    /// branch grants nothing but is still completed.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_PREMIUM_COINS_1, StringComparison.Ordinal))
        {
            Debug.Log("you just bought premiumCoins");

            //you buy this and gets a lot of premium coins
            int gotCoins = 10000;
            // Adds 10000 premium coins for each delivered purchase.
            GameManager._theGamemanagerInstance.AddPremiumCoins(gotCoins);
            // The GameAnalytics amount is in cents: 999 is USD 9.99, matching af_revenue below.
            GameAnalyticsSDK.GameAnalytics.NewBusinessEvent("USD", 999, "premiumCoins", "PRODUCT_PREMIUM_COINS_1", "Shop");

            //coins booster action
            GameManager._theGamemanagerInstance.BoughtCoins();

            #region appsflyer
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("af_currency", "USD");
            eventValues.Add("af_revenue", "9.99");
            eventValues.Add("af_quantity", "1");
            eventValues.Add("af_content_id", "starspack");
            AppsFlyer.trackRichEvent("af_purchase", eventValues);
            #endregion
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, StringComparison.Ordinal))
        {

            // Written to PlayerPrefs straight away and also set on GameManager, so the effect is
            // immediate. SaveGame later writes the in-memory value back under the same key.
            PlayerPrefs.SetInt("noads", 1);
            // 300 cents is USD 3.00, matching af_revenue "3.00".
            GameAnalyticsSDK.GameAnalytics.NewBusinessEvent("USD", 300, "noads", "noads", "Shop");
            Debug.Log("noads bought");
            GameManager._theGamemanagerInstance.noads = 1;
            GameManager._theGamemanagerInstance.noAdsButtonAndroid.SetActive(false);

            #region appsflyer
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("af_currency", "USD");
            eventValues.Add("af_revenue", "3.00");
            eventValues.Add("af_quantity", "1");
            eventValues.Add("af_content_id", "noads");
            AppsFlyer.trackRichEvent("af_purchase", eventValues);
            #endregion
        }

        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SPECIAL_NO_ADS, StringComparison.Ordinal))
        {

            // The special product gives the same noads flag as PRODUCT_NO_ADS and also 5000
            // premium coins.
            PlayerPrefs.SetInt("noads", 1);
            GameAnalyticsSDK.GameAnalytics.NewBusinessEvent("USD", 100, "noads", "noads", "Shop");
            Debug.Log("noads SPECIAL bought");
            GameManager._theGamemanagerInstance.noads = 1;

            GameManager._theGamemanagerInstance.AddPremiumCoins(5000);

            GameManager._theGamemanagerInstance.noAdsButtonAndroid.SetActive(false);
            #region appsflyer
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("af_currency", "USD");
            eventValues.Add("af_revenue", "0.99");
            eventValues.Add("af_quantity", "1");
            eventValues.Add("af_content_id", "noadsspecial");
            AppsFlyer.trackRichEvent("af_purchase", eventValues);
            #endregion
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs storeSpecificId, which can differ from the definition.id used in ProcessPurchase.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("tummyLog:: OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }



}
