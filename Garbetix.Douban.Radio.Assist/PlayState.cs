/*
 * Two-value play state: 播放 is 0, the default, and 停止 is 1.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public enum PlayState
    {
        播放 = 0,
        停止
    }
}
