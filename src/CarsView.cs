/*
 * The garage panel. Awake wires its two buttons, Start sets up the gift offer and shows the panel,
 * and ShowPanel reads each counter from PlayerManager. The WithAni methods hand a counter's text,
 * its current value and t to UIAnimation.TransfromNumber.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage, shown at the start: the player's counters, the lucky wheel, the map and a gift
/// offer.
/// </summary>
public class CarsView : PanelBase<CarsView> {
    public Text txtCoins;
    public Text txtTickets;
    public Text txtNos;
    public Button btnBonus;
    public Button btnMap;
    public GoodMono giftGood;
    public int giftGoodId;

    /// <summary>
    /// base.Awake sets Instance, which Bonus and MapView code reach this panel through.
    /// </summary>
    public override void Awake() {
        base.Awake();
        RegisterBtn(btnBonus, () => Bonus.Instance.Show());
        RegisterBtn(btnMap, OnBtnMapClick);
    }

    void Start() {
        giftGood.Init(giftGoodId);
        ShowPanel();
    }

    /// <summary>
    /// The values are read on every call, so reopening the panel shows balances changed since it
    /// was last shown.
    /// </summary>
    public void ShowPanel() {
        UIGameObject.SetActive(true);
        txtCoins.text = PlayerManager.Instance.Coins.ToString();
        txtNos.text = PlayerManager.Instance.Nos.ToString();
        UpdateTickets();
    }

    void OnBtnMapClick() {
        SoundManager.Instance.PlayAudio("click");
        // The garage's UI is hidden before the map opens, so the two panels are not shown
        // together.
        UIGameObject.SetActive(false);
        PanelBase<MapView>.Instance.ShowPanelSelectedMap();
    }

    public void OnBonusBtnClose() {
        Bonus.Instance.Hide();
    }

    public void UpdateTickets() {
        txtTickets.text = PlayerManager.Instance.Tickets.ToString();
    }

    public void UpdateCoinsWithAni(float t) {
        UIAnimation.Instance.TransfromNumber(txtCoins, PlayerManager.Instance.Coins, t);
    }

    public void UpdateNosWithAni(float t) {
        UIAnimation.Instance.TransfromNumber(txtNos, PlayerManager.Instance.Nos, t);
    }

    public void UpdateTicWithAni(float t) {
        UIAnimation.Instance.TransfromNumber(txtTickets, PlayerManager.Instance.Tickets, t);
    }
}
