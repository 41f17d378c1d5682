/*
 * A command whose Command and Name are both settable and both kept. It starts as Command.Other
 * with an empty name. Its point is always (0, 0), unlike the fixed-position commands.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public class OtherCommand : ICommand
    {
        /// <summary>
        /// Until set, ID reads "HotkeyOther".
        /// </summary>
        private Command _command = Command.Other;
        private string _name = string.Empty;
        private RadioType _radioType = RadioType.Mhz;

        public OtherCommand(RadioType radioType)
        {
            _radioType = radioType;
        }
        #region ICommand 成员
        public int X
        {
            // X and Y are both always 0.
            get { return 0; }
        }

        public int Y
        {
            get { return 0; }
        }

        public Command Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string ID
        {
            // ID follows the current Command, e.g. setting Search gives "HotkeySearch".
            get { return "Hotkey" + Command; }
        }

        #endregion
    }
}
