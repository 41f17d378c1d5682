/*
 * Skip-track command for the hotkey settings. It reports the fixed point (378, 145), its Command
 * always reads as Next, and its name is the fixed 跳过曲目. The constructor stores the RadioType in a
 * field.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public class NextCommand : ICommand
    {
        private RadioType _radioType = RadioType.Mhz;
        public NextCommand(RadioType radioType)
        {
            _radioType = radioType;
        }
        #region ICommand 成员
        public int X
        {
            get { return 378; }
        }

        public int Y
        {
            get { return 145; }
        }

        public Command Command
        {
            get
            {
                return Command.Next;
            }
            // Assigned values are dropped, so Command stays Next.
            set
            {

            }
        }

        public string Name
        {
            get
            {
                return "跳过曲目";
            }
            // Assigned names are dropped, so Name stays 跳过曲目.
            set
            {
                
            }
        }

        public string ID
        {
            // Always "HotkeyNext", since Command cannot change.
            get { return "Hotkey" + Command; }
        }

        #endregion
    }
}
