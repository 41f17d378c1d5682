namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Clicks at a point given by the caller, such as the song link that opens the song's info.
    /// </summary>
    public class FakeClickCommand : ICommand
    {
        private readonly int _x;
        private readonly int _y;
        public FakeClickCommand(int x, int y)
        {
            _x = x;
            _y = y;
        }
        #region ICommand 成员
        public int X
        {
            get { return _x; }
        }

        public int Y
        {
            get { return _y; }
        }

        public Command Command
        {
            get
            {
                return Command.FakeClick;
            }
            set
            {

            }
        }

        public string Name
        {
            get
            {
                return string.Empty;
            }
            set
            {

            }
        }

        public string ID
        {
            get { return "Hotkey" + Command; }
        }

        #endregion
    }
}
