// Stand-in for the Windows API Code Pack taskbar types that Main uses (thumbnail toolbar buttons,
// overlay icon, thumbnail clip and jump list). It is no port of the Code Pack: it holds only the
// members Main calls, keeps their values, and reports the taskbar as supported only where the real
// one would, on Windows 7 or later. Elsewhere Main leaves the taskbar alone.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager _instance = new TaskbarManager();
        private readonly TabbedThumbnailManager _tabbedThumbnail = new TabbedThumbnailManager();
        private readonly ThumbnailToolbarManager _thumbnailToolbars = new ThumbnailToolbarManager();

        /// <summary>
        /// Windows 7 (NT 6.1) or later, as the real one checks.
        /// </summary>
        public static bool IsPlatformSupported
        {
            get
            {
                return Environment.OSVersion.Platform == PlatformID.Win32NT
                    && Environment.OSVersion.Version >= new Version(6, 1);
            }
        }

        public static TaskbarManager Instance
        {
            get { return _instance; }
        }

        public TabbedThumbnailManager TabbedThumbnail
        {
            get { return _tabbedThumbnail; }
        }

        public ThumbnailToolbarManager ThumbnailToolbars
        {
            get { return _thumbnailToolbars; }
        }

        public void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibilityText)
        {
        }
    }

    public class TabbedThumbnail
    {
        public TabbedThumbnail(IntPtr windowHandle)
        {
            WindowHandle = windowHandle;
        }

        public IntPtr WindowHandle { get; private set; }

        public Rectangle? ClippingRectangle { get; set; }
    }

    public class TabbedThumbnailManager
    {
        private readonly Dictionary<IntPtr, TabbedThumbnail> _previews = new Dictionary<IntPtr, TabbedThumbnail>();

        /// <summary>
        /// The preview of the window, or null when none was set.
        /// </summary>
        public TabbedThumbnail GetThumbnailPreview(Control control)
        {
            TabbedThumbnail preview;
            _previews.TryGetValue(control.Handle, out preview);
            return preview;
        }

        public void RemoveThumbnailPreview(TabbedThumbnail preview)
        {
            _previews.Remove(preview.WindowHandle);
        }

        public void SetThumbnailClip(IntPtr windowHandle, Rectangle? clippingRectangle)
        {
            if (!_previews.ContainsKey(windowHandle))
            {
                _previews[windowHandle] = new TabbedThumbnail(windowHandle);
            }
            _previews[windowHandle].ClippingRectangle = clippingRectangle;
        }
    }

    public class ThumbnailToolbarManager
    {
        private readonly Dictionary<IntPtr, List<ThumbnailToolbarButton>> _buttons = new Dictionary<IntPtr, List<ThumbnailToolbarButton>>();

        public void AddButtons(IntPtr windowHandle, params ThumbnailToolbarButton[] buttons)
        {
            _buttons[windowHandle] = new List<ThumbnailToolbarButton>(buttons);
        }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
    }

    public class ThumbnailToolbarButton
    {
        public ThumbnailToolbarButton(Icon icon, string tooltip)
        {
            Icon = icon;
            Tooltip = tooltip;
            Enabled = true;
        }

        public Icon Icon { get; set; }

        public string Tooltip { get; set; }

        public bool Enabled { get; set; }

        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;
    }

    public class JumpList
    {
        private readonly List<IJumpListTask> _userTasks = new List<IJumpListTask>();

        public static JumpList CreateJumpList()
        {
            return new JumpList();
        }

        public void AddUserTasks(params IJumpListTask[] tasks)
        {
            _userTasks.AddRange(tasks);
        }

        public void Refresh()
        {
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
    public interface IJumpListTask
    {
    }

    public class JumpListSeparator : IJumpListTask
    {
    }

    public class JumpListLink : IJumpListTask
    {
        public JumpListLink(string pathValue, string titleValue)
        {
            Path = pathValue;
            Title = titleValue;
        }

        public string Path { get; set; }

        public string Title { get; set; }
    }
}
