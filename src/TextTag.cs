/// <summary>
/// Two message tags, numbered 0 and 1 in the order declared.
/// </summary>
public enum TextTag {
    NOT_Enough_Diamond,
    MessageOneParameter_Insufficient_want_to_buy
}
