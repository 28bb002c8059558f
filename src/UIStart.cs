/*
 * Runs the pre-race sequence for the current map, then destroys itself. Start fills the name,
 * description and price texts, hides the game views, calls GamePlay.Instance.StartGame and
 * launches the StartGame coroutine. That coroutine starts cls.LookScene, fades to black to remove
 * cls and its camera, calls StarGame, runs a three-step countdown and finally calls
 * GameMgr.Instance.GameStart. Three fade coroutines share the image overlay, and the countdown
 * timing depends on their lengths.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIStart : MonoBehaviour {
    public RectTransform infoPos;
    public Image image;
    public Text txtName;
    public Text txtDesc;
    public Text txtPrice;
    public RectTransform img0;
    public RectTransform img1;
    public RectTransform img2;

    void Start() {
        UIWjTextInt uiw = txtName.gameObject.AddComponent<UIWjTextInt>();
        uiw.Init(MapManager.Instance.currentMap.level_name);

        uiw = txtDesc.gameObject.AddComponent<UIWjTextInt>();
        uiw.Init(MapManager.Instance.currentMap.des);

        // The third entry of the map's award array is shown as the price.
        txtPrice.text = MapManager.Instance.currentMap.award[2] + "";
        PanelBase<GameInfoView>.Instance.UIGameObject.SetActive(false);
        PanelBase<GameView>.Instance.Hide();
        GamePlay.Instance.StartGame();
        StartCoroutine(StartGame());
        if (Ads.ads != null) {
            AdsManager.ShowBanner();
        }
    }

    IEnumerator StartGame() {
        WaitForSeconds ws05 = new WaitForSeconds(0.5f);
        StartCoroutine(GamePlay.Instance.cls.LookScene());
        // Waits one frame after starting LookScene before moving the info images toward infoPos.
        yield return 1f;
        UIAnimation.Instance.TransfromPosition(img0, img0.localPosition,
            new Vector3(infoPos.localPosition.x, img0.localPosition.y, img0.localPosition.z), 0.3f, 0);
        UIAnimation.Instance.TransfromPosition(img1, img1.localPosition,
			new Vector3(infoPos.localPosition.x, img1.localPosition.y, img1.localPosition.z), 0.3f, 0.3f);
        UIAnimation.Instance.TransfromPosition(img2, img2.localPosition,
			new Vector3(infoPos.localPosition.x, img2.localPosition.y, img2.localPosition.z), 0.3f, 0.6f);

        // Waits cls.current.timer seconds; then ImageAlphaa fades to black in 0.5 seconds and back
        // over the next 0.5. The 0.5-second wait below ends as the overlay reaches full black, so
        // the camera is switched off and cls destroyed behind it.
        yield return new WaitForSeconds(GamePlay.Instance.cls.current.timer);
        StartCoroutine(ImageAlphaa());
        yield return ws05;
        GamePlay.Instance.cls.cameraTran.gameObject.SetActive(false);
        Destroy(GamePlay.Instance.cls.gameObject);


        // StarGame here is a separate call from the StartGame made in Start.
        GamePlay.Instance.StarGame();
        UIAnimation.Instance.TransfromPosition(img0, img0.localPosition,
            new Vector3(infoPos.localPosition.x - 500, img0.localPosition.y, img0.localPosition.z), 0.3f, 0);
        UIAnimation.Instance.TransfromPosition(img1,img1.localPosition,
			new Vector3(infoPos.localPosition.x - 500, img1.localPosition.y, img1.localPosition.z), 0.3f, 0.1f);
        UIAnimation.Instance.TransfromPosition(img2, img2.localPosition,
            new Vector3(infoPos.localPosition.x - 500, img2.localPosition.y, img2.localPosition.z), 0.3f, 0.2f);

        RCC_Camera.Instance.cam.enabled = false;

        // Each countdown step lasts 2 seconds: its font and go1 appear, 1.5 seconds later
        // ImageAlpha fades to black over 0.5, then ImageAlphaBlack fades back over 0.3 while the
        // next font is shown.
        SoundManager.Instance.PlayAudio("go1");
        GamePlay.Instance.csa.fonts[0].gameObject.SetActive(true);
        GamePlay.Instance.csa.fonts[1].gameObject.SetActive(false);
        GamePlay.Instance.csa.fonts[2].gameObject.SetActive(false);

        yield return new WaitForSeconds(1.5f);
        StartCoroutine(ImageAlpha());

        yield return ws05;
        StartCoroutine(ImageAlphaBlack());

        SoundManager.Instance.PlayAudio("go1");
        GamePlay.Instance.csa.fonts[0].gameObject.SetActive(false);
        GamePlay.Instance.csa.fonts[1].gameObject.SetActive(true);
        GamePlay.Instance.csa.fonts[2].gameObject.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        StartCoroutine(ImageAlpha());

        yield return ws05;
        StartCoroutine(ImageAlphaBlack());
        SoundManager.Instance.PlayAudio("go1");
        GamePlay.Instance.csa.fonts[0].gameObject.SetActive(false);
        GamePlay.Instance.csa.fonts[1].gameObject.SetActive(false);
        GamePlay.Instance.csa.fonts[2].gameObject.SetActive(true);
        // On the last step the engine sound starts through PlayAudioUninterrupted.
        SoundManager.Instance.PlayAudioUninterrupted("engine");
        yield return new WaitForSeconds(1.5f);
        StartCoroutine(ImageAlpha());

        yield return ws05;
        StartCoroutine(ImageAlphaBlack());
        if (Ads.ads != null) {
            AdsManager.HideBanner();
        }
        // GameStart runs once the banner is hidden and the final fade from black has begun.
        GameMgr.Instance.GameStart();
        SoundManager.Instance.PlayAudio("go4");


        for (int i = 0; i < GamePlay.Instance.csa.fonts.Length; i++) {
            Destroy(GamePlay.Instance.csa.fonts[i]);
        }
        yield return ws05;
        if (GamePlay.Instance.currentLevel.fireStartPos) {
            GamePlay.Instance.currentLevel.fireStartPos.gameObject.SetActive(false);
        }
        // Half a second later the start fire is hidden if the level has one, and this object is
        // destroyed, which also stops its coroutines.
        Destroy(this.gameObject);
    }

    IEnumerator ImageAlpha() {
        float time = 0;
        Color from = new Color(0, 0, 0, 0);
        Color to = new Color(0, 0, 0, 1);
        while (time < 0.5f) {
            yield return 1f;
            time += Time.deltaTime;
            // Color.Lerp clamps its factor to 0..1, so the last frame, where time passes 0.5, sets
            // alpha exactly to 1.
            image.color = Color.Lerp(from, to, time / 0.5f);
        }
    }

    IEnumerator ImageAlphaBlack() {
        float time = 0;
        Color from = new Color(0, 0, 0, 1);
        Color to = new Color(0, 0, 0, 0);
        while (time < 0.3f) {
            yield return 1f;
            time += Time.deltaTime;
            image.color = Color.Lerp(from, to, time / 0.3f);
        }
    }

    IEnumerator ImageAlphaa() {
        float time = 0;
        Color from = new Color(0, 0, 0, 0);
        Color to = new Color(0, 0, 0, 1);
        while (time < 0.5f) {
            yield return 1f;
            time += Time.deltaTime;
            image.color = Color.Lerp(from, to, time / 0.5f);
        }
        time = 0;
        while (time < 0.5f) {
            yield return 1f;
            time += Time.deltaTime;
            image.color = Color.Lerp(to, from, time / 0.5f);
        }
    }
}
