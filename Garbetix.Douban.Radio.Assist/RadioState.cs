/*
 * Five states numbered 0 to 4; Normal, at 0, is the default.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public enum RadioState
    {
        Normal = 0,
        Mini,
        SwitchNormal,
        SwitchMini,
        Hide
    }
}
