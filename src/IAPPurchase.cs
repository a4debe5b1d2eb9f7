/*
 * Keeps store product identifiers for consumable, non-consumable and subscription purchases, in a
 * general set and per-platform sets. The purchase, restore and initialization methods have empty
 * bodies.
 */
using UnityEngine;

public class IAPPurchase : MonoBehaviour
{
    public void Awake()
    {
    }

    private void Start()
    {
    }

    public void InitializePurchasing()
    {
    }

    public bool IsInitialized()
    {
        // default(bool) is false, so callers always see purchasing as not initialized.
        return default(bool);
    }

    public void BuyConsumable()
    {
    }

    public void BuyNonConsumable()
    {
    }

    public void BuySubscription()
    {
    }

    private void BuyProductID(string productId)
    {
    }

    public void RestorePurchases()
    {
    }

    /// <summary>
    /// Static, so one non-consumable purchase flag is shared by every IAPPurchase component instead
    /// of being stored per instance.
    /// </summary>
    public static bool isNonConsumablePurchased;

    public string kProductIDConsumable = "com.tabtale.test.gummyball10000coins";

    public string kProductIDNonConsumable = "com.tabtale.test.gummyball.nonconsumable";

    public string kProductIDSubscription = "com.tabtale.test.gummyball.subscription";

    public string kProductIDConsumableIOS = "com.tabtale.gummyball.8500coins";

    public string kProductIDNonConsumableIOS = "com.tabtale.gummyball.unlockallitems";

    public string kProductIDSubscriptionIOS = "";

    public string kProductIDConsumableAndroid = "com.tabtale.gummyball.8500coins";

    public string kProductIDNonConsumableAndroid = "com.tabtale.gummyball.unlockallitems";

    public string kProductIDSubscriptionAndroid = "";
}
