/*
 * Holds the static catalog of in-app purchase products and lets callers look one up by game-side
 * type or by store purchase ID. Data starts with built-in CNY prices. UpdatePrice overwrites the
 * price fields of matching entries with store values, so lookups made after it return the
 * refreshed prices. All members are static and share the one mutable list, so every caller sees
 * the same items and the same updates.
 */
using System.Collections.Generic;
using com.norriria.gameworks;

namespace Game.Managers
{
    public class IAPProductstTable
    {
        /// <summary>
        /// Shared, mutable product list. Order matters: both GetItem overloads return the first
        /// match, so an earlier entry wins if two share a type or purchase ID. Each PurchaseID is
        /// the key used by the store price table and passed to purchase calls.
        /// </summary>
        public static List<IAPProdcutItem> Data = new List<IAPProdcutItem>()
        {
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM0, IconPath = "ITEM0",
                PurchaseID = "lvup_player_s.com.elvirix", IsConsumable = true, ItemName = "新手优惠礼包", ItemDesc = "新手优惠礼包",
                Price = "18", LocalizedPrice = "18", CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM120, IconPath = "ITEM120", PurchaseID = "lvup_player_l.com.elvirix",
                IsConsumable = true, ItemName = "公主石100个", ItemDesc = "公主石100个", Price = "3", LocalizedPrice = "3",
                CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM600, IconPath = "ITEM600", PurchaseID = "lvup_anima_s.com.elvirix",
                IsConsumable = true, ItemName = "公主石550个", ItemDesc = "公主石550个", Price = "18", LocalizedPrice = "18",
                CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM1200, IconPath = "ITEM1200", PurchaseID = "lvup_anima_l.com.elvirix",
                IsConsumable = true, ItemName = "公主石1150个", ItemDesc = "公主石1150个", Price = "30",
                LocalizedPrice = "30", CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM2400, IconPath = "ITEM2400", PurchaseID = "ticket_s.com.elvirix",
                IsConsumable = true, ItemName = "公主石2400个", ItemDesc = "公主石2400个", Price = "60", LocalizedPrice = "60",
                CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM4800, IconPath = "ITEM4800", PurchaseID = "ticket_m.com.elvirix",
                IsConsumable = true, ItemName = "公主石4800个", ItemDesc = "公主石4800个", Price = "118", LocalizedPrice = "118",
                CurrencyType = "CNY"
            },
            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEM9600, IconPath = "ITEM9600", PurchaseID = "ticket_l.com.elvirix",
                IsConsumable = true, ItemName = "公主石10000个", ItemDesc = "公主石10000个", Price = "228", LocalizedPrice = "228",
                CurrencyType = "CNY"
            },

            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEMTEST, IconPath = "ITEMTEST", PurchaseID = "ticket_ll.com.elvirix",
                IsConsumable = true, ItemName = "公主石TEST", ItemDesc = "公主石TEST", Price = "228", LocalizedPrice = "228",
                CurrencyType = "CNY"
            },

            new IAPProdcutItem()
            {
                GameIAPType = E_ITEMIAPType.ITEMTEST2, IconPath = "ITEMTEST2", PurchaseID = "ticket_one.com.elvirix",
                IsConsumable = true, ItemName = "公主石TEST", ItemDesc = "公主石TEST", Price = "228", LocalizedPrice = "228",
                CurrencyType = "CNY"
            },
        };

        /// <summary>
        /// Linear scan that returns the first entry whose GameIAPType equals the given value, or
        /// null when none matches, so callers must check for null before reading fields.
        /// </summary>
        public static IAPProdcutItem GetItem(E_ITEMIAPType iaptype)
        {
            IAPProdcutItem find = null;
            for (var i = 0; i < Data.Count; i++)
            {
                if (Data[i].GameIAPType.Equals(iaptype))
                {
                    find = Data[i];
                    break;
                }
            }

            return find;
        }

        /// <summary>
        /// Case-insensitive match on PurchaseID: both sides are lowercased before comparing, so a
        /// key of "ABC_x" finds an entry stored as "abc_X". Returns the first match, or null when
        /// nothing matches; key must not be null.
        /// </summary>
        public static IAPProdcutItem GetItem(string key)
        {
            IAPProdcutItem find = null;
            for (var i = 0; i < Data.Count; i++)
            {
                if (Data[i].PurchaseID.ToLower().Equals(key.ToLower()))
                {
                    find = Data[i];
                    break;
                }
            }

            return find;
        }

        /// <summary>
        /// Copies Price, LocalizedPrice and CurrencyType from the store table into each entry whose
        /// PurchaseID is a key there. Entries without a key keep their current values, such as the
        /// built-in CNY defaults. Unlike GetItem(string), this lookup uses the dictionary's own key
        /// comparison rather than lowercasing.
        /// </summary>
        public static void UpdatePrice(Dictionary<string, GProductPrice> priceTable)
        {
            for (var i = 0; i < Data.Count; i++)
            {
                var productItem = Data[i];
                if (priceTable.ContainsKey(productItem.PurchaseID))
                {
                    productItem.Price = priceTable[productItem.PurchaseID].Price;
                    productItem.LocalizedPrice = priceTable[productItem.PurchaseID].LocalizedPrice;
                    productItem.CurrencyType = priceTable[productItem.PurchaseID].CurrencyType;
                    // Writing the item back into its slot keeps the update in the list even if the
                    // element type is a value type and productItem is a copy.
                    Data[i] = productItem;
                }
            }
        }

        /// <summary>
        /// Pass-through to the payment manager's currency tag lookup, so UI code can get a display
        /// tag from this table.
        /// </summary>
        public static string GetCurrencyTag(string c)
        {
            return GameworkPaymentMgr.GetCurrencyTag(c);
        }
    }
}
