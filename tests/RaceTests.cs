/*
 * Drives the race scene through button clicks and timed frame steps, then reads labels, sounds and
 * flags to check the countdown intro, the per-lap finish-line readout and the FPS label. Play is
 * the shared entry: it opens the map, presses next, waits, then presses play, so each race test
 * starts at the intro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest {
    static void Play() {
        OpenMap();
        Click("btnNext");
        // The short waits let each panel open before the next button is looked up.
        Frames(0.3f);
        Click("btnPlay");
        Frames(0.1f);
    }

    [Fact]
    public void TheIntroCountsDownAndStartsTheRace() {
        Play();
        Assert.Equal("Coast Road", TextAt("txtName"));
        Assert.Equal("800", TextAt("txtPrice"));
        Assert.True(AdsManager.bannerShown);
        Assert.False(PanelBase<GameView>.Instance.UIGameObject.activeSelf);
        // The result is dropped so that the next check sees only the sounds played during the
        // countdown.
        Sounds();
        Frames(10);
        Assert.Equal("go1 go1 go1 engine go4", Sounds());
        Assert.DoesNotContain(Engine.Objects(), go => go.name == "UIStart" || go.name == "cls");
        Assert.True(RCC_Camera.Instance.cam.enabled);
        Assert.True(PanelBase<GameView>.Instance.UIGameObject.activeSelf);
        Assert.Equal("X3", TextAt("GameInfoView/UI/txtNos"));
        Assert.False(AdsManager.bannerShown);
    }

    [Fact]
    public void EachLapShowsItsTimeAndCrashes() {
        Play();
        // The first crossing only starts timing, so the lap label stays empty.
        Program.Run("send FinishLine OnTriggerEnter");
        Assert.Equal("", TextAt("FinishLine/lap"));
        Frames(10);
        Program.Run("send FinishLine OnTriggerEnter");
        Assert.Equal("Lap1", TextAt("FinishLine/lap"));
        // A collision in lap 2 shows as "Crash 1". Lap 3 has none, so the count reads 0 there.
        Program.Run("send FinishLine OnCollisionEnter");
        Frames(2);
        Program.Run("send FinishLine OnTriggerEnter");
        Assert.Equal("Lap2", TextAt("FinishLine/lap"));
        // Each lap time is the wait since the previous crossing: Frames(2) gives 00:02.00 here and
        // Frames(1) gives 00:01.00 below.
        Assert.Equal("00:02.00", TextAt("FinishLine/time"));
        Assert.Equal("N2O used 0,Crash 1", TextAt("useNosAndCrash"));
        Frames(1);
        Program.Run("send FinishLine OnTriggerEnter");
        Assert.Equal("Lap3", TextAt("FinishLine/lap"));
        Assert.Equal("00:01.00", TextAt("FinishLine/time"));
        Assert.Equal("N2O used 0,Crash 0", TextAt("useNosAndCrash"));
    }

    [Fact]
    public void FpsLabelCountsFramesOverRealTime() {
        Program.Run("wait 1");
        // Over one second of real time the single label must hold a rate between 40 and 65.
        Assert.InRange(float.Parse(GUI.labels.Single()), 40, 65);
    }
}
