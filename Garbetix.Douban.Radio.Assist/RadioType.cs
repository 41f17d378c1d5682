namespace Garbetix.Douban.Radio.Assist
{
    public enum RadioType
    {
        /// <summary>
        /// Idea, the type the page does not tell, is -1, so an unset RadioType reads as Mhz.
        /// </summary>
        Idea = -1,
        Mhz = 0,
        Liked = 1,
        /// <summary>
        /// Any type: the settings dialog asks for the commands under it.
        /// </summary>
        All = 2
    }
}
