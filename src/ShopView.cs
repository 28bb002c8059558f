/*
 * Shop panel whose tabs switch which page container is shown. Start clones the hidden good
 * template once per entry in GameDataGet and passes each clone the good's id and all the page
 * containers. ShowShopPanel opens the panel on one tab and refreshes the three balances from
 * PlayerManager. ShopDiaTranCoin charges tickets before it runs a purchase.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop: tab 0 diamonds, 1 gift packs, 2 coins, 3 nitro, each holding its page's container.
/// </summary>
public class ShopView : PanelBase<ShopView> {
    public Sprite coin;
    public Sprite[] coins;
    public Sprite diamond;
    public Sprite[] diamonds;
    public Sprite nos;
    public Sprite[] noss;
    public Sprite[] gifts;
    public List<GoodMono> gms = new List<GoodMono>();
    public Transform[] parents;
    public GameObject[] tabs;
    public Button[] btnTabs;
    public GameObject goodPrefab;
    public Text txtCoins;
    public Text txtTickets;
    public Text txtNos;
    public Button btnClose;

    public override void Awake() {
        base.Awake();
        RegisterBtn(btnClose, () => UIGameObject.SetActive(false));
        for (int i = 0; i < btnTabs.Length; i++) {
            // The index is passed as an argument to RegisterBtn, so each button keeps its own copy
            // and button i opens tab i.
            RegisterBtn(btnTabs[i], ShowShopPanel, i);
        }
    }

    void Start() {
        foreach (GoodInfo good in GameDataGet.Instance.goods) {
            Instantiate(goodPrefab).GetComponent<GoodMono>().Init(good.id, parents);
        }
    }

    public void ShowShopPanel(int tab) {
        UIGameObject.SetActive(true);
        for (int i = 0; i < tabs.Length; i++) {
            // Only the chosen tab stays shown. A tab number outside the array hides every tab.
            tabs[i].SetActive(i == tab);
        }
        txtCoins.text = PlayerManager.Instance.Coins.ToString();
        txtTickets.text = PlayerManager.Instance.Tickets.ToString();
        txtNos.text = PlayerManager.Instance.Nos.ToString();
    }

    /// <summary>
    /// Pays price diamonds (tickets) and runs onPaid, or tells the player they are short.
    /// </summary>
    public void ShopDiaTranCoin(int price, Action onPaid) {
        // GetTickets deducts only when the balance covers the price. So onPaid runs only after
        // payment, and when the player is short the balance is unchanged.
        if (PlayerManager.Instance.GetTickets(price)) {
            onPaid();
        } else {
            MessageWindow.Instance.ShowMessageTusi(TextLuangerManager.GetStringByTag(TextTag.NOT_Enough_Diamond));
            SoundManager.Instance.PlayAudio("wrong");
        }
    }

    public void UpdateTopTextWithAni(float t) {
        UIAnimation.Instance.TransfromNumber(txtCoins, PlayerManager.Instance.Coins, t);
        UIAnimation.Instance.TransfromNumber(txtTickets, PlayerManager.Instance.Tickets, t);
        UIAnimation.Instance.TransfromNumber(txtNos, PlayerManager.Instance.Nos, t);
    }
}
