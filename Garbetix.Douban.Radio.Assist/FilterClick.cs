/*
 * Declares a callback type that takes an x, y point and returns a bool.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public delegate bool FilterClick(int x, int y);
}
