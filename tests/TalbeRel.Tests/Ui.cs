using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalbeRel.Tests
{
    /// <summary>
    /// Drives the program as a user would: dialogs worked while their modal loop runs, buttons,
    /// private designer fields and handlers; and the stand-in servers the tests need on 127.0.0.1.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Opens a dialog through MainForm's menu and runs act on it (see Run).
        /// </summary>
        public static void Open<T>(MainForm form, string menu, string item, Action<T> act) where T : Form
        {
            Run<T>(delegate
            {
                foreach (ToolStripMenuItem m in form.MainMenuStrip.Items)
                    foreach (ToolStripItem i in m.DropDownItems)
                        if (m.Text == menu && i.Text == item)
                            i.PerformClick();
            }, act);
        }

        /// <summary>
        /// Runs start, and act on the modal dialog of type T that start shows; the dialog is hidden
        /// afterwards if still shown.
        /// </summary>
        public static void Run<T>(Action start, Action<T> act) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            EventHandler idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is T) || !f.Visible || !f.Modal || seen)
                        continue;
                    seen = true;
                    try { act((T)f); }
                    catch (Exception e) { failure = e; }
                    if (f.Visible)
                        f.Hide();
                    return;
                }
            };
            Application.Idle += idle;
            try { start(); }
            finally { Application.Idle -= idle; }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(seen, "no " + typeof(T).Name + " showed");
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static M Member<M>(object o, Func<Type, M> find) where M : MemberInfo
        {
            Type t = o.GetType();
            while (find(t) == null)
                t = t.BaseType;
            return find(t);
        }

        /// <summary>
        /// A field of o, also a private one of a base class.
        /// </summary>
        public static T Get<T>(object o, string field)
        {
            return (T)Member(o, t => t.GetField(field, Any)).GetValue(o);
        }

        /// <summary>
        /// Calls a method of o, also a private one; without args an event handler gets nulls, as
        /// from its link or button.
        /// </summary>
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = Member(o, t => t.GetMethod(method, Any));
            return m.Invoke(o, args.Length > 0 ? args : new object[m.GetParameters().Length]);
        }

        /// <summary>
        /// The controls inside c, each before its own.
        /// </summary>
        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            return All(root).OfType<T>().First(c => match == null || match(c));
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the button with this text as PerformClick does, also in a window not shown.
        /// </summary>
        public static void Click(Control root, string text)
        {
            Call(Find<Button>(root, b => b.Text == text && (b.CanSelect || !root.Visible)), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Selects the main window's tab and returns its panel.
        /// </summary>
        public static T Tab<T>(MainForm form, string text) where T : Control
        {
            TabControl tabs = Get<TabControl>(form, "tabControl");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            return (T)tabs.SelectedTab.Controls[0];
        }

        public static void WaitFor(Func<bool> done, int ms)
        {
            for (int i = 0; i < ms / 50 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public static string RepoPath(string relative)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, relative);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// A web server on 127.0.0.1 over a folder; returns its URL.
        /// </summary>
        public static string Serve(string folder)
        {
            string url = "http://127.0.0.1:" + FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    string file = Path.Combine(folder, c.Request.Url.AbsolutePath.TrimStart('/'));
                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        c.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                        c.Response.StatusCode = 404;
                    c.Response.Close();
                }
            });
            server.IsBackground = true;
            server.Start();
            return url;
        }

        /// <summary>
        /// Runs send against a one-session SMTP server that the program's mail settings point at;
        /// returns the message as received.
        /// </summary>
        public static string CatchMail(Action send)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            InternetOps.smtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            StringBuilder data = new StringBuilder();
            Task session = Task.Run(delegate
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(client.GetStream());
                    StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 test");
                    bool inData = false;
                    for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                    {
                        if (inData)
                        {
                            inData = line != ".";
                            if (inData) data.AppendLine(line); else w.WriteLine("250 OK");
                        }
                        else if (line.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                        else if (line.StartsWith("DATA")) { inData = true; w.WriteLine("354 go on"); }
                        else w.WriteLine("250 OK");
                    }
                }
            });
            try
            {
                send();
                Assert.True(session.Wait(5000), "the mail session did not end");
            }
            finally
            {
                listener.Stop();
            }
            return data.ToString();
        }
    }
}
