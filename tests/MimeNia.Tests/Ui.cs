/*
 * Runs the program's windows against local HTTP servers inside the test process. The static
 * constructor runs before any member is used. It fills a temporary directory with kdgs.txt and an
 * empty wuliu.txt, starts Server on a free loopback port, and routes default web requests through
 * it. Tests run code on an STA thread with Run and wrap dialog-opening calls in Modal, whose timer
 * answers dialogs as they appear. Record points the proxy at a capturing listener for a while, and
 * Get, Call and Click reach non-public members by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TrackingCloud;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MimeNia.Tests
{
    /// <summary>
    /// Starts the back-end stand-in in this process, points the program at it as the start does
    /// with http_proxy, and drives the program's windows, answering their modal dialogs.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Eight hex characters of a fresh GUID give each test run its own directory.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "MimeNia Tests " + Guid.NewGuid().ToString("N").Substring(0, 8));
        /// <summary>
        /// Static field initializers run before the static constructor body, so Port is already set
        /// when Server is built below.
        /// </summary>
        static readonly int Port = FreePort();

        static Ui()
        {
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kdgs.txt"), Path.Combine(Dir, "kdgs.txt"));
            // With no events this writes an empty wuliu.txt, so the file exists before Server
            // starts.
            Wuliu();
            new Server(Port, Dir);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            // Exceptions on the UI thread then propagate into the test body instead of opening the
            // WinForms error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system pick an unused port, which is read back and released.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The carriers' records: "number|yyyy-MM-dd HH:mm:ss|text" a line.</summary>
        public static void Wuliu(params string[] events)
        {
            // Each record becomes tab-separated, so "number|yyyy-MM-dd HH:mm:ss|text" is written
            // as three tab-separated fields.
            File.WriteAllLines(Path.Combine(Dir, "wuliu.txt"), events.Select(e => e.Replace('|', '\t')));
        }

        /// <summary>Runs body on a fresh STA thread, as the program's own UI thread.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                // OpenForms is copied to a list first, because disposing a form changes the
                // collection.
                foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // On timeout, the message lists every open form so the stuck dialog can be identified.
            Assert.True(thread.Join(60000), "the windows did not answer in time: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text + " modal=" + f.Modal + " visible=" + f.Visible)));
            // The error is rethrown on the test thread, with the original kept as the inner
            // exception.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Runs action and answers each modal window it opens: a message box is answered (Yes when
        /// it asks) and its text kept, a file dialog gets file, any other window goes to onForm.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> onForm = null, string file = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            Exception error = null;
            // A WinForms timer ticks only while a message loop runs on its thread, for example
            // inside ShowDialog, so action must run on a UI thread such as one started by Run.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // seen.Add is false for a form handled on an earlier tick, so each dialog is
                // answered once.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    try
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(Get<string>(f, "msgbox_text"));
                            // A YesNo box gets Yes; any other button set gets OK.
                            f.DialogResult = Get<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                        }
                        else if (f.GetType().Name == "DialogForm")
                        {
                            var dialog = Get<FileDialog>(f, "owner");
                            // The file dialog is reached through the owner field, and file is
                            // typed into its name box before Open or Save is clicked.
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                            Get<Button>(dialog, "openSaveButton").PerformClick();
                        }
                        else
                        {
                            // If onForm is null, this throws. The catch then closes the window and
                            // the whole call fails.
                            onForm(f);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the first error is kept. Closing the form ends its modal loop, so
                        // action can return.
                        error = error ?? ex;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (error != null) throw new Exception(error.Message, error);
            return texts;
        }

        /// <summary>
        /// Runs action with the program pointed at a recorder instead of the stand-in, which answers
        /// every request with success; returns the decoded bodies of the requests.
        /// </summary>
        public static List<string> Record(Action action)
        {
            var bodies = new List<string>();
            var listener = new HttpListener();
            int port = FreePort();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives. It throws once the listener
                        // is closed, which ends the thread through the empty catch.
                        var ctx = listener.GetContext();
                        bodies.Add(WebUtility.UrlDecode(new StreamReader(ctx.Request.InputStream).ReadToEnd()));
                        // Every request gets code 0 with an empty msg list.
                        var reply = Encoding.UTF8.GetBytes("{\"code\":0,\"msg\":[]}");
                        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // The previous proxy is restored afterwards, so later calls go back to Server.
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try { action(); }
            finally { WebRequest.DefaultWebProxy = proxy; listener.Close(); }
            return bodies;
        }

        public static T Get<T>(object o, string name)
        {
            // Base types are walked because GetField does not return private fields declared on a
            // base class.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // The invoked method's own exception is rethrown in place of the reflection wrapper.
            try { return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(Form form, string button)
        {
            // button is the name of the form's field, not the button's caption.
            Get<Button>(form, button).PerformClick();
        }
    }
}
