/// <summary>
/// Enumerates the four humor categories and the four action kinds used to pick battle lines.
/// </summary>
public enum HumorType
{
    cringe,
    blackHumor,
    pun,
    doGooder
}

public enum ActionType
{
    Attack,
    Defend,
    SpecialMove,
    UseItem
}
