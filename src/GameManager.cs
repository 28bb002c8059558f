/*
 * Sets up audio when the first scene's manager object wakes, and keeps that object across scene
 * loads. Its static methods show a rewarded ad and hand out the reward GameMgr.gt names, run a
 * callback and then load the race scene, and report a score before opening the leaderboard.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On the first scene's manager object; its Awake starts the game.
/// </summary>
public class GameManager : MonoBehaviour {
    public const int FreeCoins = 500;

    public bool musicMute;
    public bool soundMute;

    void Awake() {
        // The Manager object, with its audio, message window and animation components, survives
        // LoadScene("Game").
        DontDestroyOnLoad(gameObject);
        // This needs the AudioSourceManager that Scenes.Menu adds to the same object.
        GetComponent<AudioSourceManager>().Init(musicMute, soundMute);
        AudioSourceManager.Instance.PlayBackGroundMusic("bgm");
    }

    /// <summary>
    /// Shows a rewarded ad and, once it is watched, gives what GameMgr.gt names.
    /// </summary>
    public static void GetFreeCoint() {
        AdsManager.ShowRewardedVideo(() => {
            // gt is read when the ad finishes, not when GetFreeCoint is called. It must name the
            // wanted reward by then.
            switch (GameMgr.gt) {
                case AdGetType.Coins:
                    PlayerManager.Instance.AddCoins(FreeCoins);
                    PanelBase<MapView>.Instance.UpdateTopText();
                    MessageWindow.Instance.ShowMessageTusi("Coins X" + FreeCoins);
                    break;
                case AdGetType.DoubleReward:
                    PanelBase<MapView>.Instance.GetDoubleReward();
                    break;
                case AdGetType.Nos:
                    PanelBase<MapView>.Instance.GetFreeNos();
                    break;
                case AdGetType.CarUpMax:
                    PanelBase<MapView>.Instance.GetUpCar();
                    break;
                case AdGetType.FreeBonus:
                    Bonus.Instance.StartBonus();
                    break;
            }
        });
    }

    public static void LoadGame(Action onLoading) {
        // The callback runs to completion before the scene load starts.
        onLoading();
        SceneManager.LoadScene("Game");
    }

    public static void ShowLeaderboardsRequested(int score, int board) {
        // The board number is sent as a string, and no result callback is given.
        Social.ReportScore(score, board.ToString(), null);
        Social.ShowLeaderboardUI();
    }
}
