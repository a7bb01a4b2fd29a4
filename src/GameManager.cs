using UnityEngine;

/// <summary>
/// Holds whether a round is being played; UIManager tells it of the start and restart buttons.
/// </summary>
public class GameManager : MonoBehaviour
{
    public bool isPlaying;

    public static GameManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void startClicked()
    {
        isPlaying = true;
    }

    public void restartClicked()
    {
        isPlaying = false;
    }
}
