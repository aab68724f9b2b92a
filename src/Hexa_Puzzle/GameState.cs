namespace Hexa_Puzzle
{
    /// <summary>
    /// The choice carried from the world and level screens into the game; chosenWorld is 1-based.
    /// </summary>
    public class GameState
    {
        public static int chosenWorld = 1;
        public static int chosenLevel;
    }
}
