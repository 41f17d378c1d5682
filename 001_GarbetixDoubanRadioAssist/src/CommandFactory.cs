namespace Garbetix.Douban.Radio.Assist
{
    public static class CommandFactory
    {
        /// <summary>
        /// Maps a command to the object that holds the player click position and display name.
        /// </summary>
        public static ICommand GetCommand(Command command,RadioType radioType)
        {
            switch (command)
            {
                case Command.Control:
                    return new ControlCommand(radioType);
                case Command.Del:
                    // Delete exists only in the private radio; elsewhere it becomes a generic
                    // command.
                    if(radioType==RadioType.PrivateRadio)
                    {
                        return new DelCommand(radioType);
                    }
                    return new OtherCommand(radioType);
                case Command.Fav:
                    return new FavCommand(radioType);
                case Command.Next:
                    return new NextCommand(radioType);
                case Command.Filter:
                    return new FilterCommand(radioType);
                case Command.Search:
                    OtherCommand search=new OtherCommand(radioType);
                    search.Command = Command.Search;
                    search.Name = "搜索";
                    return search;
                case Command.Notify:
                    OtherCommand notify=new OtherCommand(radioType);
                    notify.Command = Command.Notify;
                    notify.Name = "显示";
                    return notify;
                // Generic commands keep the requested command value but have no position of their
                // own.
                default:
                    OtherCommand o=new OtherCommand(radioType);
                    o.Command = command;
                    return o;
            }
        }
    }

    /// <summary>
    /// Each fixed command returns player coordinates in pixels; the Command and Name setters are
    /// ignored.
    /// </summary>
    public class ControlCommand:ICommand
    {
        private RadioType _radioType = RadioType.PrivateRadio;
        public ControlCommand(RadioType radioType)
        {
            _radioType = radioType ;
        }
        /// <summary>
        /// Position of the play button inside the player window.
        /// </summary>
        public int X
        {
            get { return 391; }
        }
        public int Y
        {
            get { return 25; }
        }
        public Command Command
        {
            get
            {
                return Command.Control;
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
    }

    public class FavCommand:ICommand
    {
        private readonly RadioType _radioType = RadioType.PrivateRadio;
        public FavCommand(RadioType radioType)
        {
            _radioType = radioType;
        }
        /// <summary>
        /// The favourite button moves to 332 in the public radio; 332,145 is the delete button's
        /// place in the private radio.
        /// </summary>
        public int X
        {
            get
            {
                switch(_radioType)
                {
                    case RadioType.PublicRadio:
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
    }


    public class DelCommand : ICommand
    {
        private RadioType _radioType = RadioType.PrivateRadio;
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
                return Command.Del;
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
    }
}
