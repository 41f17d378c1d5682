namespace Garbetix.Douban.Radio.Assist
{
    public enum LogState
    {
        /// <summary>
        /// Idle is 0, so an unset LogState reads as Idle.
        /// </summary>
        Idle = 0,
        Logging
    }
}
