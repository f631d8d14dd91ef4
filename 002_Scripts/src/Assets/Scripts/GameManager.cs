using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager i;

    public void GameOver()
    {

    }

    public void BattleWon()
    {

    }
}
