namespace popStar
{
    /// <summary>
    /// Saved as its int value, so members keep their order.
    /// </summary>
    public enum GameMode
    {
        OnetClassic
    }
}
