namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Signed values: Fav is 1, UnFav is -1, and Unknown is 0, the default.
    /// </summary>
    public enum FavState
    {
        Fav = 1,
        UnFav = -1,
        Unknown = 0,
    }
}
