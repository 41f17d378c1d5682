/*
 * Lists the docking choices: none, left, right or top.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public enum DockType
    {
        None,
        Left,
        Right,
        Top
    }
}
