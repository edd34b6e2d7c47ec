/*
 * Reads saved connection settings, asks a server for a tunnel configuration, starts one of three
 * tunnel programs and keeps reporting to the gateway while connected. db_load copies init.conf
 * into hidden labels. init_conn_start reads those labels, posts the credentials over HTTPS, writes
 * the reply to a config file, parses the gateway, address and public values into the g_ fields and
 * dispatches on lbl_type. After the gateway answers a ping, send_login reports the session over
 * TCP and a BackgroundWorker repeats that report. init_conn_stop undoes each step, and g_status (0
 * or 1) is the flag all these paths share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace GUI
{
    public partial class form_srv_main : Form
    {
        /// <summary>
        /// The g_ strings are filled by init_conn_start from the downloaded config and read by
        /// send_login, send_logout, check_gw and the tools window. They stay empty until a connect
        /// has parsed a reply.
        /// </summary>
        private String g_remote = "";
        private String g_local = "";
        private String g_ip = "";
        private String g_gw = "";
        private String g_type = "";
        /// <summary>
        /// Lower-cased copies of the auto_connect and reconnect values from init.conf. Only the
        /// exact text "on" (after Trim for auto connect) switches either feature on.
        /// </summary>
        private String g_auto_connect = "";
        private String g_reconnect = "";
        /// <summary>
        /// 1 while a tunnel is believed up, 0 otherwise. While it is 0, send_login and send_logout
        /// return without touching the network, so the order in which it is cleared matters.
        /// </summary>
        private int g_status = 0;
        private String config = settings.path(@"c:\program files\zenvotia\vpn\etc\"); 
        /// <summary>
        /// Runs the periodic login loop off the UI thread once a connection succeeds.
        /// </summary>
        System.ComponentModel.BackgroundWorker worker = new BackgroundWorker();
        
        public form_srv_main()
        {
            InitializeComponent();
            // The version file is optional. When it is missing, the label keeps its designer text.
            if (File.Exists(settings.path(@"C:\program files\zenvotia\vpn\etc\version")))
            {
                String ver = File.ReadAllText(settings.path(@"C:\program files\zenvotia\vpn\etc\version"));
                lbl_version.Text = "Version: " + ver;
            }

            // Settings are loaded before the auto connect check, because g_auto_connect is only
            // set by db_load.
            db_load();
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            Show();

            if (g_auto_connect.Trim() == "on")
            {
                lbl_status.Text = "Auto connecting ..";
                // DoEvents lets the status text paint before _sleep and the blocking connect
                // begin.
                Application.DoEvents();
                // _sleep counts 100 ms steps, so 10 gives about one second.
                _sleep(10);
                init_conn_start();
            }
        }

        /// <summary>
        /// Waits t × 100 ms while pumping the message loop between steps on the UI thread, which
        /// keeps the window responsive. For example, t = 25 gives 25 passes of Sleep(100), about
        /// 2.5 s. The counter is raised before the test, so t must be at least 1 for the loop to
        /// end.
        /// </summary>
        public void _sleep(int t)
        {
            int x = 0;
            while (true)
            {
                x++;
                System.Threading.Thread.Sleep(100);
                if (x == t)
                {
                    return;
                }
                // From the worker thread, DoEvents is skipped and the wait is a plain sleep.
                if (!InvokeRequired) Application.DoEvents();
            }
        }

        /// <summary>
        /// Re-reads init.conf into the hidden labels each time it is called, including on every
        /// Activated event. Keys missing from the file leave the labels and g_ fields with their
        /// earlier values.
        /// </summary>
        public void db_load()
        {
            String init_loc = "";
            String reads = "";
            String[] val;

            init_loc = settings.path(config + @"\init.conf");
            // Set before the existence check, so even without a file both connect and stop switch
            // on this value and take their first branch.
            lbl_type.Text = "zenvotia";

            if (!File.Exists(init_loc))
                return;

            StreamReader reader = File.OpenText(init_loc);
            String read_p = "";
            while ((reads = reader.ReadLine()) != null)
            {
                if (reads.StartsWith("fw="))
                {
                    // Split takes only the text between the first and second '=', so a value such
                    // as fw=a=b yields "a".
                    val = reads.Split('=');
                    lbl_fw.Text = val[1];
                }

                if (reads.StartsWith("username="))
                {
                    val = reads.Split('=');
                    lbl_username.Text = val[1];
                }

                if (reads.StartsWith("password="))
                {
                    // The password is taken by removing the key instead of splitting, so an '='
                    // inside the encrypted text survives. A value that
                    // srv.EncryptionHelper.Decrypt rejects becomes an empty password.
                    read_p = reads.Replace("password=", "");
                    try
                    {
                        read_p = srv.EncryptionHelper.Decrypt(read_p);
                        lbl_password.Text = read_p;
                    }
                    catch (Exception)
                    {
                        read_p = "";
                        lbl_password.Text = "";
                    }
                }

                // Contains is used here instead of StartsWith, so the key matches anywhere in the
                // line. The value is still the text after the first '='.
                if (reads.Contains("auto_connect="))
                {
                    val = reads.Split('=');
                    lbl_auto_connect.Text = val[1];
                    g_auto_connect = lbl_auto_connect.Text.ToLower();
                }

                if (reads.Contains("reconnect="))
                {
                    val = reads.Split('=');
                    lbl_reconnect.Text = val[1];
                    g_reconnect = lbl_reconnect.Text.ToLower();
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Runs after the window has closed. It stops the connection, then ends the process
        /// outright.
        /// </summary>
        private void form_closed(object sender, FormClosedEventArgs e)
        {
            init_conn_stop();
            Application.Exit();
            System.Environment.Exit(0);
        }

        private void form_closing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit closes the form again with this reason. Returning here keeps the
            // shutdown from running a second time.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            init_conn_stop();
            // Disposing the tray icon before exit removes it from the notification area right
            // away.
            notify.Dispose();
            Application.Exit();
            System.Environment.Exit(0);
        }

        private void form_srv_main_SizeChanged(object sender, EventArgs e)
        {
        }

        private void form_srv_main_Activated(object sender, EventArgs e)
        {
            db_load();
        }

        /// <summary>
        /// Starts the worker only if it is not already running, so a second connect does not start
        /// a parallel loop.
        /// </summary>
        public void bg_start()
        {
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(bg_worker_do);
            if (!worker.IsBusy) worker.RunWorkerAsync();
        }

        /// <summary>
        /// CancelAsync only requests cancellation, and the request is seen only where the worker
        /// checks CancellationPending.
        /// </summary>
        private void bg_stop()
        {
            if (worker.IsBusy)
            {
                worker.CancelAsync();
            }
            worker.Dispose();
        }

        /// <summary>
        /// Loops until send_login reports a failure, which happens when reconnect is off and the
        /// socket fails. r.Next(30, 60) returns 30–59, and times 10 gives 300–590 steps of _sleep,
        /// so logins repeat every 30 to 59 seconds.
        /// </summary>
        private void bg_worker_do(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int t;
            Random r = new Random();
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }

            while (true)
            {
                bool result = send_login();
                if (result == false)
                {
                    worker.CancelAsync();
                    worker.Dispose();
                    return;
                }
                t = r.Next(30, 60);
                t = t * 10;

                _sleep(t);
            }
        }

        private bool send_login()
        {
            if (g_status == 0)
                return true;

            // The --remote argument carries g_local, the value parsed from the "# public" line.
            String str = "vpn_client --login --type=" + g_type + " --ipaddr=" + g_ip + " --remote=" + g_local;

            try
            {
                TcpClient client = new TcpClient(g_gw, 8881);
                NetworkStream stream = client.GetStream();
                // ASCII encodes one byte per character, so str.Length is also the byte count.
                stream.Write(System.Text.Encoding.ASCII.GetBytes(str), 0, str.Length);
                stream.Flush();
                stream.Close();
                client.Close();

                // the background worker calls this too: the window is changed on its own thread
                Invoke((MethodInvoker)delegate
                {
                    lbl_handshake.Text = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    lbl_status.Text = "Connected";
                    lbl_status.ForeColor = Color.Green;
                });
            }
            catch (SocketException)
            {
                // With reconnect on, a failed send only warns and returns true, so the worker
                // keeps retrying on its normal interval.
                if (g_reconnect == "on")
                {
                    Invoke((MethodInvoker)delegate
                    {
                        lbl_status.Text = "Connection has been loss, re-connecting..";
                        lbl_status.ForeColor = Color.Red;
                        notify.BalloonTipIcon = ToolTipIcon.Warning;
                        notify.BalloonTipTitle = "Zenvotia Cloud VPN";
                        notify.BalloonTipText = "Warning: Connecting has been loss, re-connecting..";
                        notify.ShowBalloonTip(5000);
                    });
                    return true;
                }

                if (g_status == 1)
                {
                    // The flag is cleared before the stop runs on the UI thread. Because of that,
                    // the logout inside init_conn_stop is skipped for a gateway that has just
                    // failed.
                    g_status = 0;
                    Invoke((MethodInvoker)delegate
                    {
                        init_conn_stop();
                        lbl_status.Text = "Cant connect to Zenvotia Cloud !";
                        lbl_status.ForeColor = Color.Red;
                        notify.BalloonTipIcon = ToolTipIcon.Error;
                        notify.BalloonTipTitle = "Zenvotia Cloud VPN";
                        notify.BalloonTipText = "Error: Cant connect to Zenvotia Cloud !";
                        notify.ShowBalloonTip(5000);
                    });
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same message as send_login with --logout, sent without any UI update. Socket errors are
        /// ignored, so an unreachable gateway does not block a disconnect.
        /// </summary>
        private void send_logout()
        {
            if (g_status == 0)
                return;

            String str = "vpn_client --logout --type=" + g_type + " --ipaddr=" + g_ip + " --remote=" + g_local;
            try
            {
                TcpClient client = new TcpClient(g_gw, 8881);
                NetworkStream stream = client.GetStream();
                stream.Write(System.Text.Encoding.ASCII.GetBytes(str), 0, str.Length);
                stream.Flush();
                stream.Close();
                client.Close();
            }
            catch (SocketException)
            {
            }
        }

        private void check_gw()
        {
            // ping firewall to confirm connected
            PingReply reply = null;
            Ping ping = new Ping();
            // A reply that is not Success (for example, a timeout) counts as failure. The
            // connection is then torn down at once.
            reply = ping.Send(g_gw);

            if (reply.Status == IPStatus.Success)
            {
                g_status = 1;
            }
            else
            {
                g_status = 0;
                MessageBox.Show("Error: Connection failed and gateway can't reachable.", "Zenvotia Cloud VPN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                init_conn_stop();
            }
        }

        /// <summary>
        /// Runs the whole connect sequence on the UI thread. It authenticates with the server,
        /// saves and parses the returned configuration, starts the tunnel for lbl_type, waits about
        /// 2.5 s, and then confirms the connection by pinging the gateway. Each failure shows a
        /// message and calls init_conn_stop.
        /// </summary>
        private void init_conn_start()
        {
            String type = "";
            String line = "";
            String remote = "";

            type = lbl_type.Text;
            String username;
            String password_md5;

            remote = lbl_fw.Text;
            username = lbl_username.Text;
            // Only this hash of the decrypted password goes into the request, never the plain
            // text.
            password_md5 = srv.EncryptionHelper.md5(lbl_password.Text);



            // ServicePointManager settings apply to the whole process. The POST is sent without
            // waiting for a 100-continue reply, and a server certificate is accepted only when it
            // has no policy errors.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None;

            String url = "https://" + remote + ":8880/api/vpn/zenvotia";
            // Only the username is URL-escaped. For example, user "a b" gives
            // "username=a%20b&password=<hash>&type=login".
            String param = "username=" + Uri.EscapeDataString(username) + "&password=" + password_md5 + "&type=login";
            String response = "";

            WebClient wc = new WebClient();
            wc.Headers.Add("ZENVOTIA_API", "true");
            wc.Headers.Add(HttpRequestHeader.ContentType, "application/x-www-form-urlencoded");
            Application.DoEvents();

            try
            {
                response = wc.UploadString(url, "POST", param);
            }
            catch (WebException)
            {
                MessageBox.Show("Error: An error has occured while getting config !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                init_conn_stop();
                return;
            }
            
            Application.DoEvents();

            // These short replies are status codes. Any other reply is treated as the
            // configuration text itself and written to disk below.
            switch (response)
            {
                case "99":
                    MessageBox.Show("Error: Invalid auth type !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    init_conn_stop();
                    return;

                case "1":
                    MessageBox.Show("Error: Invalid username/password !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    init_conn_stop();
                    return;

                case "0":
                    MessageBox.Show("Error: Account disable !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    init_conn_stop();
                    return;

                case "-1":
                    MessageBox.Show("Error: Account blocked !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    init_conn_stop();
                    return;
            }

            Application.DoEvents();
            // The tunnel programs for all three types read this same file. Each stop routine
            // deletes it.
            String path = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");
            StreamWriter sw = new StreamWriter(path);
            sw.Write(response);
            sw.Close();

            Application.DoEvents();
            StreamReader reader = new StreamReader(path);
            while ((line = reader.ReadLine()) != null)
            {

                if (line.Contains("# gateway"))
                {
                    line = line.Split('=')[1];
                    line = line.Trim();
                    g_gw = line;
                }

                if (line.Contains("# ipaddr"))
                {
                    line = line.Split('=')[1];
                    line = line.Trim();
                    g_ip = line;
                }

                if (line.Contains("# public"))
                {
                    line = line.Split('=')[1];
                    line = line.Trim();
                    g_local = line;
                    g_remote = lbl_fw.Text;
                }
                g_type = "zenvotia";
            }
            reader.Close();

            btn_connect.Enabled = false;
            lbl_status.Text = "Connecting..";
            lbl_status.ForeColor = Color.Gray;
            
            // Types that match none of the cases start no tunnel, and the later ping alone decides
            // the outcome.
            switch (type)
            {
                case "0":
                case "zenvotia":
                    init_conn_zenvotia_start();
                    break;

                case "1":
                case "ssl":
                    init_conn_ssl_start();
                    break;

                case "2":
                case "pptp":
                    init_conn_pptp_start();
                    break;
            }

            // About 2.5 s for the tunnel to come up before the gateway is pinged.
            _sleep(25);
            check_gw();
            // check_gw may already have called init_conn_stop on failure. The else branch then
            // runs logout and bg_stop again, which return or do nothing once g_status is 0.
            if (g_status == 1)
            {
                // The first login is sent right away, and bg_start repeats it later.
                send_login();
                bg_start();

                pic_menu.Visible = false;
                btn_connect.Visible = false;
                btn_connect.Enabled = true;
                btn_disconnect.Visible = true;
                pic_tools.Visible = true;

                lbl_status.Text = "Connected";
                lbl_status.ForeColor = Color.Green;

                notify.BalloonTipIcon = ToolTipIcon.Info;
                notify.BalloonTipTitle = "Zenvotia Cloud VPN";
                notify.BalloonTipText = "Connection successfully to Zenvotia Cloud VPN";
                notify.ShowBalloonTip(5000);
            }
            else
            {
                send_logout();
                bg_stop();
                btn_connect.Visible = true;
                btn_connect.Enabled = true;
                pic_tools.Visible = false;
                btn_disconnect.Visible = false;

                lbl_status.Text = "Not connected";
                lbl_status.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Called from the disconnect button, from failures, and on every exit path. send_logout
        /// runs before g_status is cleared, because it sends nothing once the flag is 0.
        /// </summary>
        private void init_conn_stop()
        {
            send_logout();
            bg_stop();
            g_status = 0;

            String type = lbl_type.Text;

            switch (type)
            {
                case "0":
                case "zenvotia":
                    init_conn_zenvotia_stop();
                    break;

                case "1":
                case "ssl":
                    init_conn_ssl_stop();
                    break;

                case "2":
                case "pptp":
                    init_conn_pptp_stop();
                    break;
            }

            pic_tools.Visible = false;
            btn_disconnect.Visible = false;
            btn_connect.Enabled = true;
            btn_connect.Visible = true;
            pic_menu.Visible = true;

            lbl_status.Text = "Not connected";
            lbl_status.ForeColor = Color.Gray;

            notify.BalloonTipIcon = ToolTipIcon.Info;
            notify.BalloonTipTitle = "Zenvotia Cloud VPN";
            notify.BalloonTipText = "Connection has been terminated";
            notify.ShowBalloonTip(5000);
        }

        /// <summary>
        /// Starts the tunnel program with the quoted config path and does not wait for it. g_status
        /// is set to 1 at once, so only the later ping confirms that the tunnel works.
        /// </summary>
        private void init_conn_zenvotia_start()
        {
            String config_location = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");
            Process p_ql = new Process();
            p_ql.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_ql.StartInfo.FileName = settings.path(@"c:\program files\zenvotia\vpn\sbin\qstp.exe");
            p_ql.StartInfo.Arguments = "\"" + config_location + "\"";
            p_ql.StartInfo.RedirectStandardOutput = false;
            p_ql.StartInfo.UseShellExecute = false;
            p_ql.StartInfo.CreateNoWindow = true;
            p_ql.Start();

            g_status = 1;
        }

        private void init_conn_zenvotia_stop()
        {
            // Deletes the downloaded config before killing the process. taskkill /F /IM ends every
            // running process with that image name.
            File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));

            Process p_ql = new Process();
            p_ql.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_ql.StartInfo.FileName = "taskkill.exe";
            p_ql.StartInfo.Arguments = "/F /IM qstp.exe";
            p_ql.StartInfo.UseShellExecute = false;
            p_ql.StartInfo.CreateNoWindow = true;
            p_ql.Start();
            g_status = 0;
        }

        /// <summary>
        /// Wraps s in double quotes and escapes inner quotes with a backslash. For example, ab"c
        /// becomes "ab\"c".
        /// </summary>
        private static String quote_arg(String s)
        {
            return "\"" + s.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Dials the phone-book entry named in the arguments through rasdial, using the downloaded
        /// config file as the phone book. The call blocks until rasdial exits, and exit code 0 is
        /// the only success.
        /// </summary>
        private void init_conn_pptp_start()
        {
            // Credentials come from the hidden text boxes, not from the labels that db_load fills.
            String name = txt_username.Text;
            String pass = txt_password.Text;
            String config_location = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");

            Process p_pptpc = new Process();
            p_pptpc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_pptpc.StartInfo.FileName = @"rasdial.exe";
            p_pptpc.StartInfo.Arguments = " zenvotia " + quote_arg(name) + " " + quote_arg(pass) + " /phonebook:\"" + config_location + "\"";
            p_pptpc.StartInfo.RedirectStandardOutput = true;
            p_pptpc.StartInfo.UseShellExecute = false;
            p_pptpc.StartInfo.CreateNoWindow = true;
            p_pptpc.Start();
            Application.DoEvents();

            p_pptpc.WaitForExit();
            int ExitCode = p_pptpc.ExitCode;
            if (ExitCode == 0)
            {
                g_status = 1;
            }
            else
            {
                MessageBox.Show("An error has occured while connecting to Firewall !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            Application.DoEvents();
        }

        private void init_conn_pptp_stop()
        {
            File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));

            g_status = 0;
            Process p_pptpc = new Process();
            p_pptpc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_pptpc.StartInfo.FileName = @"rasdial.exe";
            // /d hangs up the named entry.
            p_pptpc.StartInfo.Arguments = "zenvotia" + " /d";
            p_pptpc.StartInfo.RedirectStandardOutput = true;
            p_pptpc.StartInfo.UseShellExecute = false;
            p_pptpc.StartInfo.CreateNoWindow = true;
            p_pptpc.Start();
        }

        /// <summary>
        /// Writes the username and password as two lines to the auth file, then starts the tunnel
        /// program with the config, CA and auth paths. It reads the program's output until it sees
        /// either an auth failure or the completion line, and sets g_status to 0 or 1 to match.
        /// </summary>
        private void init_conn_ssl_start()
        {
            String auth = settings.path(@"C:\program files\zenvotia\vpn\etc\auth");
            String ca = settings.path(@"C:\program files\zenvotia\vpn\etc\ca.crt");
            String config = settings.path(@"C:\program files\zenvotia\vpn\etc\zenvotia.conf");
            String ssl = settings.path(@"c:\program files\zenvotia\vpn\sbin\ssl.exe");
            String args = "--config \"" + config + "\" --ca \"" + ca + "\" --auth-user-pass \"" + auth + "\"";

            StreamWriter sw = new StreamWriter(auth);
            sw.WriteLine(txt_username.Text);
            sw.WriteLine(txt_password.Text);
            sw.Close();

            Process p_ql = new Process();
            p_ql.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_ql.StartInfo.FileName = ssl;
            p_ql.StartInfo.Arguments = args;
            p_ql.StartInfo.RedirectStandardOutput = true;
            p_ql.StartInfo.UseShellExecute = false;
            p_ql.StartInfo.CreateNoWindow = true;
            p_ql.Start();
            Application.DoEvents();

            StreamReader reader = p_ql.StandardOutput;
            String line;
            // If the process exits before either line appears, the loop ends and g_status keeps
            // its earlier value.
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Contains("AUTH_FAILED"))
                {
                    g_status = 0;
                    MessageBox.Show("An error has occured while connecting to Firewall !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                if (line.Contains("Initialization Sequence Completed"))
                {
                    g_status = 1;
                    break;
                }
                Application.DoEvents();
            }
            // the tunnel goes on logging: what it writes from now on is read and dropped, so it never blocks
            reader.BaseStream.CopyToAsync(Stream.Null);
            Application.DoEvents();
        }

        private void init_conn_ssl_stop()
        {
            // Removes the config, the CA file and the credential file written at start, then
            // force-kills the tunnel program by image name.
            File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));
            File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\ca.crt"));
            File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\auth"));

            g_status = 0;
            Process p_ql = new Process();
            p_ql.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p_ql.StartInfo.FileName = "taskkill.exe";
            p_ql.StartInfo.Arguments = "/F /IM ssl.exe";
            p_ql.StartInfo.UseShellExecute = false;
            p_ql.StartInfo.CreateNoWindow = true;
            p_ql.Start();
        }

        private void btn_disconnect_Click(object sender, EventArgs e)
        {
            init_conn_stop();
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            // init.conf is reloaded first, so settings edited since the last Activated event are
            // used.
            db_load();
            init_conn_start();
        }

        private void notify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores the window from the tray icon. The Show menu item does the same.
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same shutdown as form_closing: stop, remove the tray icon, exit.
            init_conn_stop();
            notify.Dispose();
            Application.Exit();
            System.Environment.Exit(0);
        }

        private void menu_click(object sender, EventArgs e)
        {
            // Opens the connection settings window in edit mode. reload is called before Show, so
            // the window opens already filled in.
            form_srv_conn f = new form_srv_conn();
            f.set_mode = "edit";
            f.reload();
            f.Show();
        }

        private void pic_eye_norm_Click(object sender, EventArgs e)
        {
            pic_eye_norm.Visible = false;
            pic_eye_hide.Visible = true;

            // The open-eye icon masks the password and swaps to the other icon. pic_eye_hide_Click
            // reverses both.
            txt_password.UseSystemPasswordChar = true;
        }

        private void pic_eye_hide_Click(object sender, EventArgs e)
        {
            pic_eye_hide.Visible = false;
            pic_eye_norm.Visible = true;

            txt_password.UseSystemPasswordChar = false;
        }

        private void pic_tools_Click(object sender, EventArgs e)
        {
            // Passes the endpoints parsed during the last connect to the tools window. Before any
            // connect these are still empty.
            form_tools f = new form_tools();
            f.set_local = g_local;
            f.set_gw = g_gw;
            f.set_ip = g_ip;
            f.Show();
        }
    }
}
