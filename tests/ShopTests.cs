/*
 * Exercises the shop's tiles: diamond prices, an unpaid or paid store, the remove-ads and car-pack
 * goods, and the garage gift. Tile finds a good by name on the shop view. Buy checks that its
 * button is showing and then fires the button's onClick listeners directly. The numbers rest on
 * the starting wallet: 30 diamonds, 5000 coins and 3 nitro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest {
    static GoodMono Tile(string itemName) {
        // Last takes the final match if several tiles share a name.
        return PanelBase<ShopView>.Instance.gms.Last(g => g.GoodName == itemName);
    }

    /// <summary>Presses the tile's button, as a click does, while it is shown.</summary>
    static void Buy(string itemName) {
        GoodMono tile = Tile(itemName);
        Assert.True(tile.btnClick.gameObject.activeInHierarchy);
        tile.btnClick.onClick.Invoke();
    }

    static void OpenShopOnCoins() {
        OpenMap();
        Click("btnGetCoins");
    }

    [Fact]
    public void DiamondGoodTakesTicketsAndGrantsItsGoods() {
        OpenShopOnCoins();
        Buy("coins.small");
        Assert.Equal(10, PlayerManager.Instance.Tickets);
        // 30 diamonds drop to 10 and 5000 coins rise to 7000, matching the "2000 coins added"
        // notice.
        Assert.Equal(7000, PlayerManager.Instance.Coins);
        Assert.Equal("2000 coins added", TextAt("txtTusi"));
        // The wallet labels are checked only after a short wait.
        Frames(1.1f);
        Assert.Equal("7000", TextAt("ShopView/UI/txtCoins"));
        Assert.Equal("10", TextAt("ShopView/UI/txtTickets"));
    }

    [Fact]
    public void TooFewDiamondsOrAnUnpaidStoreBuyNothing() {
        OpenMap();
        Click("btnGetNos");
        Buy("nitro.big");
        Assert.Equal("Not enough diamonds", TextAt("txtTusi"));
        // A refused buy leaves both the diamonds and the nitro unchanged.
        Assert.Equal(30, PlayerManager.Instance.Tickets);
        Assert.Equal(3, PlayerManager.Instance.Nos);

        Click("btnGetDiamond");
        Buy("diamonds.small");
        // With the store left unpaid, a real-money good fails and charges nothing.
        Assert.Equal("Purchase failed", TextAt("txtTusi"));
        Assert.Equal(30, PlayerManager.Instance.Tickets);
    }

    [Fact]
    public void PaidStoreGrantsThroughTheTileAndRemoveAdsHidesIt() {
        StoreBilling.SetPaidForTest(true);
        OpenShopOnCoins();
        Click("btnTab1");
        Buy("remove.ads");
        Assert.True(PlayerManager.Instance.RemoveAds);
        // Once bought, the remove-ads tile is hidden.
        Assert.False(Tile("remove.ads").gameObject.activeSelf);
        Assert.Equal("Ads removed", TextAt("txtTusi"));
    }

    [Fact]
    public void CarPackUnlocksItsCarsAndStaysHiddenOnceOwned() {
        // The 200 diamonds make the pack affordable.
        PlayerManager.Instance.Tickets = 200;
        OpenShopOnCoins();
        Click("btnTab1");
        Buy("car.pack");
        Assert.Equal(new[] { 0, 1, 2 }, CarManager.Instance.unlockedCars);
        Assert.False(Tile("car.pack").gameObject.activeSelf);

        // After a restart the owned pack is not built as a tile at all, so ownership outlives the
        // reset.
        Engine.Reset();
        Program.Start();
        Assert.DoesNotContain(PanelBase<ShopView>.Instance.gms, g => g.GoodName == "car.pack");
    }

    [Fact]
    public void GarageGiftOfferShowsTheAwardPopup() {
        Click("giftGood/btnClick");
        // The gift takes the wallet from 30 to 5 diamonds and opens the award popup with the gift
        // pack image.
        Assert.Equal(5, PlayerManager.Instance.Tickets);
        Assert.Equal("giftpack", MessageWindow.Instance.imgAward.sprite.name);
        Assert.Equal("Gift pack: 3000 coins and 5 nitro", TextAt("txtAward"));
    }
}
