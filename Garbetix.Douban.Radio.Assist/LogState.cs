namespace Garbetix.Douban.Radio.Assist
{
    public enum LogState
    {
        /// <summary>
        /// UnChanged is 0, so an unset LogState reads as UnChanged.
        /// </summary>
        UnChanged = 0,
        Logging
    }
}
