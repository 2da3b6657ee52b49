/// <summary>
/// Carries the level that the menu picks into the game.
/// </summary>
public class GameManager
{
    public static int level_no;
}
