/*
 * Holds what the form tests share. ui reaches private fields and handlers by reflection, and
 * dialogs answers message boxes from a WinForms timer. form_test gives each case a fresh install
 * folder, and stand_ins runs the firewall and update server processes around the fixtures. Boxes
 * are answered only while a message loop runs, so the tests pump with Application.DoEvents or run
 * blocking work through ui.in_background.
 */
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
        /// <summary>
        /// Instance members of either visibility are found. A name that matches nothing makes
        /// GetField or GetMethod return null, and the call after it then throws
        /// NullReferenceException.
        /// </summary>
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
            // Passes the form as sender and EventArgs.Empty, the shape of an ordinary (object,
            // EventArgs) handler.
            call(form, handler, form, EventArgs.Empty);
        }

        // runs work on a thread of its own, as the background worker does, while the form goes on
        public static object in_background(Func<object> work)
        {
            object result = null;
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() => { try { result = work(); } catch (Exception e) { error = e; } });
            thread.Start();
            while (thread.IsAlive) Application.DoEvents();
            if (error != null) throw error;
            return result;
        }

        public static T opened<T>() where T : Form
        {
            // Returns the most recently opened form of the type. Last throws
            // InvalidOperationException when none is open.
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
                // The timer ticks only inside a message loop, such as a modal box's own loop or
                // DoEvents. The open forms are copied to a list first, because clicking OK closes
                // a box and changes OpenForms. Texts are recorded in the order the boxes are
                // closed.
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
            // Runs before each case: it makes a fresh install folder, drops any sessions left at
            // the firewall and starts an empty list of boxes.
            stand_ins.install();
            stand_ins.log_out_all();
            boxes = new dialogs();
        }

        // whatever the case did, its connection is closed and its form with the tray icon goes
        [TearDown]
        public void stop()
        {
            if (main != null)
            {
                // Disconnecting before the timer is disposed means any box it shows is still
                // answered.
                ui.click(main, "btn_disconnect_Click");
                main.Dispose();
            }
            main = null;
            boxes.Dispose();
        }

        // C12 and S7: the tray brings the window back
        [Test]
        public void tray_double_click_and_show_bring_window_back()
        {
            // Inherited by each fixture, so it runs once per main form type. A left double click
            // restores the window and puts it back in the taskbar, and the menu item restores it
            // too.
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
            // a control touched from another thread fails, as it does on Windows under a debugger
            Control.CheckForIllegalCrossThreadCalls = true;
            // Puts stubs/bin first on PATH, with a colon as separator, so programs started by name
            // are looked up there first.
            Environment.SetEnvironmentVariable("PATH", top + "/stubs/bin:" + Environment.GetEnvironmentVariable("PATH"));
            updates = folder();
            File.Copy(Path.Combine(top, "build", "latest.exe"), Path.Combine(updates, "latest.exe"));
            // Serves a copy of build/latest.exe on port 8883, the address that install puts in
            // ZENVOTIA_UPDATE_URL.
            update_server = run("python3 -m http.server 8883 --bind 127.0.0.1 --directory " + updates, "updates", 8883);
            start_firewall();
        }

        [TearDown]
        public void stop()
        {
            stop_firewall();
            end(update_server);
        }

        public static void start_firewall()
        {
            firewall = run("python3 " + top + "/stubs/firewall.py --state " + state, "firewall", 8880, 8881);
        }

        public static void stop_firewall()
        {
            end(firewall);
        }

        static void end(Process process)
        {
            // Does nothing when the process never started or has already ended. Otherwise it waits
            // for the exit, so a restart finds the ports free.
            if (process == null || process.HasExited) return;
            process.Kill();
            process.WaitForExit();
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
                // Restarted in finally, so later steps and cases find the firewall up even when
                // the action throws.
                start_firewall();
            }
        }

        // a fresh install folder: etc/version, config/, the tunnel stand-ins in sbin/; the update server's address
        public static void install()
        {
            dir = folder();
            foreach (string sub in new[] { "etc", "config", "sbin" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            File.WriteAllText(Path.Combine(dir, "etc", "version"), "1.0.0");
            foreach (string exe in Directory.GetFiles(Path.Combine(top, "stubs", "sbin")))
                File.Copy(exe, Path.Combine(dir, "sbin", Path.GetFileName(exe)));
            Environment.SetEnvironmentVariable("ZENVOTIA_VPN_DIR", dir);
            Environment.SetEnvironmentVariable("ZENVOTIA_UPDATE_URL", "http://127.0.0.1:8883/");
        }

        // the firewall drops what an earlier case left logged in
        public static void log_out_all()
        {
            foreach (string session in File.ReadAllLines(Path.Combine(state, "sessions")))
                using (TcpClient client = new TcpClient("127.0.0.1", 8881))
                {
                    byte[] logout = System.Text.Encoding.ASCII.GetBytes("vpn_client --logout --ipaddr=" + session.Split(' ')[1]);
                    client.GetStream().Write(logout, 0, logout.Length);
                }
        }

        public static string file(string name)
        {
            string path = Path.Combine(dir, name);
            // A file the program never wrote reads as an empty string, so Contains checks fail
            // instead of throwing.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static string sessions()
        {
            // The half-second pause comes before the read because tests call this right after a
            // login or logout.
            System.Threading.Thread.Sleep(500);
            return File.ReadAllText(Path.Combine(state, "sessions"));
        }

        static string folder()
        {
            // Uses a random name under the temp folder, so each install and the update folder
            // start empty.
            string path = Path.Combine(Path.GetTempPath(), "zenvotia-" + Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        // starts a stand-in and waits for its ports: never another process that has them
        static Process run(string command, string name, params int[] ports)
        {
            foreach (int port in ports)
                if (answers(port)) throw new Exception("port " + port + " is taken by another process: stop it, then run again");
            string log = Path.Combine(top, "build", name + ".log");
            // bash sends all output to build/<name>.log, and exec replaces the shell with the
            // command, so Kill ends the server itself.
            Process process = Process.Start(new ProcessStartInfo("bash", "-c \"exec " + command + " > " + log + " 2>&1\"") { UseShellExecute = false });
            foreach (int port in ports)
                for (int i = 0; !answers(port); i++)
                {
                    // Polls every 100 ms and gives up after 300 tries, about 30 seconds, or as
                    // soon as the process exits. The log goes into the error message.
                    if (process.HasExited || i == 300) throw new Exception(name + " did not start: " + File.ReadAllText(log));
                    System.Threading.Thread.Sleep(100);
                }
            return process;
        }

        static bool answers(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
