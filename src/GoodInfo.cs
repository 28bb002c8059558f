/// <summary>
/// One good of the shop, as Resources/Goods.json holds it.
/// </summary>
public class GoodInfo {
    public int id;
    public string itemName;
    public int page;
    public int picid;
    public int good_type;
    public string money;
    public int price;
    public string discount;
    public string cost;
    public int coinsnum;
    public int diamondnum;
    public int nosnum;
    public int[] carids = new int[0];
    public bool rebuy;
    public bool removeads;
    public int des;
}
