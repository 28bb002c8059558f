// Stand-in for the store's billing (not its code): every purchase answers unpaid, unless a test
// itself has called SetPaidForTest.
public static class StoreBilling {
    static bool paid;

    public static void SetPaidForTest(bool value) {
        paid = value;
    }

    public static bool Purchase(string itemName) {
        return paid;
    }
}
