/*
 * Builds the Menu and Game scenes in code. Register stores the two builders in
 * SceneManager.builders under the names that LoadScene is called with. Each builder makes root
 * objects, adds the game's components and then wires their fields. Fill does most of the work: it
 * creates a child for every still-null public field that holds a scene object. So a builder first
 * sets the arrays and any field that needs its own shape, then calls Fill for the rest, then moves
 * objects with Put so that hiding a parent hides its widgets.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the game's two scenes in code, as the editor would have laid them out. The art is
/// blank: sprites and clips carry names only.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Program.Start calls this before it loads "Menu".
    /// </summary>
    public static void Register() {
        SceneManager.builders["Menu"] = Menu;
        SceneManager.builders["Game"] = Game;
    }

    /// <summary>
    /// A null parent makes a root. Passing active false hides the new object and anything later put
    /// under it.
    /// </summary>
    static GameObject Go(string name, Transform parent, bool active = true) {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The result is a root whose unset public fields Fill has turned into children of that root.
    /// </summary>
    static T Make<T>(string name) where T : Component {
        T c = Add<T>(name, null);
        Fill(c);
        return c;
    }

    /// <summary>
    /// A component on a new root whose UI field (UIGameObject by default) holds its widgets.
    /// </summary>
    static T Panel<T>(string name, bool shown, string uiField = "UIGameObject") where T : Component {
        // GetField looks the field up by name. If T has no public field with that name, GetField
        // returns null and SetValue throws. Only the "UI" child follows `shown`; the root stays
        // active.
        T c = Add<T>(name, null);
        typeof(T).GetField(uiField).SetValue(c, Go("UI", c.transform, shown));
        return c;
    }

    /// <summary>
    /// Gives each unset public field of c that holds a scene object a child of its own, under
    /// `under` (c's object by default), and each unset sprite a blank one.
    /// </summary>
    static void Fill(Component c, GameObject under = null) {
        // Passing a panel's UI child as `under` puts every created widget beneath it, so hiding UI
        // hides them all.
        Transform parent = (under ?? c.gameObject).transform;
        // Only public instance fields are visited. Static fields such as Instance, private fields
        // and array fields are left alone, so builders make arrays themselves.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
            Type type = f.FieldType;
            // A field already set by the builder or by an initializer is skipped. This is why
            // CameraLookScene.current keeps its Shot and preset fields keep their parents.
            if (f.GetValue(c) != null) continue;
            // Each child is named after its field, so Program's paths use field names. The
            // Transform test comes before the Component test because a Transform is also a
            // Component, and that branch uses the new object's own transform.
            if (type == typeof(GameObject)) f.SetValue(c, Go(f.Name, parent));
            else if (typeof(Transform).IsAssignableFrom(type)) f.SetValue(c, Go(f.Name, parent).transform);
            else if (typeof(Component).IsAssignableFrom(type)) f.SetValue(c, Go(f.Name, parent).AddComponent(type));
            else if (type == typeof(Sprite)) f.SetValue(c, new Sprite { name = f.Name });
        }
    }

    /// <summary>
    /// Anything other than a GameObject or a Component fails the cast.
    /// </summary>
    static Transform TransformOf(UnityEngine.Object o) {
        return o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
    }

    /// <summary>
    /// Items keep their names, so only the front of their paths changes.
    /// </summary>
    static void Put(UnityEngine.Object parent, params UnityEngine.Object[] items) {
        foreach (UnityEngine.Object item in items) TransformOf(item).parent = TransformOf(parent);
    }

    /// <summary>Moves c into a panel of its own, which its code shows and hides.</summary>
    static void Wrap(Component c) {
        // The panel takes c's name plus "Panel" and c's old parent. For example, txtBestTime under
        // MapCell becomes MapCell/txtBestTimePanel/txtBestTime.
        Put(Go(c.name + "Panel", c.transform.parent), c);
    }

    /// <summary>
    /// Sprites("map", 3) gives map0, map1 and map2.
    /// </summary>
    static Sprite[] Sprites(string name, int count) {
        return Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();
    }

    /// <summary>
    /// A null parent makes the object a root.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component {
        return Go(name, parent).AddComponent<T>();
    }

    static void Menu() {
        GameObject manager = Go("Manager", null);
        manager.AddComponent<GameManager>();
        // These names are the ones that other code plays, such as "bgm", "click" and "wrong".
        manager.AddComponent<AudioSourceManager>().allClips = "bgm click wrong start lottery lucky reward go1 go4 engine".Split(' ').Select(n => new AudioClip { name = n }).ToArray();
        manager.AddComponent<UIAnimation>();
        MessageWindow window = manager.AddComponent<MessageWindow>();
        Fill(window);
        // Fill made the popups and their widgets as siblings under Manager. These Put calls nest
        // each text and button under its popup, so the SetActive(false) calls below hide the whole
        // popup.
        Put(window.tusi, window.txtTusi);
        Put(window.tangKuang, window.txtTangKuang, window.btnOk, window.btnCancel);
        Put(window.award, window.imgAward, window.txtAward, window.btnAwardClose);
        // btnOk is a MyButton, not a Button. So a Button is added on its object and its clicks are
        // forwarded to btnOk.OnClick.
        window.btnOk.gameObject.AddComponent<Button>().onClick.AddListener(window.btnOk.OnClick);
        window.tusi.SetActive(false);
        window.tangKuang.SetActive(false);
        window.award.SetActive(false);

        // The root is inactive, so the MapCell and GoodTile templates under it stay hidden.
        GameObject prefabs = Go("Prefabs", null, false);

        CarsView cars = Panel<CarsView>("CarsView", true);
        // giftGood is a component field, so Fill gives it a child with a GoodMono. The Fill below
        // then fills that GoodMono's own fields.
        Fill(cars, cars.UIGameObject);
        GameObject bottom = Go("bottom", cars.UIGameObject.transform);
        // This moves btnMap from CarsView/UI/btnMap to CarsView/UI/bottom/btnMap, which is the
        // path a click command must end with.
        Put(bottom, cars.btnBonus, cars.btnMap);
        Fill(cars.giftGood);
        cars.giftGood.tusi = false;
        cars.giftGood.Img.sprite = new Sprite { name = "giftpack" };
        // CarsView.Start passes this id to giftGood.Init.
        cars.giftGoodId = 9;

        // Bonus names its UI field UiGameObject, so that name is passed here. The panel starts
        // hidden.
        Bonus bonus = Panel<Bonus>("Bonus", false, "UiGameObject");
        bonus.carviewBottom = bottom;
        bonus.imgBonus = new Image[8];
        Fill(bonus, bonus.UiGameObject);
        // The tiles sit on a circle of radius 200, 45 degrees apart and clockwise from the top:
        // i=0 is at (0,200), i=2 at (200,0) and i=4 at (0,-200).
        for (int i = 0; i < 8; i++) {
            bonus.imgBonus[i] = Add<Image>("tile" + i, bonus.yuanpan.transform);
            double angle = i * Math.PI / 4;
            bonus.imgBonus[i].transform.localPosition = new Vector3(200 * (float)Math.Sin(angle), 200 * (float)Math.Cos(angle));
            Add<Image>("Image", bonus.imgBonus[i].transform).sprite = new Sprite { name = "bonus" + i };
        }
        // This must come after Fill, because before Fill these three buttons are null.
        bonus.btnActives = new[] { bonus.btnStart, bonus.btnFreeChance, bonus.btnClose };
        // The component is added disabled, so its Update does not scale the button until something
        // enables it.
        bonus.btnFreeChance.gameObject.AddComponent<GiftAni>().enabled = false;
        // The curve rises from 0 to 1 by time 0.3 and falls back to 0 at time 1.
        bonus.ac = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.3f, 1), new Keyframe(1, 0));

        MapSelelct cell = Add<MapSelelct>("MapCell", prefabs.transform);
        cell.stars = new Image[3];
        Fill(cell);
        // The stars go under UnLocked, which exists only once Fill has run.
        for (int i = 0; i < 3; i++) {
            cell.stars[i] = Add<Image>("star" + i, cell.UnLocked.transform);
        }
        Wrap(cell.txtBestTime);
        // btnClick is a Button that Fill created. Here it is wired to the cell's OnClick.
        cell.btnClick.onClick.AddListener(cell.OnClick);

        MapView map = Panel<MapView>("MapView", false);
        map.selectMap = cell.gameObject;
        // This is set before Fill, so Fill skips it, and it sits on the MapView root rather than
        // under UI.
        map.carContatiner = Go("carContatiner", map.transform);
        map.btnEpisodes = new Button[3];
        map.txtEpisodeNames = new Text[3];
        map.imgEpisodeLocked = new Image[3];
        map.mapSprites = Sprites("map", 3);
        map.examMapSprites = Sprites("exam", 2);
        Fill(map, map.UIGameObject);
        for (int i = 0; i < 3; i++) {
            // The episode buttons are 300 apart along x, so episode2 is at x=600.
            map.btnEpisodes[i] = Add<Button>("episode" + i, map.mapContainer);
            map.btnEpisodes[i].transform.localPosition = new Vector3(300 * i, 0);
            map.txtEpisodeNames[i] = Add<Text>("name", map.btnEpisodes[i].transform);
            map.imgEpisodeLocked[i] = Add<Image>("locked", map.btnEpisodes[i].transform);
            map.imgEpisodeLocked[i].sprite = new Sprite { name = "lock" };
        }
        map.imgCurrentEpisode.sprite = new Sprite { name = "current" };
        // Both images share the one "current" sprite.
        map.imgCurrentMap.sprite = map.imgCurrentEpisode.sprite;
        Put(map.mapContainer, map.imgCurrentEpisode);
        Put(map.imgLevelCotiner, map.levelContainer, map.txtEpisodeName, map.btnNext);
        Put(map.imgExam, map.txtExamName, map.txtLevelName, map.txtExemDes, map.txtDes, map.txtPrize, map.imgPrize, map.imgExamMap, map.btnExam, map.btnClose);
        Put(map.imgGameConfig, map.btnDoubleReward, map.btnFreeNos, map.btnUpCar, map.btnDoubleNosTime, map.txtActiveDoubleCoins, map.txtFreeNos, map.txtUpCar, map.txtDoubleNosTime, map.btnPlay);
        foreach (Text active in new[] { map.txtActiveDoubleCoins, map.txtFreeNos, map.txtUpCar, map.txtDoubleNosTime }) {
            active.text = "Active";
        }
        // This moves LevelCotinerHide 1000 units to the left.
        map.LevelCotinerHide.localPosition = new Vector3(-1000, 0);
        map.imgGameConfig.gameObject.SetActive(false);
        map.Load.SetActive(false);

        GoodMono good = Add<GoodMono>("GoodTile", prefabs.transform);
        Fill(good);
        Wrap(good.txtdiscount);
        Wrap(good.txtGiftname);

        ShopView shop = Panel<ShopView>("ShopView", false);
        shop.goodPrefab = good.gameObject;
        shop.coins = Sprites("coins", 2);
        shop.diamonds = Sprites("diamonds", 2);
        shop.noss = Sprites("noss", 2);
        shop.gifts = Sprites("gifts", 4);
        shop.tabs = new GameObject[4];
        shop.parents = new Transform[4];
        shop.btnTabs = new Button[4];
        // parents is indexed by page, not by tab. pages[i] names the page that tab i holds, so
        // parents[1] sits under tab0 and parents[0] under tab2.
        int[] pages = { 1, 3, 0, 2 };
        for (int i = 0; i < 4; i++) {
            shop.tabs[i] = Go("tab" + i, shop.UIGameObject.transform);
            shop.btnTabs[i] = Add<Button>("btnTab" + i, shop.UIGameObject.transform);
            shop.parents[pages[i]] = Go("page" + pages[i], shop.tabs[i].transform).transform;
        }
        // Fill comes after the arrays are set. It creates the counters, btnClose and blank coin,
        // diamond and nos sprites under UI.
        Fill(shop, shop.UIGameObject);

        Add<ShowFPS>("FPS", null);
    }

    static void Game() {
        // Make fills cls, csa and currentLevel as children of GamePlay.
        GamePlay play = Make<GamePlay>("GamePlay");
        // This creates cameraTran. current already holds a Shot, so Fill skips it.
        Fill(play.cls);
        play.cls.current.from = new Vector3(0, 40, -80);
        play.cls.current.to = new Vector3(0, 5, -15);
        // The intro shot goes from (0,40,-80) to (0,5,-15) over 2 seconds.
        play.cls.current.timer = 2;
        play.csa.fonts = new Text[3];
        for (int i = 0; i < 3; i++) {
            play.csa.fonts[i] = Add<Text>("count" + i, play.csa.transform);
            // i=0,1,2 gives the texts "3", "2" and "1".
            play.csa.fonts[i].text = (3 - i).ToString();
        }
        Fill(play.currentLevel);

        // The OverLapInfo goes on the same object as GameMgr, because GameMgr.OnTriggerEnter looks
        // it up with GetComponent.
        Fill(Make<GameMgr>("FinishLine").gameObject.AddComponent<OverLapInfo>());
        Make<RCC_Camera>("RCC_Camera");

        Panel<GameView>("GameView", true);
        GameInfoView info = Panel<GameInfoView>("GameInfoView", true);
        Fill(info, info.UIGameObject);

        UIStart start = Make<UIStart>("UIStart");
        Put(start.img0, start.txtName);
        Put(start.img1, start.txtDesc);
        Put(start.img2, start.txtPrice);
        foreach (RectTransform panel in new[] { start.img0, start.img1, start.img2 }) {
            // The three panels start at x=-800, with y values of 100, 0 and -100.
            panel.localPosition = new Vector3(-800, panel == start.img0 ? 100 : panel == start.img1 ? 0 : -100);
        }
        // Alpha 0 makes the image fully transparent.
        start.image.color = new Color(0, 0, 0, 0);
    }
}
