// The area select scene: the manager, the area carousel (background pictures, pick-ups, cells), the shop, fade and dialog canvases.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Implements a partial method of Scenes by mapping the scene name "AreaSelectScene" to the
        /// AreaSelect builder below.
        /// </summary>
        static partial void RegisterAreaSelect()
        {
            SceneManager.Register("AreaSelectScene", AreaSelect);
        }

        /// <summary>
        /// Builds the scene in dependency order. The manager exists first so that the carousel, the
        /// shop and the buttons can be wired to it. The fade component that Canvases returns is
        /// stored last.
        /// </summary>
        static void AreaSelect()
        {
            Managers();
            var manager = Add<AreaSelectManagerScript>("AreaSelectManager");
            var main = Obj("MainUI");
            // Set assigns the field by reflection, including non-public fields. It throws
            // MissingFieldException if AreaSelectManagerScript has no field with this exact name.
            Set(manager, "MainUIObj", main);
            // A null parent makes the ticket text a root object of its own, not a child of MainUI.
            manager.TicketText = Tmp("TicketText", null);
            Button("BackButton", main.transform, manager.BackButtonOn, "返回");
            Button("ShopButton", main.transform, manager.ShopButtonOn, "商店");
            // The carousel hangs under MainUI and gets the manager so the carousel can reach it
            // through AreaSelMSc.
            AreaCarousel(main.transform, manager);
            // The shop is also a root object, and the manager's GameObject is passed as the
            // receiver of the shop's DrawTicket and ShopBackButtonOn messages.
            manager.ShopMSc = Shop(null, manager.gameObject);
            manager.FadeSc = Canvases();
        }

        /// <summary>"AreaScrollManager": two cross-fading background pictures, three pick-up icons and the carousel of area cells.</summary>
        static void AreaCarousel(Transform parent, AreaSelectManagerScript manager)
        {
            var areas = Add<AreaScrollManager>("AreaScrollManager", parent);
            areas.AreaSelMSc = manager;
            // Both background pictures share one parent that carries the WideScalerScript, so they
            // are scaled together.
            var back = Obj("AreaBack", areas.transform);
            back.AddComponent<WideScalerScript>();
            areas.AreaBackImage1 = Image("AreaBack1", back.transform);
            areas.AreaBackCG1 = areas.AreaBackImage1.gameObject.AddComponent<CanvasGroup>();
            areas.AreaBackImage2 = Image("AreaBack2", back.transform);
            areas.AreaBackCG2 = areas.AreaBackImage2.gameObject.AddComponent<CanvasGroup>();
            // Only the first picture starts visible. A cross-fade moves alpha from one CanvasGroup
            // to the other, so the second must start at 0 or both pictures would show at once.
            areas.AreaBackCG2.alpha = 0f;
            var pickUp = Obj("PickUp", areas.transform);
            // The three pick-up icons keep their order, so PickUpImage[0] is "PickUp0" and
            // PickUpImage[2] is "PickUp2".
            areas.PickUpImage = new[] { Image("PickUp0", pickUp.transform), Image("PickUp1", pickUp.transform), Image("PickUp2", pickUp.transform) };
            // Both atlases are new, empty SpriteAtlas objects set through reflection, so any
            // sprite lookup in them starts from nothing.
            Set(areas, "AreaAtlas", new SpriteAtlas());
            Set(areas, "IconSpAtlas", new SpriteAtlas());
            var view = Add<AreaScrollView>("AreaScrollView", areas.transform);
            view.cellContainer = Obj("Content", view.transform).transform;
            // Built with Engine.Prefab and not Build.Prefab, so the cell template is not
            // registered for Resources.Load. The view's cellPrefab field is its only reference.
            view.cellPrefab = Engine.Prefab(() =>
            {
                var cell = Add<AreaScrollViewCell>("AreaCell");
                cell.gameObject.AddComponent<Image>();
                // The cell's Button and Animator live on the cell's own root object, next to the
                // Image that the button targets.
                Set(cell, "button", cell.gameObject.AddComponent<Button>());
                Set(cell, "animator", cell.gameObject.AddComponent<Animator>());
                Set(cell, "Title", Tmp("Title", cell.transform));
                Set(cell, "StartImage", Image("StartImage", cell.transform));
                return cell.gameObject;
            });
            // The view is handed over only after its container and cell template are set.
            Set(areas, "scrollView", view);
        }

        /// <summary>
        /// The shop (a scene object named "Shop"): a BuyScript button per EN_KAKIN_KIND (named after it, price in "Price"), the
        /// daily ad rewards "Reward1".."Reward3", the timed reward "TimeReward", "BackButton", and the info panel "InfoPanel"
        /// ("Info", "Info2", "CloseButton"). manager receives the shop's DrawTicket and ShopBackButtonOn messages.
        /// </summary>
        public static ShopManagerScript Shop(Transform parent, GameObject manager)
        {
            // A null parent, as AreaSelect passes, makes "Shop" a root object.
            var shop = Add<ShopManagerScript>("Shop", parent);
            Set(shop, "ManagerObj", manager);
            // The info panel is created before any buy button because every BuyScript below takes
            // shop.ui and shop.shopInfo.
            shop.ui = Obj("InfoPanel", shop.transform);
            shop.shopInfo = Text("Info", shop.ui.transform);
            shop.shopinfo2 = Text("Info2", shop.ui.transform);
            Button("CloseButton", shop.ui.transform, shop.onHideUi, "确定");
            // The array holds one slot per EN_KAKIN_KIND value from 0 up to, but not including,
            // MAX_COUNT.
            var buys = new BuyScript[(int)EN_KAKIN_KIND.MAX_COUNT];
            for (int i = 0; i < buys.Length; i++)
            {
                // Each index is cast back to EN_KAKIN_KIND, so the object name is the enum
                // member's name for that value.
                var buy = buys[i] = Add<BuyScript>(((EN_KAKIN_KIND)i).ToString(), shop.transform);
                buy.gameObject.AddComponent<Image>();
                buy.gameObject.AddComponent<Button>().onClick.AddListener(buy.BuyButtonOn);
                Set(buy, "KakinKind", (EN_KAKIN_KIND)i);
                Set(buy, "KakakuText", Tmp("Price", buy.transform));
                Set(buy, "ShopMSc", shop);
                // Every buy button writes into the same shared info panel and Info text, not into
                // copies of its own.
                buy.ui = shop.ui;
                buy.shopInfo = shop.shopInfo;
                // The index i is also what SetPosition receives, so the buttons are placed by
                // their enum order.
                buy.SetPosition(i);
            }
            // The array is given to the shop only after the loop has filled every slot.
            Set(shop, "BuySc", buys);
            // The three ad rewards call the same handler with 1, 2 or 3 to tell it which one was
            // pressed.
            Button("Reward1", shop.transform, () => shop.onButtonClick(1), "免费力量碎片");
            Button("Reward2", shop.transform, () => shop.onButtonClick(2), "免费角色等级");
            Button("Reward3", shop.transform, () => shop.onButtonClick(3), "免费精灵等级");
            Button("TimeReward", shop.transform, shop.onTimeclick, "限时奖励");
            Button("BackButton", shop.transform, shop.BackButtonOn, "返回");
            // UI children draw in sibling order. InfoPanel was created first, so without this move
            // every button added later would draw over the open panel.
            shop.ui.transform.SetAsLastSibling();
            return shop;
        }
    }
}
