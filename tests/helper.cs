using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace tests
{
    // reads and drives the private controls and handlers of a form, as its user would
    static class ui
    {
        const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, any).GetValue(form);
        }

        public static string text(object form, string name)
        {
            return get<Control>(form, name).Text;
        }

        public static void type(object form, string name, string value)
        {
            get<Control>(form, name).Text = value;
        }

        public static object call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, any).Invoke(form, args);
        }

        public static void click(object form, string handler)
        {
            call(form, handler, form, EventArgs.Empty);
        }

        public static T opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }
    }

    // answers OK to the MessageBoxes that the forms show and keeps their texts
    public class dialogs : IDisposable
    {
        public List<string> seen = new List<string>();
        Timer timer = new Timer { Interval = 100 };

        public dialogs()
        {
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    ui.call(box, "OkClick", box, EventArgs.Empty);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    // each test: a fresh install folder, its main form, and the MessageBoxes it shows
    public abstract class form_test<T> where T : Form, new()
    {
        protected dialogs boxes;
        protected T main;

        [SetUp]
        public void start()
        {
            stand_ins.install();
            boxes = new dialogs();
        }

        [TearDown]
        public void stop()
        {
            if (main != null) main.Hide();
            main = null;
            boxes.Dispose();
        }

        // C12 and S7: the tray brings the window back
        [Test]
        public void tray_double_click_and_show_bring_window_back()
        {
            main = new T();
            main.WindowState = FormWindowState.Minimized;
            main.ShowInTaskbar = false;
            ui.call(main, "notify_MouseDoubleClick", main, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.AreEqual(FormWindowState.Normal, main.WindowState);
            Assert.IsTrue(main.ShowInTaskbar);
            main.WindowState = FormWindowState.Minimized;
            ui.click(main, "showToolStripMenuItem_Click");
            Assert.AreEqual(FormWindowState.Normal, main.WindowState);
        }
    }

    // the install folder, and the stand-ins of stubs/ that the programs talk to
    [SetUpFixture]
    public class stand_ins
    {
        public static readonly string top = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(stand_ins).Assembly.Location), ".."));
        public static readonly string state = Path.Combine(top, "build", "firewall");
        public static string dir, updates;
        static Process firewall, update_server;

        [SetUp]
        public void start()
        {
            Environment.SetEnvironmentVariable("PATH", top + "/stubs/bin:" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("ZENVOTIA_UPDATE_URL", "http://127.0.0.1:8883/");
            updates = folder();
            File.Copy(Path.Combine(top, "build", "latest.exe"), Path.Combine(updates, "latest.exe"));
            update_server = run("python3 -m http.server 8883 --bind 127.0.0.1 --directory " + updates, "updates.log");
            start_firewall();
            wait_for(8883);
        }

        [TearDown]
        public void stop()
        {
            stop_firewall();
            update_server.Kill();
        }

        public static void start_firewall()
        {
            firewall = run("python3 " + top + "/stubs/firewall.py --state " + state, "firewall.log");
            wait_for(8880);
            wait_for(8881);
        }

        public static void stop_firewall()
        {
            firewall.Kill();
            firewall.WaitForExit();
        }

        // runs what a user does while the firewall is down, then starts it again
        public static void without_firewall(Action action)
        {
            stop_firewall();
            try
            {
                action();
            }
            finally
            {
                start_firewall();
            }
        }

        // a fresh install folder: etc/version, config/, the tunnel stand-ins in sbin/
        public static void install()
        {
            dir = folder();
            foreach (string sub in new[] { "etc", "config", "sbin" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            File.WriteAllText(Path.Combine(dir, "etc", "version"), "1.0.0");
            foreach (string exe in Directory.GetFiles(Path.Combine(top, "stubs", "sbin")))
                File.Copy(exe, Path.Combine(dir, "sbin", Path.GetFileName(exe)));
            Environment.SetEnvironmentVariable("ZENVOTIA_VPN_DIR", dir);
        }

        public static string file(string name)
        {
            string path = Path.Combine(dir, name);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static string sessions()
        {
            System.Threading.Thread.Sleep(500);
            return File.ReadAllText(Path.Combine(state, "sessions"));
        }

        static string folder()
        {
            string path = Path.Combine(Path.GetTempPath(), "zenvotia-" + Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        static Process run(string command, string log)
        {
            return Process.Start(new ProcessStartInfo("bash", "-c \"exec " + command + " > " + Path.Combine(top, "build", log) + " 2>&1\"") { UseShellExecute = false });
        }

        static void wait_for(int port)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    if (i == 300) throw;
                    System.Threading.Thread.Sleep(100);
                }
            }
        }
    }
}
