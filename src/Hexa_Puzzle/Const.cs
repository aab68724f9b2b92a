namespace Hexa_Puzzle
{
    public class Const
    {
        public static readonly string[] WORLD_NAME = { "Forest", "Desert", "Glacier" };
    }
}
