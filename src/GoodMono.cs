/*
 * Fills and drives one shop entry from the GoodInfo returned for a good id. Either Init registers
 * the entry in GameContext.gameContext.ProDictionary under its item name, where a later entry with
 * the same name replaces the earlier one. It also adds the entry to ShopView's gms list when a
 * shop exists and wires the button to Request. A click routes to an in-app purchase or to
 * ShopView's exchange with GetSomething as callback. GetSomething grants the contents, marks the
 * good owned, hides entries that no longer apply and re-runs Check on every listed entry.
 */
using UnityEngine;
using UnityEngine.UI;	
using  System.Linq;
using System;


/// <summary>
/// 商品mono.
/// </summary>
public class GoodMono : MonoBehaviour {
    public Image Img;
    public Image imgGetType; 
    public Text txtcost;



	public Text money; 
    public Text txtdiscount; 
	public Text txtGiftname; 
    public Text txtInfoGet;

    public Image imgdia;
    GoodInfo goodinfo;

    public Button btnClick; 

	public bool tusi=true;
    /// <summary>
    /// 获取商品名.
    /// </summary>
    /// <value>The name of the good.</value>
    public string GoodName { 
      get { 
            return goodinfo.itemName;
      }
    }

    /// <summary>
    /// 初始化.
    /// </summary>
    /// <param name="goodid">Goodid.</param>
    public void Init(int goodid) {
        goodinfo = GameDataGet.Instance.GetGoodInfo(goodid);

        if (GameContext.gameContext.ProDictionary.Keys.Contains(goodinfo.itemName)
        ) {
            GameContext.gameContext.ProDictionary[goodinfo.itemName] = this;
        } else {
            GameContext.gameContext.ProDictionary.Add(goodinfo.itemName, this);
        }
        // AddListener appends, so calling Init again on the same object adds a second Request
        // listener.
        btnClick.onClick.AddListener(Request);

        if (PanelBase<ShopView>.Instance != null) {
            PanelBase<ShopView>.Instance.gms.Add(this);
        }

        Check();
    }

    /// <summary>
    /// 初始化.
    /// </summary>
    /// <param name="goodid">Goodid.</param>
    /// <param name="parents">Parents.</param>
    public void Init(int goodid, Transform[] parents) {
        goodinfo = GameDataGet.Instance.GetGoodInfo(goodid);

        // goodinfo.page picks both the parent container and the display branch below, so it must
        // be a valid index into parents.
        transform.parent = parents[goodinfo.page];
        transform.localScale = Vector3.one;

        txtGiftname.transform.parent.gameObject.SetActive(false);
        // Page 0 shows coinsnum with the coin sprite, 1 diamondnum, 2 nosnum, and 3 hides the
        // count and type icon and shows the item name instead.
        switch (goodinfo.page) {
            case 0:
                txtInfoGet.text = goodinfo.coinsnum + "";
                imgGetType.sprite = PanelBase<ShopView>.Instance.coin;
                Img.sprite = PanelBase<ShopView>.Instance.coins[goodinfo.picid];
				txtInfoGet.color = Color.yellow;
                break;
            case 1:
                txtInfoGet.text = goodinfo.diamondnum+"";
                imgGetType.sprite = PanelBase<ShopView>.Instance.diamond;
                Img.sprite = PanelBase<ShopView>.Instance.diamonds[goodinfo.picid];
				txtInfoGet.color = new Color(0.8f,0.9019608f,1,1);
                break;
            case 2:
                txtInfoGet.text = goodinfo.nosnum + "";
                imgGetType.sprite = PanelBase<ShopView>.Instance.nos;
                Img.sprite = PanelBase<ShopView>.Instance.noss[goodinfo.picid];
				txtInfoGet.color = Color.white;
                break;
            case 3:
                txtInfoGet.gameObject.SetActive(false);
				txtGiftname.transform.parent.gameObject.SetActive(true);
				txtGiftname.text = goodinfo.itemName;
                imgGetType.gameObject.SetActive(false);

                Img.sprite = PanelBase<ShopView>.Instance.gifts[goodinfo.picid];
				txtInfoGet.color = Color.white;
                break;
            default:
                break;
        }


		// Both images are resized to their new sprites; imgGetType is resized even on page 3,
		// where it is hidden.
		imgGetType.SetNativeSize ();
		Img.SetNativeSize ();

		money.text = goodinfo.money;

		// A price text beginning with $, such as $0.99, hides the diamond icon; any other text,
		// such as 50, shows it.
		if (goodinfo.money.StartsWith ("$")) {
			imgdia.gameObject.SetActive (false);
		} else {
			imgdia.gameObject.SetActive (true);
		}


        if (!string.IsNullOrEmpty(goodinfo.discount)) {
            txtdiscount.text = goodinfo.discount;
        } else {
            txtdiscount.transform.parent.gameObject.SetActive(false);
        }
        if (!string.IsNullOrEmpty(goodinfo.cost)) {
            txtcost.text = goodinfo.cost;
        } else {
            txtcost.gameObject.SetActive(false);
        }
        // A good that cannot be rebought and is already owned is hidden and returns here, so it
        // never enters gms or ProDictionary and gets no click listener.
        if ((!goodinfo.rebuy)&&PlayerManager.Instance.CheckForHave(goodinfo.id)) {
            gameObject.SetActive(false);
            return;
        }

        if (PanelBase<ShopView>.Instance != null) {
            PanelBase<ShopView>.Instance.gms.Add(this);
        }

        if (GameContext.gameContext.ProDictionary.Keys.Contains(goodinfo.itemName)
        ) {
            GameContext.gameContext.ProDictionary[goodinfo.itemName] = this;
        } else {
            GameContext.gameContext.ProDictionary.Add(goodinfo.itemName, this);
        }

        btnClick.onClick.AddListener(Request);
    }

