using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.BaseForm;
using Xunit;

// The forms share the settings, the config file and one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garbetix.Douban.Radio.Tests
{
    /// <summary>
    /// Reaches the forms' private members, builds the main form as Program does, answers modal
    /// dialogs and serves pages as a proxy.
    /// </summary>
    internal static class TestSupport
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object target, string name, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(All))
                {
                    if (method.Name == name && method.DeclaringType == type && method.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return method.Invoke(target, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                            throw;
                        }
                    }
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// The main form as Program builds it, on settings set back to their defaults.
        /// </summary>
        public static Main NewForm()
        {
            StaticResources.Settings.Reset();
            return new Main();
        }

        /// <summary>
        /// Closes the form for real, as the tray's close item does, and disposes it.
        /// </summary>
        public static void Close(Form form)
        {
            Set(form, "_realClose", true);
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Runs the UI's messages until the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Runs an action that opens a modal dialog, and answers the dialog with respond.
        /// </summary>
        public static T Answer<T>(Func<T> open, Action<Form> respond)
        {
            List<Form> before = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                before.Add(form);
            }
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (!before.Contains(form) && form.Modal)
                    {
                        timer.Stop();
                        respond(form);
                    }
                }
            };
            timer.Start();
            try
            {
                return open();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// The program's config file as it is now; Mono's ConfigurationManager.AppSettings keeps
        /// what it read first.
        /// </summary>
        public static string AppSetting(string key)
        {
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }

        /// <summary>
        /// Copies the example plugin into the Plugin folder beside the running program, where
        /// PluginService loads plugins from, and returns its file name.
        /// </summary>
        public static string InstallExamplePlugin()
        {
            const string file = "Garbetix.Douban.Radio.ExampleSearchPlugin.dll";
            string built = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "..", "..", "..", "..",
                "Garbetix.Douban.Radio", "bin", "Debug", "net48", "Plugin", file);
            Directory.CreateDirectory(StaticResources.PluginPath);
            File.Copy(built, Path.Combine(StaticResources.PluginPath, file), true);
            return file;
        }
    }

    /// <summary>
    /// A proxy on 127.0.0.1 that answers every request with the page the handler gives, and
    /// keeps the requests it got.
    /// </summary>
    internal sealed class ProxyServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> _page;
        private readonly string _charset;
        public readonly List<HttpListenerRequest> Requests = new List<HttpListenerRequest>();
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();

        public ProxyServer(Func<HttpListenerRequest, string> pages, string charset = "utf-8")
        {
            _page = pages;
            _charset = charset;
            Port = 20000 + new Random().Next(20000);
            _listener.Prefixes.Add(string.Format("http://*:{0}/", Port));
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        /// <summary>
        /// Answers one request and waits for the next; closing the listener ends the wait with no
        /// thread left behind.
        /// </summary>
        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(Answer, null);
            lock (Requests)
            {
                Requests.Add(context.Request);
            }
            string page = _page(context.Request);
            foreach (KeyValuePair<string, string> header in Headers)
            {
                context.Response.AddHeader(header.Key, header.Value);
            }
            if (page == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                byte[] body = Encoding.GetEncoding(_charset).GetBytes(page);
                context.Response.ContentType = "text/html; charset=" + _charset;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        public int Port { get; private set; }

        public string Address
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
