/// <summary>
/// Store pages: the game's, for rating, and the publisher's, for more games.
/// </summary>
public class links
{
    public static string rate_us_link = "market://details?id=com.menu.game";
    public static string more_games_link = "market://search?q=pub:menu";
    public static string more_games_link1 = "market://dev?id=menu";
}
