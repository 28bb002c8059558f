using System.Collections.Generic;

/// <summary>
/// The player's balance and the goods bought; a new player starts with enough for a few spins
/// and one exam.
/// </summary>
public class PlayerManager {
    public static PlayerManager Instance = new PlayerManager();

    public int Coins = 5000;
    public int Tickets = 30;
    public int Nos = 3;
    public bool RemoveAds;
    List<int> goodsHave = new List<int>();

    public void AddCoins(int num) {
        Coins += num;
    }

    public void AddTickets(int num) {
        Tickets += num;
    }

    public void AddNos(int num) {
        Nos += num;
    }

    public bool GetCoins(int num) {
        if (Coins < num) {
            return false;
        }
        Coins -= num;
        return true;
    }

    public bool GetTickets(int num) {
        if (Tickets < num) {
            return false;
        }
        Tickets -= num;
        return true;
    }

    public void SetGoodHave(int id) {
        if (!goodsHave.Contains(id)) {
            goodsHave.Add(id);
        }
    }

    public bool CheckForHave(int id) {
        return goodsHave.Contains(id);
    }
}
