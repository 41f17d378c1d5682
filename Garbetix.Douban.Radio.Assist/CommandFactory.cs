/*
 * Maps a Command and the current radio type to an ICommand holding a point, a display name and a
 * hotkey ID. Play, like, unlike and delete get the fixed classes below, each building its ID as
 * "Hotkey" plus a command name. Delete falls back to a generic command outside the Mhz and All
 * radio types, and Next and NextW go to their own classes. Search, Mhz and every remaining value
 * become a generic command whose command is set after construction, and for Search and Mhz its
 * name as well.
 */
namespace Garbetix.Douban.Radio.Assist
{
    public static class CommandFactory
    {
        public static ICommand GetCommand(Command command,RadioType radioType)
        {
            switch (command)
            {
                case Command.Play:
                    return new ControlCommand(radioType);
                case Command.Drop:
                    // Delete exists only in the private radio; elsewhere it becomes a generic
                    // command. All asks for every type's commands, the private radio's among them.
                    if(radioType==RadioType.Mhz || radioType==RadioType.All)
                    {
                        return new DelCommand(radioType);
                    }
                    return new OtherCommand(radioType);
                case Command.Fav:
                    return new FavCommand(radioType);
                case Command.FavUnFav:
                    // The separate unlike key clicks the same heart, under its own hotkey ID.
                    return new FavCommand(radioType, Command.FavUnFav);
                case Command.Next:
                    return new NextCommand(radioType);
                case Command.NextW:
                    return new FilterCommand(radioType);
                case Command.Search:
                    OtherCommand search=new OtherCommand(radioType);
                    search.Command = Command.Search;
                    search.Name = "搜索";
                    return search;
                case Command.Mhz:
                    OtherCommand notify=new OtherCommand(radioType);
                    notify.Command = Command.Mhz;
                    notify.Name = "显示";
                    return notify;
                // Any other command is carried on a generic command with its value set, so the
                // value is not lost.
                default:
                    OtherCommand other=new OtherCommand(radioType);
                    other.Command = command;
                    return other;
            }
        }
    }

    /// <summary>
    /// Play button: one fixed point for every radio type, with the command fixed to Play and the
    /// name fixed.
    /// </summary>
    public class ControlCommand:ICommand
    {
        private RadioType _radioType = RadioType.Mhz;
        public ControlCommand(RadioType radioType)
        {
            _radioType = radioType ;
        }
        public int X
        {
            get { return 391; }
        }
        public int Y
        {
            get { return 25; }
        }
        /// <summary>
        /// Command and Name are fixed by the class and their setters discard the value, so setting
        /// them, as the factory does for generic commands, has no effect here.
        /// </summary>
        public Command Command
        {
            get
            {
                return Command.Play;
            }
            set
            {
                ;
            }
        }
        public string Name
        {
            get
            {
                return "播放";
            }
            set
            {
                ;
            }
        }
        /// <summary>
        /// Builds "HotkeyPlay" from the fixed command.
        /// </summary>
        public string ID
        {
            get { return "Hotkey" + Command; }
        }
    }

    /// <summary>
    /// Like button: the point moves on the Liked radio (X is 332 there and 282 elsewhere, Y is 145
    /// for both), and the command it reports is always Fav.
    /// </summary>
    public class FavCommand:ICommand
    {
        private readonly RadioType _radioType = RadioType.Mhz;
        /// <summary>
        /// The key the ID is built from; the one-argument constructor leaves it at Fav, so only the
        /// factory's FavUnFav case gives a different ID.
        /// </summary>
        private readonly Command _hotkeyCommand = Command.Fav;
        public FavCommand(RadioType radioType)
        {
            _radioType = radioType;
        }
        public FavCommand(RadioType radioType, Command hotkeyCommand)
        {
            _radioType = radioType;
            _hotkeyCommand = hotkeyCommand;
        }
        public int X
        {
            get
            {
                switch(_radioType)
                {
                    case RadioType.Liked:
                        return 332; 
                    default:
                        return 282;                        
                }
            }
        }
        public int Y
        {
            get { return 145; }
        }

        public Command Command
        {
            get
            {
                return Command.Fav;
            }
            set
            {
                ;
            }
        }

        public string Name
        {
            get
            {
                return "我喜欢";
            }
            set
            {
                ;
            }
        }
        /// <summary>
        /// Fav, or FavUnFav for the separate unlike key, while Command stays Fav.
        /// </summary>
        public string ID
        {
            get { return "Hotkey" + _hotkeyCommand; }
        }
    }


    /// <summary>
    /// Delete button, created by the factory only for the Mhz and All radio types; its point, X 332
    /// and Y 145, is the same one FavCommand uses on the Liked radio.
    /// </summary>
    public class DelCommand : ICommand
    {
        private RadioType _radioType = RadioType.Mhz;
        public DelCommand(RadioType radioType)
        {
            _radioType = radioType;
        }
        public int X
        {
            get { return 332; }
        }
        public int Y
        {
            get { return 145; }
        }
        public Command Command
        {
            get
            {
                return Command.Drop;
            }
            set
            {
                ;
            }
        }

        public string Name
        {
            get
            {
                return "不再播放";
            }
            set
            {
                ;
            }
        }
        /// <summary>
        /// Always "HotkeyDrop".
        /// </summary>
        public string ID
        {
            get { return "Hotkey" + Command; }
        }
    }
}
