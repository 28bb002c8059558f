/*
 * Checks the bonus wheel: a paid spin costs ten diamonds and pays out the prize the pointer lands
 * on, and with too few diamonds the paid spin is refused while the free chance spins at no cost.
 * TileUnderPointer finds the winning tile from the wheel's rotation alone, so the award can be
 * checked without knowing how it is chosen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WheelTests : GameTest {
    /// <summary>The tile that the pointer points at, from the wheel's turn alone.</summary>
    static int TileUnderPointer() {
        Quaternion q = Bonus.Instance.yuanpan.transform.localRotation;
        // For a turn about z alone, the angle is twice atan2(z, w), in degrees.
        double turn = 2 * Math.Atan2(q.z, q.w) * 180 / Math.PI;
        // Of the eight tiles 45 degrees apart, this picks the one nearest the turn, mod 360. For a
        // turn of 100, tile 2 is 10 away and wins. For -100, tile 6 gives -370, which wraps to 10
        // away.
        return Enumerable.Range(0, 8).OrderBy(i => Math.Abs(Math.IEEERemainder(turn - 45 * i, 360))).First();
    }

    [Fact]
    public void PaidSpinTakesTenTicketsAndGivesThePrizeUnderThePointer() {
        Click("btnBonus");
        Frames(0.3f);
        Click("btnStart");
        Assert.Equal("20", TextAt("txtTickets"));
        // A second press during the spin is refused.
        Assert.Equal("btnStart is not interactable", Program.Run("click btnStart"));
        Frames(13);
        Assert.Equal("bonus" + TileUnderPointer(), MessageWindow.Instance.imgAward.sprite.name);
        PlayerManager player = PlayerManager.Instance;
        int prize = int.Parse(TextAt("txtAward").Substring(1));
        // The prize adds to exactly one balance, so the sum of gains over 5000 coins, 20 diamonds
        // and 3 nitro must equal it.
        Assert.Equal(prize, player.Coins - 5000 + player.Tickets - 20 + player.Nos - 3);
        Assert.Equal(player.Coins.ToString(), TextAt("CarsView/UI/txtCoins"));
        Assert.Contains("lottery lucky", Sounds());
    }

    [Fact]
    public void UnderTenTicketsTheSpinIsRefusedAndTheFreeChanceSpinsForNothing() {
        PlayerManager.Instance.Tickets = 5;
        Click("btnBonus");
        Frames(0.3f);
        // With fewer than ten diamonds, the free chance button is animated.
        Assert.True(Bonus.Instance.btnFreeChance.GetComponent<GiftAni>().enabled);
        Click("btnStart");
        Assert.Equal("Not enough diamonds", TextAt("txtTusi"));
        Assert.EndsWith("wrong", Sounds());
        Assert.False(Bonus.Instance.isStart);

        Click("btnFreeChance");
        Assert.True(Bonus.Instance.isStart);
        // The free spin runs while the 5 diamonds stay untouched.
        Assert.Equal(5, PlayerManager.Instance.Tickets);
        Frames(12);
        Assert.False(Bonus.Instance.isStart);
        Assert.True(MessageWindow.Instance.award.activeSelf);
    }
}
