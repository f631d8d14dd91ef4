using UnityEngine;


public enum HumorType
{
    cringe,
    blackHumor,
    pun,
    doGooder
}
