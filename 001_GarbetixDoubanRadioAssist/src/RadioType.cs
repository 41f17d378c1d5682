namespace Garbetix.Douban.Radio.Assist
{
    public enum RadioType
    {
        /// <summary>
        /// Unknown is -1, so an unset RadioType reads as PrivateRadio.
        /// </summary>
        Unknown = -1,
        PrivateRadio = 0,
        PublicRadio = 1
    }
}
