using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager i;

    void Awake()
    {
        i = this;
    }

    public void GameOver()
    {
        Debug.Log("Game over!");
    }

    public void BattleWon()
    {
        Debug.Log("Battle won!");
    }
}
