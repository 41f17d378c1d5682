/*
 * Starts the application as a single instance and routes clicks caught by the message filter to
 * the main form.
 */
namespace Garbetix.Douban.Radio
{
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using Garbetix.Douban.Radio.Assist;

    static class Program
    {
        static MessageFilter msgFilter = new MessageFilter();
        static Main mainForm = null;

        /// <summary>
        /// The main entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool createdNew = false;
            // The named mutex detects another running instance; if it already existed, Main
            // returns without showing a window.
            Mutex mutex = new Mutex(false, "DoubanRadio", out createdNew);
            if (createdNew)
            {
                // The lambda reads mainForm only when a click is filtered, so the form assigned
                // below handles it.
                msgFilter.FilterClick = (x, y) => 
                {
                    return mainForm.RedirectClick(x, y);
                };
                Application.AddMessageFilter(msgFilter);
                mainForm = new Main();
                Application.Run(mainForm);
                // Keeps the mutex reachable until Run returns, so it is not collected and released
                // while the window is open.
                GC.KeepAlive(mutex);
            }
        }
    }
}
