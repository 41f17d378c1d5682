namespace Garbetix.Douban.Radio.Assist
{
    public enum Command
    {
        Fav = 0x168,    //360
        Drop = 0x169,   //361
        Next = 0x16A,   //362
        Play = 0x16B,   //363
        Other = 0x16C,  //364
        /// <summary>
        /// Search continues the run after Other at 365, so Mhz is 366 and NextW 367.
        /// </summary>
        Search = 365,
        Mhz,
        NextW,
        /// <summary>
        /// The separate unlike key, the balloon key and the song info lookup follow at 368 to 370.
        /// </summary>
        FavUnFav,
        PopMessage,
        GetInfo,
        FakeClick = 0,
    }
}
