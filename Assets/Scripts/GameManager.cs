/*
 * Keeps a static reference to the most recently awakened instance and reports the battle outcome
 * by logging it.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    void Awake()
    {
        Instance = this;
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
