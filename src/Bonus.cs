/*
 * Runs a prize wheel panel: a spin is allowed only when PlayerManager.Instance.GetTickets(10)
 * returns true. It rotates the parent of the prize images for a random time, with speed shaped by
 * the curve ac, then picks the image pointing closest to the check marker's up direction and
 * grants that slot's reward. isStart is the single lock shared by the start button, the
 * free-chance button and the wheel coroutine; StartBonus sets it and disables btnActives, and
 * GetAward clears it and re-enables them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Bonus : MonoBehaviour {
    public static Bonus Instance;

    public GameObject UiGameObject;
    public GameObject yuanpan;
    public GameObject carviewBottom;
    public Button[] btnActives;
    public Image[] imgBonus;
    public Button btnStart;
    public Button btnFreeChance;
    public Button btnClose;
    public Image check;
    public AnimationCurve ac;

    float minx;
    public bool isStart;

    public void Show() {
        UiGameObject.SetActive(true);
        yuanpan.SetActive(false);
        btnStart.gameObject.SetActive(false);
        if (carviewBottom) {
            carviewBottom.SetActive(false);
        }

        // GiftAni on the free-chance button is switched on while the player holds fewer than 10
        // tickets, the same amount OnBtnStartClick asks GetTickets for.
        if (PlayerManager.Instance.Tickets<10) {
            btnFreeChance.GetComponent<GiftAni>().enabled = true;
        }

        UIAnimation.Instance.ShowOrHideGameObject(yuanpan, 0.2f, true);
        UIAnimation.Instance.ShowOrHideGameObject(btnStart.gameObject, 0.2f, true);
    }

    public void Hide() {
        UiGameObject.SetActive(false);
        if (carviewBottom) {
            carviewBottom.SetActive(true);
        }
    }

    void Awake() {
        Instance = this;
        btnStart.onClick.AddListener(OnBtnStartClick);
        // Ignored while a spin is running; the ad type is stored in GameMgr.gt before GetFreeCoint
        // is called.
        btnFreeChance.onClick.AddListener(()=> {
            if(!IsOK)
                return;

			GameMgr.gt = AdGetType.FreeBonus;
			GameManager.GetFreeCoint();
        });
    }
    void Start() {
        // Registered in Start rather than Awake, so PanelBase<CarsView>.Instance is read after the
        // scene's Awake calls have run.
        btnClose.onClick.AddListener(PanelBase<CarsView>.Instance.OnBonusBtnClose);
    }

    public bool IsOK {
        get { return isStart == false; }
    }

    void OnBtnStartClick() {
        // A press during a spin does nothing; otherwise the spin starts only if GetTickets(10)
        // returns true, else a not-enough message and the wrong sound play.
        if (isStart == false) {
            if (PlayerManager.Instance.GetTickets(10)) {
                StartBonus();
            }
            else {
                MessageWindow.Instance.ShowMessageTusi(TextLuangerManager.GetStringByTag(TextTag.NOT_Enough_Diamond));
                SoundManager.Instance.PlayAudio("wrong");
            }
        }
    }

    public void StartBonus() {
        // Set before the coroutine starts so IsOK is false and both buttons ignore presses until
        // GetAward clears it.
        isStart = true;
        for (int i = 0; i < btnActives.Length; i++) {
            btnActives[i].interactable = false;
        }
        StartCoroutine(StartBounsRotate());
        PanelBase<CarsView>.Instance.UpdateTickets();
        SoundManager.Instance.PlayAudio("lottery");
    }

    IEnumerator StartBounsX() {
        minx = -742;
        float timer = 0;
        float peakSpeed = Random.Range(200, 400);
        float speed = 0;
        int t = Random.Range(5, 8);
        while (timer <= t) {
            yield return 1f;
            timer += Time.deltaTime;
            speed = ac.Evaluate(timer / t) * peakSpeed;
            for (int i = 0; i < imgBonus.Length; i++) {
                imgBonus[i].rectTransform.Translate(Vector3.left * Time.deltaTime * speed);
            }
            for (int i = 0; i < imgBonus.Length; i++) {
                if (imgBonus[i].rectTransform.localPosition.x <= minx) {
                    if (i == 0) {
                        imgBonus[0].rectTransform.localPosition =
                            new Vector3(
                                imgBonus[imgBonus.Length - 1].rectTransform.localPosition.x + imgBonus[0].rectTransform.sizeDelta.x,
                                imgBonus[0].rectTransform.localPosition.y,
                                imgBonus[0].rectTransform.localPosition.z);
                    }
                    else {
                        imgBonus[i].rectTransform.localPosition =
                            new Vector3(
                                imgBonus[i - 1].rectTransform.localPosition.x + imgBonus[0].rectTransform.sizeDelta.x,
                                imgBonus[i - 1].rectTransform.localPosition.y,
                                imgBonus[i - 1].rectTransform.localPosition.z);
                    }
                }
            }
        }

        CheckX();
    }

    void CheckX() {
        int minindex = 0;
        for (int i = 0; i < imgBonus.Length; i++) {
            float distance = Vector3.Distance(check.transform.position, imgBonus[i].transform.position);
            if (distance < Vector3.Distance(check.transform.position, imgBonus[minindex].transform.position)) {
                minindex = i;
            }
        }
        GetAward(minindex);
    }

    IEnumerator StartBounsRotate() {
        float timer = 0;
        // Random.Range with int arguments excludes the upper bound: peakSpeed is a whole number
        // from 1200 to 1599, and t a whole number of seconds from 8 to 11.
        float peakSpeed = Random.Range(1200, 1600);
        float speed = 0;
        int t = Random.Range(8, 12);
        while (timer <= t) {
            // Yielding a value Unity does not treat specially waits one frame, so the loop body
            // runs once per frame until timer passes t.
            yield return 1f;
            timer += Time.deltaTime;
            // Speed follows the curve over normalized time: with peakSpeed 1400, t 10 and timer 5,
            // an ac.Evaluate(0.5) of 0.5 gives 700 degrees per second, about 14 degrees in a
            // 0.02-second frame.
            speed = ac.Evaluate(timer / t) * peakSpeed;
            imgBonus[0].transform.parent.transform.Rotate(Vector3.forward, speed * Time.deltaTime);
        }
        CheckAngle();
    }

    void CheckAngle() {
        int minindex = 0;
        // Picks the image whose direction from the check marker makes the smallest angle with the
        // marker's up axis; on equal angles the lower index stays, since only a strictly smaller
        // angle replaces minindex.
        for (int i = 0; i < imgBonus.Length; i++) {
            if (Vector3.Angle(check.transform.up, imgBonus[i].transform.position - check.transform.position) <
                Vector3.Angle(check.transform.up, imgBonus[minindex].transform.position - check.transform.position)) {
                minindex = i;
            }
        }
        GetAward(minindex);
    }

    void GetAward(int awardId) {
        isStart = false;
        for (int i = 0; i < btnActives.Length; i++) {
            btnActives[i].interactable = true;
        }

        // The child named Image on the winning slot supplies the sprite shown in the award
        // message.
        Sprite sp = imgBonus[awardId].transform.FindChild("Image").GetComponent<Image>().sprite;
        string str = string.Empty;

        // Slot index decides the reward: 0 to 2 give 1500, 3000 or 6000 coins; 3, 4 and 7 give 20,
        // 50 or 5 tickets; 5 and 6 give 3 or 8 through AddNos. Any other index gives nothing and
        // leaves the label empty.
        switch (awardId) {
            case 0:
                PlayerManager.Instance.AddCoins(1500);
                str = "X1500";
                break;
            case 1:
                PlayerManager.Instance.AddCoins(3000);
                str = "X3000";
                break;
            case 2:
                PlayerManager.Instance.AddCoins(6000);
                str = "X6000";
                break;
            case 3:
                PlayerManager.Instance.AddTickets(20);
                str = "X20";
                break;
            case 4:
                PlayerManager.Instance.AddTickets(50);
                str = "X50";
                break;
            case 5:
                PlayerManager.Instance.AddNos(3);
                str = "X3";
                break;
            case 6:
                PlayerManager.Instance.AddNos(8);
                str = "X8";
                break;
            case 7:
                PlayerManager.Instance.AddTickets(5);
                str = "X5";
                break;
            default:
                break;
        }
        SoundManager.Instance.PlayAudio("lucky");
        MessageWindow.Instance.ShowGiftOrAward(sp, str);
		// The coin, Nos and ticket counters animate over 1.0 seconds only while the CarsView UI is
		// active.
		if(PanelBase<CarsView>.Instance.UIGameObject.activeSelf){
			PanelBase<CarsView>.Instance.UpdateCoinsWithAni (1.0f);
			PanelBase<CarsView>.Instance.UpdateNosWithAni (1.0f);
			PanelBase<CarsView>.Instance.UpdateTicWithAni (1.0f);
		}
        if (PlayerManager.Instance.Tickets < 10) {
            btnFreeChance.GetComponent<GiftAni>().enabled = true;
        }
    }
}
