namespace Garbetix.Douban.Radio.Assist
{
    public enum Command
    {
        Fav = 0x168,    //360
        Del = 0x169,    //361
        Next = 0x16A,   //362
        Control = 0x16B,//363
        Other = 0x16C,  //364
        /// <summary>
        /// Search continues the run after Other at 365, so Notify is 366 and Filter 367.
        /// </summary>
        Search = 365,
        Notify,
        Filter,
        FakeClick = 0,
    }
}
