/*
 * Callback type that receives a RadioVersion and returns nothing.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public delegate void VersionCheckCompleted(RadioVersion latestVersion);
}
