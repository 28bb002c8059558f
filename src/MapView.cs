/*
 * Drives the map-selection screen, where the player picks an episode (a group of maps), picks a
 * map inside it or takes an episode's exam, and buys one-off boosts before loading a race. Button
 * callbacks are wired once in Awake. Start records where the level list slides in and out of view.
 * ShowPanel and OnBtnEpisodeClick then slide that list out, rebuild its cells through a delayed
 * coroutine, and slide it back. episodeIndex is the selection they all share, and it also decides
 * which exam is priced and which episode button carries the marker. The boost buttons set flags on
 * the shared game config, and UpdateGameConfig mirrors those flags into button and notice states.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class MapView : PanelBase<MapView>
{
    public Button btnBack;        //返回按钮
    public Button btnGetNos;        //获取氮气按钮
    public Button btnGetDiamond;    //获取钻石按钮
    public Button btnGetCoins;      //获取金币按钮
    public Button btnGetFree;       //获取免费金币按钮
    public Button btnClose;         //关闭考试信息按钮
    public Button btnRank;          //排行榜按钮
    public Button btnExam;          //考试按钮
    public Button btnNext;          //前往下一个游戏界面按钮
    public Button btnPlay;
    public Button btnDoubleReward;  //双倍金币按钮
    public Button btnFreeNos;       //免费氮气按钮
    public Button btnUpCar;         //增强属性按钮
    public Button btnDoubleNosTime; //双倍氮气按钮

    public Button[] btnEpisodes;    //小界面Panel按钮

    public Text[] txtEpisodeNames;      //小界面名称
    public Image[] imgEpisodeLocked;
    public Text txtPlayerTickets;   //玩家钻石显示text
    public Text txtPlayerCoins;     //玩家金币显示text
    public Text txtPlayerNos;       //玩家氮气显示text
    public Text txtExamName;        //考试名称text
    public Text txtLevelName;       //等级名称Text
    public Text txtExemDes;         //考试警告Text
    public Text txtDes;             //考试提示Text
    public Text txtPrize;           //考试奖金Text
    public Text txtEpisodeName;     //小界面名称text
    public Text txtActiveDoubleCoins;   //双倍金币奖励激活提示
    public Text txtFreeNos;             //获取免费氮气激活提示
    public Text txtUpCar;               //提升汽车属性最大激活提示
    public Text txtDoubleNosTime;       //双倍氮气时间激活提示

    public Image imgGameConfig;     //游戏配置面板Image
    public Image imgPrize;          //考试奖励钻石金币显示
    public Image imgExamMap;        //考试地图显示
    public Image imgExam;           //考试界面显示
    public Image imgShowLevel;      //地图界面显示
    public Image imgScale;          //缩放文本显示
    public Image imgCurrentEpisode; //大界面标志
    public Image imgCurrentMap;     //小界面地图标志
    public Image imgLevelCotiner;   //覆盖在大界面的地图界面Image

    /// <summary>
    /// Read once in Start from the list's position as laid out in the scene, so that layout defines
    /// where the list sits when visible.
    /// </summary>
    private Vector3 imgLevelCotinerShowPos; //地图界面显示位置
    /// <summary>
    /// Copied in Start from the LevelCotinerHide anchor; every slide-out targets this point.
    /// </summary>
    private Vector3 imgLevelCotinerHidePos; //地图界面隐藏位置
    public RectTransform LevelCotinerHide;
    public ScrollRect episodeScrollRect;     //小界面ScrollRect
    public Sprite[] coinAndDiamond;         //钻石金币Sprite
    public Sprite[] mapSprites;             //地图图片Sprite
    public Sprite[] examMapSprites;         //考试地图图片Sprite
    public Sprite coin;                     //考试奖励钻石金币Sprite
    public Sprite diamond;                  //考试奖励钻石金币Sprite

    public GameObject carContatiner;        //摄像机上的车
    public GameObject Load;                 //加载界面

    public Transform centrePos;             //大界面地图的中间位置
    public Transform levelCentrePos;        //小界面地图的中间位置
    public Transform mapContainer;          //大界面地图

    public RectTransform levelContainer;    //小界面的地图

    public GameObject selectMap;            //选择小界面地图预制体
    /// <summary>
    /// Holds the level cells built for the open episode; ShowSelectGameMaps destroys them all and
    /// starts a fresh list each time it rebuilds.
    /// </summary>
    public List<GameObject> mapList = new List<GameObject>(); //小界面地图集合   

    /// <summary>
    /// The selected episode, used to index MapManager.Instance.Episodes and btnEpisodes, so it must
    /// stay within both arrays. It changes on an unlocked episode click or when an exam is shown.
    /// </summary>
    private int episodeIndex;   //大界面Index 
    public override void Awake()
    {
        base.Awake();
        RegisterBtn(btnBack, OnBtnBackClick);
        RegisterBtn(btnGetFree, OnBtnGetFreeCoinsClick);
        // The number passed along becomes the shop tab: 0 is the diamond tab, 2 the coin tab and 3
        // the nitro tab, matching the ShowShopPanel calls elsewhere in this class.
        RegisterBtn(btnGetDiamond, OnOpenShowPanel, 0);
        RegisterBtn(btnGetCoins, OnOpenShowPanel, 2);
        RegisterBtn(btnGetNos, OnOpenShowPanel, 3);
        RegisterBtn(btnRank, OnBtnRankClick);
        RegisterBtn(btnClose, HideExamInfo);
        RegisterBtn(btnExam, OnBtnExamClick);
        RegisterBtn(btnPlay, LoadGame);
        RegisterBtn(btnFreeNos, OnBtnFreeNosClick);
        RegisterBtn(btnDoubleReward, OnBtnDoubleCoinsClick);
        RegisterBtn(btnDoubleNosTime, OnBtnDoubleNosTimeClik);
        RegisterBtn(btnUpCar, OnBtnUpCarClick);
        RegisterBtn(btnNext, ShowGameConfig);

        // Each episode button passes its own array position, so btnEpisodes must be ordered
        // exactly like MapManager.Instance.Episodes.
        for (int i = 0; i < btnEpisodes.Length; i++)
            RegisterBtn(btnEpisodes[i], OnBtnEpisodeClick, i);
    }
    IEnumerator Start()
    {
        // Yielding a float in a Unity coroutine waits a single frame, so MapManager is read after
        // one frame rather than during Awake.
        yield return 1f;
        // Indexes Episodes and imgEpisodeLocked with the same i, so both must have at least as
        // many entries as txtEpisodeNames.
        for (int i = 0; i < txtEpisodeNames.Length; i++)
        {
            var uiw = txtEpisodeNames[i].gameObject.AddComponent<UIWjTextInt>();
            uiw.Init(MapManager.Instance.Episodes[i].episode_name);
            imgEpisodeLocked[i].gameObject.SetActive(MapManager.Instance.Episodes[i].EpisodeLocked);
        }

        episodeIndex = MapManager.Instance.GetCurrentMapInEpisode();
        imgLevelCotinerShowPos = imgLevelCotiner.transform.localPosition;
        imgLevelCotinerHidePos = LevelCotinerHide.localPosition;
        // Parks the level list at its hidden position and switches it and the exam panel off until
        // ShowPanel or an episode click brings them in.
        imgLevelCotiner.transform.localPosition = imgLevelCotinerHidePos;
        imgLevelCotiner.gameObject.SetActive(false);
        imgExam.gameObject.SetActive(false);
    }
    /// <summary>
    /// 获取免费金币按钮回调事件
    /// </summary>
    void OnBtnGetFreeCoinsClick()
    {
        // GetFreeCoint takes no argument, so GameMgr.gt is the only value here that tells the four
        // ad buttons apart; it has to be set before the call.
        GameMgr.gt = AdGetType.Coins;
        GameManager.GetFreeCoint();
    }
    /// <summary>
    /// 打开购买界面回调事件
    /// </summary>
    void OnOpenShowPanel(int i)
    {
        SoundManager.Instance.PlayAudio("click");
        PanelBase<ShopView>.Instance.ShowShopPanel(i);
    }
    /// <summary>
    /// 返回按钮回调事件
    /// 隐藏游戏配置面板
    /// 隐藏当前显示的大界面或小界面
    /// </summary>
    void OnBtnBackClick()
    {
        SoundManager.Instance.PlayAudio("click");
        // With the config panel open, Back returns to the level list (the reverse of
        // ShowGameConfig). Otherwise it leaves this screen for the car view.
        if (imgGameConfig.gameObject.activeSelf)
        {
            UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotiner.rectTransform.localPosition, imgLevelCotinerShowPos, 0.2f, 0f);
            UIAnimation.Instance.ShowOrHideGameObject(imgGameConfig.gameObject, 0f, false);
        }
        else
        {
            HidePanel();
            PanelBase<CarsView>.Instance.ShowPanel();
        }
    }
    /// <summary>
    /// 排行榜按钮事件
    /// </summary>
    void OnBtnRankClick()
    {
        GameManager.ShowLeaderboardsRequested(MapManager.Instance.PassMaxLevel(), 1);
    }

    /// <summary>
    /// 双倍金币按钮回调事件
    /// </summary>
    void OnBtnDoubleCoinsClick()
    {
        GameMgr.gt = AdGetType.DoubleReward;
        GameManager.GetFreeCoint();
    }
    /// <summary>
    /// 免费氮气按钮回调事件
    /// </summary>
    void OnBtnFreeNosClick()
    {
        GameMgr.gt = AdGetType.Nos;
        GameManager.GetFreeCoint();
    }
    /// <summary>
    /// 增强属性按钮回调事件
    /// </summary>
    void OnBtnUpCarClick()
    {
        GameMgr.gt = AdGetType.CarUpMax;
        GameManager.GetFreeCoint();
    }
    /// <summary>
    /// 双倍氮气按钮回调事件
    /// </summary>
    void OnBtnDoubleNosTimeClik()
    {
        // The double nitro-time boost is paid for with 800 coins. Only when GetCoins reports
        // success is the flag set and the top counters refreshed.
        if (PlayerManager.Instance.GetCoins(800))
        {
            GetDoubleNosTime();
            SoundManager.Instance.PlayAudio("click");
            UpdateTopText();
        }
        else
        {
            // On failure, the confirm action opens shop tab 2, the coin tab.
            MessageWindow.Instance.ShowMessageTangKuang(string.Format(TextLuangerManager.GetStringByTag(TextTag.MessageOneParameter_Insufficient_want_to_buy), "Coins"), () => {
                PanelBase<ShopView>.Instance.ShowShopPanel(2);
            });
            SoundManager.Instance.PlayAudio("wrong");
        }
    }
    /// <summary>
    /// 小界面按钮回调事件
    /// </summary>
    void OnBtnEpisodeClick(int i)
    {
        // A locked episode opens its exam instead of its map list. The list slides away, the exam
        // map grows from zero to full scale, and UpdateExamInfo moves episodeIndex to this
        // episode.
        if (MapManager.Instance.Episodes[i].EpisodeLocked)
        {
            UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotiner.rectTransform.localPosition, imgLevelCotinerHidePos, 0.2f, 0f);
            UIAnimation.Instance.ShowOrHideGameObject(imgLevelCotiner.gameObject, 0.2f, false);
            imgExam.gameObject.SetActive(true);
            imgExamMap.transform.localScale = Vector3.zero;
            UIAnimation.Instance.TransfromScale(imgExamMap.rectTransform, Vector3.zero, Vector3.one, 0.2f, 0.2f);
            UpdateExamInfo(i);
        }
        else 
        {
            SoundManager.Instance.PlayAudio("click");
            // Clicking the episode that is already showing does nothing. This return also skips
            // the marker move below.
            if (episodeIndex == i && imgLevelCotiner.gameObject.activeSelf)
                return;
            episodeIndex = i;

            // Slides out, then rebuilds the cells after the 0.3-second wait in ShowSelectLevel,
            // then slides back in. The final 0.3 passed here matches that wait, so the slide-in
            // and the rebuilt list line up.
            UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotiner.rectTransform.localPosition, imgLevelCotinerHidePos, 0.2f, 0f);
            StartCoroutine(ShowSelectLevel(i));
           
            UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotinerHidePos, imgLevelCotinerShowPos, 0.2f, 0.3f);
        }

        // Places the episode marker on whichever button episodeIndex now names. After a locked
        // click that is the exam's episode.
        imgCurrentEpisode.transform.position = btnEpisodes[episodeIndex].transform.position;
    }
    /// <summary>
    /// 显示主界面
    /// </summary>
    public void ShowPanel()
    {
        // Resets the sub-panels and swaps the camera car off before showing the screen. It then
        // runs the same slide-out, rebuild, slide-in sequence as an episode click, for the episode
        // in episodeIndex.
        imgGameConfig.gameObject.SetActive(false);
        imgExam.gameObject.SetActive(false);
        UIGameObject.SetActive(true);
        carContatiner.SetActive(false);
        UpdateTopText();
        UIAnimation.Instance.TransfromScale(imgScale.GetComponent<RectTransform>(), Vector3.one * 0.9f, Vector3.one, 0.3f, 0f);
        imgCurrentEpisode.transform.position = btnEpisodes[episodeIndex].transform.position;
        // Passed this screen's root transform, so the map strip is centred on it.
        StartCoroutine(SetMapContainerPos(UIGameObject.transform));
        imgLevelCotiner.transform.localPosition = imgLevelCotinerHidePos;
        imgLevelCotiner.gameObject.SetActive(true);
        UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotiner.rectTransform.localPosition, imgLevelCotinerHidePos, 0.2f, 0f);
        StartCoroutine(ShowSelectLevel(episodeIndex));
        UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotinerHidePos, imgLevelCotinerShowPos, 0.2f, 0.3f);

    }
    /// <summary>
    /// 显示选择的地图界面
    /// </summary>
    public void ShowPanelSelectedMap()
    {
        ShowPanel();
        // ShowPanel has just activated the level list, so for an unlocked current episode this
        // click hits the early return and only repositions the marker. For a locked one it opens
        // the exam panel.
        OnBtnEpisodeClick(MapManager.Instance.GetCurrentMapInEpisode());
        
    }
    /// <summary>
    /// 显示游戏配置界面
    /// </summary>
    void ShowGameConfig()
    {
        // Hides the level list while the config panel is open; OnBtnBackClick slides it back.
        UIAnimation.Instance.TransfromPosition(imgLevelCotiner.rectTransform, imgLevelCotiner.rectTransform.localPosition, imgLevelCotinerHidePos, 0.2f, 0f);
        UIAnimation.Instance.ShowOrHideGameObject(imgGameConfig.gameObject, 0.2f, true);
        UpdateGameConfig();
    }
    /// <summary>
    /// 更新游戏配置文本
    /// </summary>
    void UpdateGameConfig()
    {
        // Each boost flag both shows its "active" notice and disables its button, so a boost
        // cannot be taken twice. Double reward counts as active only when rewadMultiple equals
        // exactly 2.
        txtDoubleNosTime.gameObject.SetActive(GameContext.gameContext.gameConfig.doubleNosTime);
        txtActiveDoubleCoins.gameObject.SetActive(GameContext.gameContext.gameConfig.rewadMultiple == 2);
        txtUpCar.gameObject.SetActive(GameContext.gameContext.gameConfig.carPropertyToMax);
        txtFreeNos.gameObject.SetActive(GameContext.gameContext.gameConfig.getedFreeNos);

        btnDoubleNosTime.interactable = !GameContext.gameContext.gameConfig.doubleNosTime;
        btnDoubleReward.interactable = GameContext.gameContext.gameConfig.rewadMultiple != 2;
        btnUpCar.interactable = !GameContext.gameContext.gameConfig.carPropertyToMax;
        btnFreeNos.interactable = !GameContext.gameContext.gameConfig.getedFreeNos;
    }
    /// <summary>
    /// 隐藏主界面
    /// </summary>
    public void HidePanel()
    {
        UIGameObject.SetActive(false);
        carContatiner.SetActive(true);
        imgLevelCotiner.gameObject.SetActive(false);
    }
    /// <summary>
    /// 更新顶部文本
    /// </summary>
    public void UpdateTopText()
    {
        txtPlayerCoins.text = PlayerManager.Instance.Coins.ToString();
        txtPlayerTickets.text = PlayerManager.Instance.Tickets.ToString();
        txtPlayerNos.text = PlayerManager.Instance.Nos.ToString();
    }
      /// <summary>
      /// 考试按钮的回调事件
      /// </summary>
    void OnBtnExamClick()
    {
        // exam_price_type true charges exam_price in coins, and false charges it in diamonds
        // (Tickets). On failure the matching shop tab opens (2 for coins, 0 for diamonds) and no
        // game is loaded.
        if (MapManager.Instance.Episodes[episodeIndex].exam_price_type)
        {
            if (!PlayerManager.Instance.GetCoins(MapManager.Instance.Episodes[episodeIndex].exam_price))
            {
                SoundManager.Instance.PlayAudio("wrong");
                MessageWindow.Instance.ShowMessageTangKuang(string.Format("Insufficient {0}, want to buy?", "Coins"), () => {
                    PanelBase<ShopView>.Instance.ShowShopPanel(2);
                });
                return;
            }
        }
        else
        {
            if (!PlayerManager.Instance.GetTickets(MapManager.Instance.Episodes[episodeIndex].exam_price))
            {
                SoundManager.Instance.PlayAudio("wrong");
                MessageWindow.Instance.ShowMessageTangKuang(string.Format("Insufficient {0}, want to buy?", "Diamond"), () => {
                    PanelBase<ShopView>.Instance.ShowShopPanel(0);
                });
                return;
            }
        }

        SoundManager.Instance.PlayAudio("start");
        // The exam is raced by pointing the current map at the episode's ExamMap before loading.
        MapManager.Instance.currentMap = MapManager.Instance.Episodes[episodeIndex].ExamMap;
        LoadGame();
    }
    /// <summary>
    /// 隐藏考试界面
    /// </summary>
    void HideExamInfo()
    {
        UIAnimation.Instance.TransfromScale(imgExamMap.rectTransform, Vector3.one, Vector3.zero, 0.2f, 0.2f);
        UIAnimation.Instance.ShowOrHideGameObject(imgExam.gameObject, 0.2f, false);
        SoundManager.Instance.PlayAudio("click");
    }
    /// <summary>
    /// 更新考试信息
    /// </summary>
    /// <param name="episodeId"></param>
    void UpdateExamInfo(int episodeId)
    {
        // Also makes the exam's episode the selection, so OnBtnExamClick and the marker use it.
        episodeIndex = episodeId;

        UIWjTextInt.GetOrAdd(txtExamName).Init(MapManager.Instance.Episodes[episodeId].episode_name);
        UIWjTextInt.GetOrAdd(txtLevelName).Init(MapManager.Instance.Episodes[episodeId].exam_level_name);
        UIWjTextInt.GetOrAdd(txtExemDes).Init(MapManager.Instance.Episodes[episodeId].exam_des);
        UIWjTextInt.GetOrAdd(txtDes).Init(MapManager.Instance.Episodes[episodeId].ExamMap.des);

        // exam_sceneid must be a valid index into examMapSprites. The price icon follows the same
        // exam_price_type rule as OnBtnExamClick, coin for true and diamond for false.
        imgExamMap.sprite = examMapSprites[MapManager.Instance.Episodes[episodeId].exam_sceneid];
        if (MapManager.Instance.Episodes[episodeIndex].exam_price_type)
        {
            imgPrize.sprite = coin;
        }
        else
        {
            imgPrize.sprite = diamond;
        }
        txtPrize.text = MapManager.Instance.Episodes[episodeIndex].exam_price.ToString();
    }

    IEnumerator SetMapContainerPos(Transform centre)
    {
        yield return 1f;
        // After one frame, moves the map strip sideways so the episode marker lands under the
        // centre. For example, with the centre at x 0 and the marker at x 150, distanceX is -150
        // and the strip moves 150 left over 0.2 seconds.
        float distanceX = centre.transform.position.x - imgCurrentEpisode.transform.position.x;
        Vector3 from = mapContainer.transform.position;
        Vector3 to = mapContainer.transform.position + new Vector3(distanceX, 0, 0);
        float timer = 0f;
        float t = 0.2f;
        while (timer < t)
        {
            timer += Time.deltaTime;
            // timer / t can pass 1 on the last frame, but Vector3.Lerp clamps it, so the strip
            // stops exactly at the target.
            mapContainer.transform.position = Vector3.Lerp(from, to, timer / t);
            yield return null;
        }
    }

    IEnumerator ShowSelectLevel(int Episodeid)
    {
        // The 0.3-second wait outlasts the 0.2-second slide-out started alongside it, so the cells
        // are rebuilt while the list is out of view.
        yield return new WaitForSeconds(0.3f);
        ShowSelectGameMaps(Episodeid);
    }
    /// <summary>
    /// 显示选择的游戏地图
    /// </summary>
    /// <param name="Episodeid"></param>
    void ShowSelectGameMaps(int Episodeid)
    {
        // The current-map marker is a child of a cell. It is moved to the container first so that
        // destroying the old cells below does not destroy it along with them.
        imgCurrentMap.transform.parent = imgLevelCotiner.transform;
        imgLevelCotiner.gameObject.SetActive(true);
        List<Map> mapData = new List<Map>();
        // Copies every map of the episode except the last one. An episode with 6 maps yields 5
        // cells.
        for (int j = 0; j < MapManager.Instance.Episodes[Episodeid].maps.Count - 1; j++)
        {
            mapData.Add(MapManager.Instance.Episodes[Episodeid].maps[j]);
        }

        for (int i = 0; i < mapList.Count; i++)
        {
            Destroy(mapList[i]);
        }
        mapList = new List<GameObject>();
        float cellHeight = 71f;
        // Sizes the scroll content to fit the cells at 71 units each; 5 cells give a height of
        // 355.
        levelContainer.sizeDelta = new Vector2(levelContainer.sizeDelta.x, cellHeight * mapData.Count);
        for (int i = 0; i < mapData.Count; i++)
        {
            GameObject cell = GameObject.Instantiate(selectMap);
            cell.transform.parent = levelContainer;
            cell.transform.localScale = Vector3.one;
            MapSelelct mapSelect = cell.GetComponent<MapSelelct>();
            Map map = mapData[i];
            // sceneId must be a valid index into mapSprites. MapClick is handed to each cell as
            // its click callback.
            mapSelect.Init(map.Id, map.Locked, map.played, map.level_name, mapSprites[map.sceneId], map.scene_name, map.StarNum, Help.FormatSeconds(map.BestTime), MapClick);
            mapList.Add(cell);
        }
        // Parks the marker on the cell at the episode's currentMapIndexIn and centres it there.
        imgCurrentMap.transform.parent = mapList[MapManager.Instance.Episodes[Episodeid].currentMapIndexIn].transform;
        imgCurrentMap.transform.localPosition = Vector3.zero;
        UIWjTextInt.GetOrAdd(txtEpisodeName).Init(MapManager.Instance.Episodes[Episodeid].episode_name);
        StartCoroutine(SetLevelCotiner());
    }

    IEnumerator SetLevelCotiner()
    {
        yield return 1f;
        // After one frame, shifts the list vertically in a single step so the marked cell lines up
        // with the container's y position.
        float distanceY = imgLevelCotiner.transform.position.y - imgCurrentMap.transform.position.y;
        levelContainer.transform.position = levelContainer.transform.position + new Vector3(0, distanceY, 0);
    }

    void MapClick(int id)
    {
        // The id indexes MapManager's global mapList, not this class's cell list. The marker is
        // then moved to the cell whose position GetCurrentMapInEpisodeIndex reports for the new
        // current map.
        MapManager.Instance.currentMap = MapManager.Instance.mapList[id];
        SoundManager.Instance.PlayAudio("start");
        imgCurrentMap.transform.parent = mapList[MapManager.Instance.GetCurrentMapInEpisodeIndex()].transform;
        imgCurrentMap.transform.localPosition = Vector3.zero;
    }

    public void LoadGame()
    {
        SoundManager.Instance.PlayAudio("start");
        // The loading screen is switched on from the callback handed to GameManager.LoadGame, not
        // directly in this method.
        GameManager.LoadGame(() =>
        {
            Load.gameObject.SetActive(true);
        });
    }

    public void GetDoubleReward()
    {
        // Each Get method sets one config flag and calls UpdateGameConfig, so that boost's notice
        // appears and its button greys out at once.
        GameContext.gameContext.gameConfig.rewadMultiple = 2;
        UpdateGameConfig();
    }

    public void GetDoubleNosTime()
    {
        GameContext.gameContext.gameConfig.doubleNosTime = true;
        UpdateGameConfig();
    }

    public void GetFreeNos()
    {
        GameContext.gameContext.gameConfig.getedFreeNos = true;
        UpdateGameConfig();
    }

    public void GetUpCar()
    {
        GameContext.gameContext.gameConfig.carPropertyToMax = true;
        UpdateGameConfig();
    }
}
