// Stand-in for com.norriria.gameworks billing: prices from the game's IAPProductstTable; every purchase answers unpaid.
using System;
using System.Collections;
using System.Collections.Generic;
using Game.Managers;
using UnityEngine;

namespace com.norriria.gameworks
{
    public enum E_ITEMIAPType
    {
        ITEM0,
        ITEM120,
        ITEM600,
        ITEM1200,
        ITEM2400,
        ITEM4800,
        ITEM9600,
        ITEMTEST,
        ITEMTEST2,
    }

    public class IAPProdcutItem
    {
        public E_ITEMIAPType GameIAPType;
        public string IconPath;
        public string PurchaseID;
        public bool IsConsumable;
        public string ItemName;
        public string ItemDesc;
        public string Price;
        public string LocalizedPrice;
        public string CurrencyType;
    }

    public class GProductPrice
    {
        public string Price;
        public string LocalizedPrice;
        public string CurrencyType;
    }

    public static class GameworkPaymentMgr
    {
        public static string GetCurrencyTag(string c)
        {
            switch (c)
            {
                case "CNY": case "JPY": return "¥";
                case "USD": return "$";
                case "EUR": return "€";
                default: return c;
            }
        }
    }

    public class GameIAPManager : SingletonMono<GameIAPManager>
    {
        // Set only by tests: the store then answers paid.
        public static bool TestPaid;

        public static void Init() { Console.WriteLine("GameIAPManager.Init"); }

        public static void RequestNetworkPrice(Action onDone)
        {
            Console.WriteLine("GameIAPManager.RequestNetworkPrice");
            var prices = new Dictionary<string, GProductPrice>();
            foreach (IAPProdcutItem item in IAPProductstTable.Data)
                prices[item.PurchaseID] = new GProductPrice { Price = item.Price, LocalizedPrice = item.LocalizedPrice, CurrencyType = item.CurrencyType };
            IAPProductstTable.UpdatePrice(prices);
            if (onDone != null) onDone();
        }

        public static void BuyItem(string productId, Action<string> onSuccess, Action<string> onFail)
        {
            Console.WriteLine("GameIAPManager.BuyItem " + productId);
            Instance.StartCoroutine(StoreRoundTrip(productId, onSuccess, onFail));
        }

        static IEnumerator StoreRoundTrip(string productId, Action<string> onSuccess, Action<string> onFail)
        {
            for (float t = 0f; t < 1.5f; t += Time.unscaledDeltaTime) yield return null;
            Action<string> answer = TestPaid ? onSuccess : onFail;
            if (answer != null) answer(productId);
        }

        public static void RestorePurchase(Action<string[]> onDone)
        {
            Console.WriteLine("GameIAPManager.RestorePurchase");
            if (onDone != null) onDone(new string[0]);
        }
    }
}
