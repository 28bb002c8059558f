/// <summary>
/// What a watched rewarded ad gives.
/// </summary>
public enum AdGetType {
    Coins,
    DoubleReward,
    Nos,
    CarUpMax,
    FreeBonus
}
