namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Signed values: Like is 1, Unlike is -1, and LikeUnlike, the "can't tell" state, is 0, the
    /// default.
    /// </summary>
    public enum FavState
    {
        Like = 1,
        Unlike = -1,
        LikeUnlike = 0,
    }
}
