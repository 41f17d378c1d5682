namespace Garbetix.Douban.Radio.Assist
{
    public interface ICommand
    {
        /// <summary>
        /// X and Y give the click point in the player window.
        /// </summary>
        int X { get; }
        int Y { get; }
        Command Command { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Name of the setting that holds the command's hotkey.
        /// </summary>
        string ID { get; }
    }
}