    public void Request() {
        // good_type 2 goes to StoreClass by item name, and 1 goes to ShopView's exchange with
        // price and GetSomething as the callback; other types, or type 1 with no ShopView
        // instance, do nothing.
        if (goodinfo.good_type == 2) {
            StoreClass.storeClass.DoIapPurchase(goodinfo.itemName);
        } else if (goodinfo.good_type == 1) {
            if (PanelBase<ShopView>.Instance != null) {
                PanelBase<ShopView>.Instance.ShopDiaTranCoin(goodinfo.price, GetSomething);
            }
        }
    }

    void Haved() {
        if (!goodinfo.rebuy) {
            gameObject.SetActive(false);
        }
    }

    public void GetSomething() {
        PlayerManager.Instance.AddCoins(goodinfo.coinsnum);
        // The diamond count is granted through AddTickets.
        PlayerManager.Instance.AddTickets(goodinfo.diamondnum);
        PlayerManager.Instance.AddNos(goodinfo.nosnum);
        if (PanelBase<GameInfoView>.Instance != null) {
            PanelBase<GameInfoView>.Instance.txtNos.text ="X"+ PlayerManager.Instance.Nos;
        }
        // This line can only raise RemoveAds: it runs only while RemoveAds is false, so a good
        // with removeads false leaves a true value alone.
        if (!PlayerManager.Instance.RemoveAds) {
            PlayerManager.Instance.RemoveAds = goodinfo.removeads;
        }

        // A carids list starting with -1 unlocks every car; otherwise each listed id is unlocked,
        // and an empty list unlocks none.
        if (goodinfo.carids.Length > 0) {
            if (goodinfo.carids[0] == -1) {
                CarManager.Instance.UnLockedAllCar();
            } else {
                for (int i = 0; i < goodinfo.carids.Length; i++) {
                    CarManager.Instance.UnLockedOneCar(goodinfo.carids[i]);
                }
            }
        }
		// tusi, true by default, chooses between the short message and the award window that shows
		// this entry's image.
		if(tusi){
			MessageWindow.Instance.ShowMessageTusi(TextLuangerManager.GetStringById(goodinfo.des));
		}else {
			MessageWindow.Instance.ShowGiftOrAward (Img.sprite, TextLuangerManager.GetStringById(goodinfo.des));
		}
        PlayerManager.Instance.SetGoodHave(goodinfo.id);
        if (PanelBase<ShopView>.Instance && PanelBase<ShopView>.Instance.UIGameObject.activeSelf) {
            PanelBase<ShopView>.Instance.UpdateTopTextWithAni(1.0f);
        }
		Haved ();
		// Every listed entry re-runs Check, so the remove.ads entry hides as soon as this purchase
		// has set RemoveAds.
		for (int i = 0; i < PanelBase<ShopView>.Instance.gms.Count; i++) {
			PanelBase<ShopView>.Instance.gms [i].Check ();
		}
        SoundManager.Instance.PlayAudio("reward");
    }

    public void Check() {

		// Only hides, never re-shows, and only the entry whose item name is remove.ads.
		if (goodinfo.itemName == "remove.ads" && PlayerManager.Instance.RemoveAds) {
            gameObject.SetActive(false);
        }
    }
}
