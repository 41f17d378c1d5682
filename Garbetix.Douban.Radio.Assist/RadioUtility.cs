using System;
using System.Text;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Garbetix.Douban.Radio.Assist
{
    public static class RadioUtility
    {
        private const uint WM_MOUSEMOVE = 0x0200;
        private const uint WM_LBUTTONDOWN = 0x0201;
        private const uint WM_LBUTTONUP = 0x0202;
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        private const int SET_FEATURE_ON_THREAD = 0x00000001;      
        private const int SET_FEATURE_ON_PROCESS = 0x00000002;        
        private const int SET_FEATURE_IN_REGISTRY = 0x00000004; 
        private const int SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008;   
        private const int SET_FEATURE_ON_THREAD_INTRANET = 0x00000010;      
        private const int SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020;   
        private const int SET_FEATURE_ON_THREAD_INTERNET = 0x00000040;    
        private const int SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080; 
        private const int INTERNET_OPTION_PROXY = 38;
        private const int INTERNET_OPEN_TYPE_DIRECT = 1;
        private const int INTERNET_OPEN_TYPE_PROXY = 3;

        /// <summary>
        /// INTERNET_PROXY_INFO of wininet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct InternetProxyInfo
        {
            public int dwAccessType;
            public string lpszProxy;
            public string lpszProxyBypass;
        }


        /// <summary>
        /// 供JavaScript调用的COM对象方法Garbetix.Douban.Radio.SetCookie()对应的API方法
        /// </summary>
        /// <param name="lpszUrlName">
        /// A pointer to a null-terminated (Chr(0)) string that contains the URL to which the cookie will be associated.
        /// </param>
        /// <param name="lpszCookieName">
        /// A pointer to a null-terminated (Chr(0)) string that contains the name associated with the cookie.
        /// This parameter can not contain an Equal sign. If there is no name, then all information must be contained in the lpszCookieData parameter.
        /// </param>
        /// <param name="lpszCookieData">
        /// A pointer to a null-terminated (Chr(0)) string that contains the cookie data. If the lpszCookieName parameter is NULL, this parameter must
        /// contain both the name and the data. Cookie data cannot contain a semicolon, comma, or white space.
        /// If the cookie contains such data, the data must be encoded with either escape or an algorithm of the applications choosing that avoids those
        /// characters. 
        /// </param>
        /// <remarks>IE下有效</remarks>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "InternetSetCookie", CallingConvention = CallingConvention.StdCall)] 
        public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);

        /// <summary>
        /// Sets an internet option of wininet for this process; RefreshIESettings sets the proxy with it.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, ref InternetProxyInfo lpBuffer, int dwBufferLength);

        /// <summary>
        /// 获取指定窗体或控件指定坐标的颜色。
        /// </summary>
        /// <param name="hWnd">目标窗体或控件的句柄</param>
        /// <param name="x">X坐标(相对)</param>
        /// <param name="y">Y坐标(相对)</param>
        /// <returns>RGB色彩堆栈，用16位表示的一个颜色</returns>
        [DllImport("GDI32 ", CharSet = CharSet.Auto)]
        public static extern int GetPixel(IntPtr hWnd, int x, int y);

        /// <summary>
        /// 释放进程占用的内存资源，优化资源消耗。
        /// </summary>
        /// <param name="hProcess">进程句柄</param>
        /// <remarks>只有在Windows系统下才有效。</remarks>
        [DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(IntPtr hProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);

        /// <summary>
        /// 将指定的消息发送到一个或多个窗口。
        /// </summary>
        /// <param name="hWnd">目标窗体或控件的句柄</param>
        /// <param name="Msg">要指定的消息</param>
        /// <param name="wParam">特定于消息的参数</param>
        /// <param name="lParam">特定于消息的参数</param>
        /// <returns>返回值</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 获取某窗体或控件的句柄
        /// </summary>
        /// <param name="hWnd">某控件的句柄</param>
        /// <param name="uCmd">指定窗体或控件与所需句柄的关系 </param>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);


        /// <summary>
        /// 获取窗体或控件的样式名称
        /// </summary>
        /// <param name="hWnd">窗体或控件的句柄</param>
        /// <param name="lpClassName">用于接收名称的StringBuilder</param>
        /// <param name="nMaxCount">lpClassName的长度</param>
        /// <returns>成功返回样式名称字符串长度，否则返回0</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// 获取指定窗体的上下文句柄dc
        /// </summary>
        /// <param name="hWnd">窗体的句柄</param>
        [DllImport("user32.dll ")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// 发布上下文句柄
        /// </summary>
        /// <param name="hwnd">窗体的句柄</param>
        /// <param name="hdc">指定窗体的GetDC句柄</param>
        /// <returns>成功返回1，失败返回0</returns>
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// Used by MuteNavigation to switch off the click sounds of the embedded browser.
        /// </summary>
        [DllImport("urlmon.dll")]
        [return:MarshalAs(UnmanagedType.Error)]
        private static extern int CoInternetSetFeatureEnabled(int FeatureEntry, [MarshalAsAttribute(UnmanagedType.U4)] int dwFlags, bool fEnable);

        /// <summary>
        /// Serialises working set trims so that concurrent callers do not overlap.
        /// </summary>
        private static readonly object _forLock = new object();

        /// <summary>
        /// Passing -1 for both sizes asks Windows to trim the working set as far as it can; returns
        /// -1 without a call on non-NT platforms.
        /// </summary>
        private static int SetProcessMemoryToMin(IntPtr process)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return SetProcessWorkingSetSize(process, -1, -1);
            }
            return -1;
        }
        private static int SetProcessMemoryToMin()
        {
            return SetProcessMemoryToMin(Process.GetCurrentProcess().Handle);
        }
        /// <summary>
        /// 释放进程对内存的占用。
        /// </summary>
        /// <remarks>释放成功，会导致进程多出现在资源管理器的一次列表中。</remarks>
        public static void ReleaseMemory()
        {
            lock (_forLock)
            {
                SetProcessMemoryToMin();
            }
        }

        /// <summary>
        /// Walks the window tree from the given handle until a window whose class name equals
        /// classNameString is found.
        /// </summary>
        public static IntPtr GetHandler(IntPtr handler, string classNameString)
        {
            StringBuilder className = new StringBuilder(100);
            // Stops with a zero handle when no window below the start window has that class name,
            // for example while the embedded player has not loaded yet.
            while (handler != IntPtr.Zero && className.ToString() != classNameString)
            {
                // Command 5 asks GetWindow for the first child window, so each step goes one level
                // deeper.
                handler = GetWindow(handler, 5);
                GetClassName(handler, className, className.Capacity);
            }
            return handler; 
        }

        /// <summary>
        /// 设置指定配置文件的AppSettings属性，如果不存在则新建，否则则更新。
        /// </summary>
        /// <param name="key">指定的属性名称</param>
        /// <param name="value">相应的属性值</param>
        public static void SetConfig(string key, object value)
        {
            // Writes to the executable's own config file; the file must be writable for Save to
            // succeed.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Existence is checked on the cached settings, while the write goes to the freshly
            // opened configuration.
            if (ConfigurationManager.AppSettings[key] == null)
            {
                configuration.AppSettings.Settings.Add(key, value.ToString());
                configuration.Save(ConfigurationSaveMode.Modified);
                // Refreshing the section makes later reads of ConfigurationManager.AppSettings see
                // the saved value.
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            }
            else
            {
                // Skips the save when the stored text is already equal, to avoid needless writes.
                if (configuration.AppSettings.Settings[key].Value != value.ToString())
                {
                    configuration.AppSettings.Settings[key].Value = value.ToString();
                    configuration.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                }
            }
        }

        /// <summary>
        /// 使用默认程序浏览指定的URL。
        /// </summary>
        /// <param name="url">统一资源定位器</param>
        public static void Browse(string url)
        {
            Uri uri;
            // Only absolute http and https addresses are opened; anything else is quietly ignored.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// 使用COM兼容全局函数的控制Flash。
        /// </summary>
        /// <param name="handler">Flash播放器对象句柄</param>
        /// <param name="x">X坐标(相对)</param>
        /// <param name="y">Y坐标(相对)</param>
        /// <remarks>这些坐标用于位置控制时，可以通过<see cref="GetPixel"/>来获取。</remarks>
        public static void ControlFlash(IntPtr handler, int x, int y)
        {
            // Mouse messages pack client coordinates into lParam with y in the high word and x in
            // the low word; for x=391, y=25 this is 25*65536+391 = 1638791.
            IntPtr lparam = ((IntPtr)(y << 16 | x));
            IntPtr wparam = IntPtr.Zero;

            // Move, press, release is sent in that order so that the player sees a full click at
            // that spot.
            SendMessage(handler, WM_MOUSEMOVE, wparam, lparam);
            SendMessage(handler, WM_LBUTTONDOWN, wparam, lparam);
            SendMessage(handler, WM_LBUTTONUP, wparam, lparam);
        }

        /// <summary>
        /// 设置本进程中IE使用的代理，空字符串则直接连接。
        /// </summary>
        /// <param name="proxy">代理地址，如 http://127.0.0.1:8080</param>
        /// <remarks>只有在Windows系统下才有效。</remarks>
        public static void RefreshIESettings(string proxy)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                InternetProxyInfo proxyInfo = new InternetProxyInfo
                {
                    dwAccessType = string.IsNullOrEmpty(proxy) ? INTERNET_OPEN_TYPE_DIRECT : INTERNET_OPEN_TYPE_PROXY,
                    lpszProxy = proxy,
                    lpszProxyBypass = "local"
                };
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_PROXY, ref proxyInfo, Marshal.SizeOf(proxyInfo));
            }
        }

        /// <summary>
        /// 使文本可以显示在菜单项中：“&amp;”显示为其本身，而不是助记符。
        /// </summary>
        public static string VerifyText(string text)
        {
            return text.Replace("&", "&&");
        }

        /// <summary>
        /// 开/关全局内核声音控制
        /// </summary>
        public static void MuteNavigation()
        {
            // SET_FEATURE_ON_PROCESS applies the setting to the whole process instead of only the
            // calling thread.
            CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true);
        }
    }
}
