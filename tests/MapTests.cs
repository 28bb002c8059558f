/*
 * Drives the map screen with clicks and frames and checks it against the managers' data. The tests
 * cover the level cells of the first episode, choosing a level, the coin-priced exam, the one-time
 * boosts, and the leaderboard and free-coin buttons. Each test inherits a freshly started game
 * from GameTest and opens the map first. Panels are read through their PanelBase instances and
 * widgets by path.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests : GameTest {
    static MapView Map {
        get { return PanelBase<MapView>.Instance; }
    }

    [Fact]
    public void OpeningAnEpisodeListsItsLevelsAsTheDataSays() {
        OpenMap();
        Episode episode = MapManager.Instance.Episodes[0];
        // There is one cell fewer than the episode has maps, so the last map gets no cell.
        Assert.Equal(episode.maps.Count - 1, Map.mapList.Count);
        for (int i = 0; i < Map.mapList.Count; i++) {
            MapSelelct cell = Map.mapList[i].GetComponent<MapSelelct>();
            Map map = episode.maps[i];
            Assert.Equal(!map.Locked, cell.btnClick.interactable);
            Assert.Equal(TextLuangerManager.GetStringById(map.level_name), cell.levelName.text);
            // A played level shows its best time only while it is unlocked.
            Assert.Equal(map.played && !map.Locked, cell.txtBestTime.gameObject.activeInHierarchy);
            if (map.played) {
                Assert.Equal(Help.FormatSeconds(map.BestTime), cell.txtBestTime.text);
                Assert.Equal(map.StarNum, cell.stars.Count(s => s.sprite == cell.brightStar));
            }
        }
        Assert.Equal(Map.mapList[episode.currentMapIndexIn].transform, Map.imgCurrentMap.transform.parent);
        Assert.Equal("Coast", TextAt("txtEpisodeName"));
        Assert.True(Map.imgEpisodeLocked[1].gameObject.activeSelf);

        // Clears the sound log so the next Sounds call holds only what the click plays.
        Sounds();
        Map.mapList[1].GetComponent<MapSelelct>().btnClick.onClick.Invoke();
        Assert.Equal(MapManager.Instance.mapList[1], MapManager.Instance.currentMap);
        Assert.Equal(Map.mapList[1].transform, Map.imgCurrentMap.transform.parent);
        Assert.Equal("start", Sounds());
    }

    [Fact]
    public void CoinExamLoadsTheRaceWhenPaidAndOpensTheShopWhenShort() {
        OpenMap();
        // One coin short of the exam's cost of 3000, as the later drop from 5000 to 2000 confirms.
        PlayerManager.Instance.Coins = 2999;
        Click("episode1");
        Frames(0.5f);
        Assert.Equal("3000", TextAt("imgExam/txtPrize"));
        Click("btnExam");
        Assert.Equal("Insufficient Coins, want to buy?", TextAt("txtTangKuang"));
        Assert.Equal(2999, PlayerManager.Instance.Coins);
        // Accepting the prompt opens the shop on its third tab.
        Click("btnOk");
        Assert.True(PanelBase<ShopView>.Instance.tabs[2].activeInHierarchy);

        PlayerManager.Instance.Coins = 5000;
        Click("btnExam");
        Assert.Equal(2000, PlayerManager.Instance.Coins);
        Frames(0.1f);
        Assert.Equal("Desert Trial", TextAt("UIStart/img0/txtName"));
        Assert.Equal("2000", TextAt("UIStart/img2/txtPrice"));
    }

    [Fact]
    public void EachBoostIsTakenOnceAndNitroTimeCostsCoins() {
        OpenMap();
        Click("btnNext");
        Frames(0.3f);
        Click("btnDoubleReward");
        Assert.Equal(2, GameContext.gameContext.gameConfig.rewadMultiple);
        // A second click is refused: Run names the button as not interactable instead of answering
        // empty.
        Assert.Equal("btnDoubleReward is not interactable", Program.Run("click btnDoubleReward"));

        // Double nitro time costs 800: with 799 only the message window opens, and 800 leaves
        // exactly 0.
        PlayerManager.Instance.Coins = 799;
        Click("btnDoubleNosTime");
        Assert.True(MessageWindow.Instance.tangKuang.activeSelf);
        Assert.False(GameContext.gameContext.gameConfig.doubleNosTime);
        PlayerManager.Instance.Coins = 800;
        Click("btnDoubleNosTime");
        Assert.Equal(0, PlayerManager.Instance.Coins);
        Assert.False(Map.btnDoubleNosTime.interactable);
        Assert.True(Map.txtDoubleNosTime.gameObject.activeSelf);
    }

    [Fact]
    public void LeaderboardGetsThePassedLevelAndFreeCoinsAreAdded() {
        OpenMap();
        Click("btnRank");
        Assert.Equal("1: 2", Social.scores.Last());
        Click("btnGetFree");
        // Starting coins of 5000 plus the free amount, shown on the coin label as well.
        Assert.Equal(5000 + GameManager.FreeCoins, PlayerManager.Instance.Coins);
        Assert.Equal((5000 + GameManager.FreeCoins).ToString(), TextAt("txtPlayerCoins"));
    }
}
