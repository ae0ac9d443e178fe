// Stand-in for Prime31's Google Play in-app billing plug-in (GoogleIAB, GoogleIABManager). Billing is supported. The
// store knows no SKU details and pays for no purchase, each failing as cancelled by the user, unless a test's own call
// has given it details or set it to pay; a paid purchase is owned until consumed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId { get; internal set; }
        public string originalJson { get; internal set; }
        public string signature { get; internal set; }
        public override string ToString() { return productId; }
    }

    public class GoogleSkuInfo
    {
        public string productId { get; internal set; }
        public string price { get; internal set; }
        public override string ToString() { return productId + " " + price; }
    }

    public static class GoogleIABManager
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent, queryInventoryFailedEvent, consumePurchaseFailedEvent;
        public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
        public static Action<string, int> purchaseFailedEvent;
        public static Action<GooglePurchase> purchaseSucceededEvent, consumePurchaseSucceededEvent;
        public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    }

    public static class GoogleIAB
    {
        static readonly List<GooglePurchase> owned = new List<GooglePurchase>();
        static readonly List<GoogleSkuInfo> skus = new List<GoogleSkuInfo>();
        static bool pays;

        // Only a test's own calls: the store's answers for a test.
        public static void SetTestPurchasesPaid(bool paid) { pays = paid; }
        public static void AddTestSkuDetails(string productId, string price) { skus.Add(new GoogleSkuInfo { productId = productId, price = price }); }

        public static void init(string publicKey)
        {
            if (GoogleIABManager.billingSupportedEvent != null) GoogleIABManager.billingSupportedEvent();
        }

        public static void queryInventory(string[] skuIds)
        {
            if (GoogleIABManager.queryInventorySucceededEvent != null)
                GoogleIABManager.queryInventorySucceededEvent(owned.Where(p => skuIds.Contains(p.productId)).ToList(), skus.Where(s => skuIds.Contains(s.productId)).ToList());
        }

        public static void purchaseProduct(string sku)
        {
            string error = !pays ? "User canceled (response: -1005:User cancelled)" : owned.Any(p => p.productId == sku) ? "Unable to buy item (response: 7:Item Already Owned)" : null;
            if (error != null)
            {
                UnityEngine.Debug.Log("Google Play billing: " + error);
                if (GoogleIABManager.purchaseFailedEvent != null) GoogleIABManager.purchaseFailedEvent(error, pays ? 7 : -1005);
                return;
            }
            string json = "{\"orderId\":\"GPA." + owned.Count + "\",\"productId\":\"" + sku + "\",\"purchaseState\":0}";
            GooglePurchase purchase = new GooglePurchase { productId = sku, originalJson = json, signature = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(json))) };
            owned.Add(purchase);
            if (GoogleIABManager.purchaseCompleteAwaitingVerificationEvent != null) GoogleIABManager.purchaseCompleteAwaitingVerificationEvent(json, purchase.signature);
            if (GoogleIABManager.purchaseSucceededEvent != null) GoogleIABManager.purchaseSucceededEvent(purchase);
        }

        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase = owned.FirstOrDefault(p => p.productId == sku);
            if (purchase == null) { if (GoogleIABManager.consumePurchaseFailedEvent != null) GoogleIABManager.consumePurchaseFailedEvent("Item not owned: " + sku); return; }
            owned.Remove(purchase);
            if (GoogleIABManager.consumePurchaseSucceededEvent != null) GoogleIABManager.consumePurchaseSucceededEvent(purchase);
        }
    }

    public static class Utils
    {
        public static void logObject(object obj)
        {
            IEnumerable items = obj as IEnumerable;
            UnityEngine.Debug.Log(items != null ? "[" + string.Join(", ", items.Cast<object>()) + "]" : obj);
        }
    }
}
