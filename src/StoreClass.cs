/// <summary>
/// Real-money purchases through the store's billing.
/// </summary>
public class StoreClass {
    public static StoreClass storeClass = new StoreClass();

    public void DoIapPurchase(string itemName) {
        // The item is granted only when Purchase returns true, and the same itemName then picks
        // the ProDictionary entry whose GetSomething is called.
        if (StoreBilling.Purchase(itemName)) {
            GameContext.gameContext.ProDictionary[itemName].GetSomething();
        } else {
            // A purchase that is not paid grants nothing and only shows this message.
            MessageWindow.Instance.ShowMessageTusi("Purchase failed");
        }
    }
}
