/*
 * Watches the application's message loop for left-button releases on one window and hands their
 * client coordinates to the FilterClick callback, whose answer decides whether the message is
 * swallowed.
 */
using System;
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.Assist
{
    public class MessageFilter : IMessageFilter
    {
        private IntPtr _handler;

        public IntPtr Handler
        {
            get { return _handler; }
            set { _handler = value; }
        }
        /// <summary>
        /// No window yet; Handler is set once the window is known.
        /// </summary>
        public MessageFilter() : this(IntPtr.Zero)
        {
        }
        public MessageFilter(IntPtr handler)
        {
            _handler = handler;
        }
        public FilterClick FilterClick;
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x202 && m.HWnd == _handler)
            {
                // LParam packs x in the low 16 bits and y in the high 16 bits; for 0x00190187, x
                // is 391 and y is 25.
                int x = ((int)m.LParam) & 0xffff;
                int y = (int)(((uint)(int)m.LParam) >> 16);
                if (FilterClick != null)
                {
                    return FilterClick(x, y);
                }
            }
            return false;
        }
    }
}
