using UnityEngine;

namespace Hexa_Puzzle
{
    public class LevelController
    {
        /// <summary>
        /// The highest level open in the world, saved per world; 1 when none is saved.
        /// </summary>
        public static int GetUnlockLevel(int world)
        {
            string key = "UnlockLevel" + world;
            return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : 1;
        }
    }
}
