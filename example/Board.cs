/*
 * Builds the game-over level: a root board whose GameOverBoard gets two hidden children, carWin
 * and bugWin, plus PlayAgain and Exit buttons aimed at it, and an AudioManager with looping
 * BackMusic.
 */
using UnityEngine;

// Level 2, the game-over board, as its Unity scene holds it.
public static class Board
{
    public static void Build()
    {
        GameObject board = Scene.Make("GameOverBoard", 0, 0);
        GameOverBoard over = board.AddComponent<GameOverBoard>();
        over.carWin = Scene.Hidden("carWin", board.transform);
        over.bugWin = Scene.Hidden("bugWin", board.transform);
        Scene.Button("ClickOnPlayAgain", over, board.transform);
        Scene.Button("ClickOnExit", over, board.transform);
        Scene.Make("AudioManager", 0, 0).AddComponent<AudioManager>().backMusic = Scene.Sound("BackMusic", true);
    }
}
