/*
 * Drives a Windows Forms VPN client window: it lists connection profiles from a config folder,
 * loads the chosen profile into the form, and on Connect posts the credentials over HTTPS to the
 * profile's firewall host, saves the reply as a configuration file and starts one of three tunnel
 * kinds from it. Connection state lives in the g_ fields, which init_conn_start fills from that
 * reply and which the per-type start methods, check_gw and send_login update through g_status.
 * Once the gateway answers a ping, a BackgroundWorker repeats a login message to the gateway every
 * 30 to 59 seconds, and a failed send tears the tunnel down through init_conn_stop on the UI
 * thread. Disconnect, the tray Exit item and both close handlers all go through init_conn_stop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GUI
{
    public partial class form_cli_main : Form
    {
        // global
        string g_remote = "";
        /// <summary>
        /// Value of the '# public' line in the returned config; it is sent as --remote in login and
        /// logout messages and handed to the tools window.
        /// </summary>
        string g_local = "";
        /// <summary>
        /// Value of the '# ipaddr' line in the returned config; it is sent as --ipaddr.
        /// </summary>
        string g_ip = "";
        /// <summary>
        /// Value of the '# gateway' line: the host that check_gw pings and that receives login and
        /// logout messages on TCP port 8881.
        /// </summary>
        string g_gw = "";
        /// <summary>
        /// Tunnel type name set by db_load from the profile's type= line, mapped from the code 0, 1
        /// or 2 or the name itself; any other value leaves the previous name in place.
        /// </summary>
        string g_type = "";
        /// <summary>
        /// Raw text of the version file, or empty when that file is missing; check_update compares
        /// it, trimmed, with the server's version string.
        /// </summary>
        string version = "";
        /// <summary>
        /// 1 while a tunnel is taken to be up, 0 otherwise; written by the start and stop methods
        /// and check_gw on the UI thread, and by send_login from the worker thread.
        /// </summary>
        int g_status = 0;
        /// <summary>
        /// Folder whose files make up the connection list; each profile is read back as folder +
        /// "\\" + name + ".conf".
        /// </summary>
        string config = settings.path(@"c:\program files\zenvotia\vpn\config\");
        /// <summary>
        /// Runs the periodic login loop off the UI thread; it is created once per form and reused
        /// by every bg_start call.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();

        public form_cli_main()
        {
            InitializeComponent();

            // Without a version file the label keeps its designer text and version stays empty, so
            // any non-blank server reply counts as different in check_update.
            if (System.IO.File.Exists(settings.path(@"C:\program files\zenvotia\vpn\etc\version")))
            {
                version = System.IO.File.ReadAllText(settings.path(@"C:\program files\zenvotia\vpn\etc\version"));
                lbl_version.Text = "Version: " + version;
            }

            // Fills the connection list before the window is shown.
            cbox_list_reload();

            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        public void check_update()
        {
            string url = settings.url("http://updates.vendor.example/vpn/windows/latest.version");
            string return_str = "";
            System.Net.WebClient client = new System.Net.WebClient();

            try
            {
                return_str = client.DownloadString(url);
                // Any difference after trimming counts as a new version, whether the server string
                // is higher or lower; only equal strings give the stable message.
                if (return_str.Trim() != version.Trim())
                {
                    // new version
                    DialogResult result = MessageBox.Show("Info: A new version is available. Would you like to download and install it now?", "Zenvotia VPN", MessageBoxButtons.OKCancel, MessageBoxIcon.None);

                    if (result == DialogResult.OK)
                    {
                        btn_connect.Enabled = false;
                        lbl_status.Text = "Downloading..";

                        // download
                        url = settings.url("http://updates.vendor.example/vpn/windows/latest.exe");

                        string path = System.IO.Path.GetTempPath();
                        string path_dest_file = System.IO.Path.Combine(path, @"zenvotia-vpn-latest.exe");

                        // DownloadFile blocks until the installer is saved under the temp folder,
                        // overwriting an earlier download of the same file name.
                        client.DownloadFile(url, path_dest_file);

                        // run setup
                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        process.StartInfo.FileName = path_dest_file;
                        // Start returns once the installer is launched; this method does not wait
                        // for it to finish.
                        process.Start();
                    }

                }
                else
                {
                    // the same
                    MessageBox.Show("Info: Current version is stable.", "Zenvotia VPN", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            catch (Exception)
            {
                // Network, file and launch errors from either branch all end in this one message.
                MessageBox.Show("Error: An error occurred while checking for a new version. Please contact your system administrator.", "Zenvotia VPN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Waits t tenths of a second in 100 ms steps; on the UI thread it pumps messages between
        /// steps so the window keeps painting, while on the worker thread it only sleeps. Example:
        /// t = 25 gives about 2.5 s.
        /// </summary>
        public void _sleep(int t)
        {
            int _tick = 0;
            while (true)
            {
                _tick++;
                System.Threading.Thread.Sleep(100);
                // t must be 1 or more, because the counter is compared only after it is
                // incremented and starts at 1 on the first check.
                if (_tick == t) { break; }
                if (!InvokeRequired) Application.DoEvents();
            }
            return;
        }

        public void db_load()
        {
            // if cbox is empty
            if (cbox_list.Items.Count == 0) return;

            // The file name is rebuilt from the list text, so each item must match a .conf file in
            // the config folder.
            string selected_item = cbox_list.SelectedItem.ToString();
            string file_dest = settings.path(config + "\\" + selected_item + ".conf");

            string[] split;
            string single_line = "";
            string _password = "";
            string _password_save = "";

            // Both password holders are cleared first so a value from the previously loaded
            // profile cannot carry over when this profile has no usable password line.
            txt_password.Text = "";
            lbl_password.Text = "";

            System.IO.StreamReader file_read = System.IO.File.OpenText(file_dest);
            while ((single_line = file_read.ReadLine()) != null)
            {
                if (single_line.StartsWith("description="))
                {
                    // Split on '=' keeps only the text between the first and second '=':
                    // 'description=a=b' yields 'a'.
                    split = single_line.Split(new char[] { '=' });
                    lbl_desc.Text = split[1];
                }
                if (single_line.StartsWith("type="))
                {
                    split = single_line.Split(new char[] { '=' });
                    lbl_type.Text = split[1];
                    // Accepts either the numeric code or the name; other values leave g_type
                    // unchanged while lbl_type keeps the raw text, which init_conn_start later
                    // rejects as an invalid type.
                    switch (lbl_type.Text)
                    {
                        case "0": case "zenvotia":
                            g_type = "zenvotia"; break;
                        case "1": case "ssl":
                            g_type = "ssl"; break;
                        case "2": case "pptp":
                            g_type = "pptp"; break;
                    }
                }
                if (single_line.StartsWith("fw="))
                {
                    split = single_line.Split(new char[] { '=' });
                    lbl_fw.Text = split[1];
                }
                if (single_line.StartsWith("username="))
                {
                    split = single_line.Split(new char[] { '=' });
                    // lbl_username feeds the config request in init_conn_start, while the pptp and
                    // ssl starts read txt_username; both get the same value here.
                    lbl_username.Text = split[1];
                    txt_username.Text = lbl_username.Text;
                }

                // Unlike the other keys, the password is taken by removing 'password=' so a value
                // that itself contains '=' stays whole; a line containing that text anywhere
                // matches.
                if (single_line.Contains("password="))
                {
                    _password = single_line.Replace("password=", "");
                    try
                    {
                        // When decryption throws, the password is treated as absent and both
                        // holders stay empty.
                        _password = srv.EncryptionHelper.Decrypt(_password);
                        txt_password.Text = _password;
                        lbl_password.Text = _password;
                    }
                    catch (Exception)
                    {
                        _password = "";
                    }
                }
                if (single_line.Contains("password_save="))
                {
                    // 'password_save=' does not contain 'password=' because an underscore follows
                    // 'password', so this line never triggers the branch above.
                    split = single_line.Split(new char[] { '=' });
                    _password_save = split[1];
                }

                // Checked after every line with what has been read so far: once password_save=On
                // is seen without a decrypted password, the red message is set, and a later
                // password line that decrypts leaves that message in place.
                if (_password_save == "On" && _password == "")
                {
                    lbl_status.Text = "Error: Please, we need verify your password.";
                    lbl_status.ForeColor = Color.Red;

                    _password = "";
                    lbl_password.Text = "";
                    txt_password.Text = "";
                }

                // Also evaluated after every line, so the final state follows the values after the
                // last line: a decrypted password locks both boxes and hides the eye icons,
                // otherwise the boxes stay editable with the show icon visible.
                if (_password != "")
                {
                    pic_eye_norm.Visible = false;
                    pic_eye_hide.Visible = false;
                    txt_password.UseSystemPasswordChar = true;
                    txt_password.Enabled = false;
                    txt_username.Enabled = false;
                }
                else
                {
                    pic_eye_norm.Visible = false;
                    pic_eye_hide.Visible = true;
                    txt_password.UseSystemPasswordChar = true;
                    txt_password.Enabled = true;
                    txt_username.Enabled = true;
                }
            }
            file_read.Close();
        }
        /// <summary>
        /// Reached when form_closing returned early, which happens for Application.Exit calls; it
        /// repeats the teardown and ends the process with exit code 0.
        /// </summary>
        private void form_closed(object sender, FormClosedEventArgs e)
        {
            init_conn_stop();
            Application.Exit();
            Environment.Exit(0);
        }
        private void form_closing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit raises FormClosing again with CloseReason.ApplicationExitCall;
            // returning here keeps the teardown below from running again from inside itself.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            init_conn_stop();
            // Disposing the tray icon removes it from the notification area before
            // Environment.Exit ends the process.
            notify.Dispose();
            Application.Exit();
            Environment.Exit(0);
        }

        private void form_cli_main_SizeChanged(object sender, EventArgs e)
        {
        }

        private void form_cli_main_Activated(object sender, EventArgs e)
        {
            // Rebuilding the list on every activation picks up files that changed in the config
            // folder while another window had focus.
            cbox_list_reload();
        }

        public void cbox_list_reload()
        {
            cbox_list.Items.Clear();
            // Every file in the folder becomes an item named by its file name without extension;
            // GetFiles throws when the folder does not exist.
            string[] files = System.IO.Directory.GetFiles(config);
            string _file;

            foreach (string file in files)
            {
                _file = System.IO.Path.GetFileNameWithoutExtension(file);
                cbox_list.Items.Add(_file);
            }
            // Reselects the previous profile by matching lbl_desc, which db_load filled from the
            // description= line, so this finds an item when a profile's description equals its
            // file name; otherwise no item is selected.
            cbox_list.SelectedItem = this.lbl_desc.Text;
        }

        private void cbox_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selected_item = cbox_list.SelectedIndex;
            if (selected_item == -1)
            {
                lbl_conn_edit.Enabled = false;
                lbl_conn_del.Enabled = false;
            }
            else
            {
                // Edit and Delete are enabled only while an item is selected, which is what lets
                // their click handlers read SelectedItem.
                lbl_conn_edit.Enabled = true;
                lbl_conn_del.Enabled = true;
            }
            db_load();
        }

        // background
        public void bg_start()
        {
            // Progress reporting is off and cancellation is flagged as supported; the IsBusy check
            // keeps a second connect from starting a second loop on the same worker.
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(bg_worker_do);
            if (!worker.IsBusy) worker.RunWorkerAsync();
        }
        private void bg_stop()
        {
            // CancelAsync only raises CancellationPending; bg_worker_do checks it once before its
            // loop, so a running loop ends through send_login returning false.
            if (worker.IsBusy)
            {
                worker.CancelAsync();
            }
            worker.Dispose();
        }
        private void bg_worker_do(object sender, DoWorkEventArgs e)
        {
            // One Random per run supplies every delay of that run.
            Random random = new Random();
            if (worker.CancellationPending) {
                e.Cancel = true;
            }
            while (true) {
                // send_login returns false after a SocketException, and the loop then ends.
                bool _hand = send_login();
                if (_hand == false){
                    worker.CancelAsync();
                    worker.Dispose();
                    return;
                }
                // Next(30, 60) returns 30 to 59; times 10 gives 300 to 590 ticks of 100 ms, that
                // is 30 to 59 seconds between logins. Example: 42 becomes 420 ticks, about 42 s.
                int _delay = random.Next(30, 60);
                _delay = _delay * 10;
                _sleep(_delay);
            }

        }

        /// <summary>
        /// Sends one login line to the gateway and on success stamps the handshake time;
        /// init_conn_start calls it once on the UI thread and the worker calls it repeatedly. While
        /// g_status is 0 it returns true without sending, so the worker keeps waiting.
        /// </summary>
        private bool send_login()
        {
            // if connection not established
            if (g_status == 0) return true;

            // --type comes from the profile, --ipaddr from the '# ipaddr' line and --remote from
            // the '# public' line.
            string str = "vpn_client --login --type=" + g_type + " --ipaddr=" + g_ip + " --remote=" + g_local;
            try
            {
                Int32 port = 8881;
                TcpClient client = new TcpClient(g_gw, port);
                NetworkStream stream = client.GetStream();

                // ASCII gives one byte per character, so str.Length is also the byte count of the
                // encoded array.
                stream.Write(System.Text.Encoding.ASCII.GetBytes(str), 0, str.Length);
                stream.Flush();
                stream.Close();
                client.Close();

                // the background worker calls this too: the window is changed on its own thread
                Invoke((MethodInvoker)delegate
                {
                    // Day/month/year with 24-hour time.
                    lbl_handshake.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    lbl_status.Text = "Connected";
                    lbl_status.ForeColor = Color.Green;
                });
            }
            catch (SocketException)
            {
                // notify only if the connection was up
                if (g_status == 1)
                {
                    // g_status is cleared before the UI call so that send_logout inside
                    // init_conn_stop returns at once instead of contacting the gateway that just
                    // failed.
                    g_status = 0;
                    Invoke((MethodInvoker)delegate
                    {
                        init_conn_stop();

                        lbl_status.Text = "Cant connect to Zenvotia VPN !";
                        lbl_status.ForeColor = Color.Red;

                        notify.BalloonTipIcon = ToolTipIcon.Error;
                        notify.BalloonTipTitle = "Zenvotia VPN";
                        notify.BalloonTipText = "Error: Cant connect to Zenvotia VPN !";
                        notify.ShowBalloonTip(5000);
                    });
                }
                // false stops the worker loop; a failure while g_status was already 0 returns
                // false too, without any message.
                return false;
            }
            return true;
        }
        private void send_logout()
        {
            // Needs g_status 1 and a parsed g_gw; init_conn_stop calls this before it clears
            // g_status for that reason.
            if (g_status == 0) return;

            string str = "vpn_client --logout --type=" + g_type + " --ipaddr=" + g_ip + " --remote=" + g_local;
            // Socket failures are ignored so teardown continues when the gateway is unreachable.
            try
            {
                Int32 port = 8881;
                TcpClient client = new TcpClient(g_gw, port);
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
            PingReply reply = null;
            Ping pingSender = new Ping();
            // The ping result decides the connection: it overwrites whatever g_status the per-type
            // start method set. On failure it shows an error and tears down through init_conn_stop
            // before init_conn_start's failure branch runs.
            reply = pingSender.Send(g_gw);

            if (reply.Status == IPStatus.Success)
            {
                g_status = 1;
            }
            else
            {
                g_status = 0;
                MessageBox.Show("Error: Connection failed and gateway can't reachable.", "Zenvotia VPN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                init_conn_stop();
            }
        }

        /// <summary>
        /// Runs the whole connect sequence on the UI thread: check input, fetch the configuration
        /// from the firewall, save and parse it, start the tunnel, wait, ping the gateway and
        /// switch the window to the connected or disconnected layout. The DoEvents calls between
        /// steps keep the window painting, so other handlers can run mid-sequence.
        /// </summary>
        private void init_conn_start()
        {
            string _type = "";
            _type = lbl_type.Text;
            string _file;
            string _line;

            string _remote = lbl_fw.Text;
            string _username = lbl_username.Text;

            string _password = "";
            // lbl_password holds the decrypted saved password or, through
            // txt_password_TextChanged, whatever was typed, so the txt_password fallback matters
            // only when the two differ.
            if (lbl_password.Text == "")
            {
                if (txt_password.Text == "")
                {
                    MessageBox.Show("Password cant be null !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                _password = txt_password.Text;
            }
            else
            {
                _password = lbl_password.Text;
            }

            // The password check above runs before this selection check, so with no profile
            // selected an empty password is reported first.
            if (cbox_list.SelectedIndex == -1)
            {
                MessageBox.Show("You must select a connection !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Normalises the profile's type code or name; anything else stops here before any
                // network request.
                switch (_type)
                {
                    case "0": case "zenvotia":
                        _type = "zenvotia";
                        break;
                    case "1": case "ssl" :
                        _type = "ssl";
                        break;
                    case "2": case "pptp":
                        _type = "pptp";
                        break;
                    default:
                        MessageBox.Show("Error: Invalid VPN type !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }

                // Both settings are process-wide on ServicePointManager; the callback returns true
                // only when SslPolicyErrors is None, and it stays in force for every later HTTPS
                // request from this process.
                System.Net.ServicePointManager.Expect100Continue = false;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate
                                                                                (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                                                System.Security.Cryptography.X509Certificates.X509Chain chain,
                                                                                System.Net.Security.SslPolicyErrors errors) {
                                                                                    return errors == System.Net.Security.SslPolicyErrors.None;
                                                                                };

                string url = "https://" + _remote + ":8880/api/vpn/config";
                // Username and password are percent-escaped; type and lbl_version.Text are sent as
                // they are, and the latter carries the 'Version: ' prefix.
                string post_data = "username=" + Uri.EscapeDataString(_username) + "&password=" + Uri.EscapeDataString(_password) + "&type=" + _type + "&version=" + lbl_version.Text;
                string str = "";

                System.Net.WebClient client = new System.Net.WebClient();

                client.Headers.Add("ZENVOTIA_API", "true");
                client.Headers.Add(System.Net.HttpRequestHeader.ContentType, "application/x-www-form-urlencoded");

                Application.DoEvents();

                try
                {
                    // UploadString throws for transport failures and HTTP error statuses, which
                    // all end in the single message below.
                    str = client.UploadString(url, "POST", post_data);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: An error has occured while getting config !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A bare code from this list means the request was refused; any other reply,
                // including an empty one, is taken as the configuration text.
                switch (str)
                {
                    case "99":
                        MessageBox.Show("Error: Zenvotia Firewall connect error !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    case "100":
                        MessageBox.Show("Error: Invalid auth type !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    case "101":
                        MessageBox.Show("Error: Username/Password cant be null !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    case "1":
                        MessageBox.Show("Error: Invalid username/password !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    case "0":
                        MessageBox.Show("Error: Account disable !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    case "-1":
                        MessageBox.Show("Error: Account blocked !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }

                Application.DoEvents();

                // The reply is saved to the config path that the three start methods read, as a
                // load file, a phonebook or a --config file.
                _file = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");

                // A StreamWriter opened on a path overwrites the file, so each connect replaces
                // the previous configuration.
                System.IO.StreamWriter _write_to_file = new System.IO.StreamWriter(_file);
                _write_to_file.Write(str);
                _write_to_file.Close();

                Application.DoEvents();

                System.IO.StreamReader file_read = new System.IO.StreamReader(_file);
                // Lines carrying '# gateway', '# ipaddr' or '# public' hold 'key = value'; the
                // text after the first '=' is trimmed into the matching field. Example: '# gateway
                // = X' sets g_gw to 'X'. A marker line without '=' makes the [1] index throw.
                while ((_line = file_read.ReadLine()) != null)
                {
                    if (_line.Contains("# gateway"))
                    {
                        // _line is replaced by the value, so the two later checks on this
                        // iteration test the value, not the original line.
                        _line = _line.Split(new char[] { '=' })[1];
                        _line = _line.Trim();
                        g_gw = _line;
                    }
                    if (_line.Contains("# ipaddr"))
                    {
                        _line = _line.Split(new char[] { '=' })[1];
                        _line = _line.Trim();
                        g_ip = _line;
                    }
                    if (_line.Contains("# public"))
                    {
                        _line = _line.Split(new char[] { '=' })[1];
                        _line = _line.Trim();
                        g_local = _line;

                        g_remote = lbl_fw.Text;
                    }
                }
                file_read.Close();

                btn_connect.Enabled = false;
                lbl_status.Text = "Connecting..";
                lbl_status.ForeColor = Color.Gray;

                // _type already holds one of the three names here, so the numeric case labels
                // never match.
                switch (_type)
                {
                    case "0": case "zenvotia":
                        init_conn_zenvotia_start();
                        break;
                    case "1": case "ssl":
                        init_conn_ssl_start();
                        break;
                    case "2": case "pptp":
                        init_conn_pptp_start();
                        break;
                }

                // Waits about 2.5 s, 25 ticks of 100 ms, for the tunnel before pinging the
                // gateway.
                _sleep(25);
                check_gw();
                if (g_status == 1)
                {
                    // The first login is sent right away on the UI thread; the worker then repeats
                    // it.
                    send_login();
                    bg_start();

                    pic_menu.Visible = false;
                    btn_connect.Visible = false;
                    btn_connect.Enabled = true;
                    btn_disconnect.Visible = true;
                    pic_tools.Visible = true;
                    lbl_status.Text = "Connected.";
                    lbl_status.ForeColor = Color.Green;
                    cbox_list.Enabled = false;
                    txt_username.Enabled = false;
                    txt_password.Enabled = false;
                    txt_password.UseSystemPasswordChar = true;
                    pic_eye_hide.Visible = false;
                    pic_eye_norm.Visible = false;

                    notify.BalloonTipIcon = ToolTipIcon.Info;
                    notify.BalloonTipTitle = "Zenvotia VPN";
                    notify.BalloonTipText = "Connection successfully to Zenvotia VPN";
                    notify.ShowBalloonTip(5000);
                }
                else
                {
                    // send logout msg
                    send_logout();
                    // On this path check_gw has already run init_conn_stop, so send_logout returns
                    // at once with g_status 0 and the layout below repeats that reset.
                    bg_stop();

                    btn_connect.Visible = true;
                    btn_connect.Enabled = true;
                    pic_tools.Visible = false;
                    btn_disconnect.Visible = false;
                    lbl_status.Text = "Not connected";
                    lbl_status.ForeColor = Color.Gray;
                    cbox_list.Enabled = true;
                    txt_username.Enabled = true;
                    txt_password.Enabled = true;
                    pic_eye_hide.Visible = true;
                    pic_eye_norm.Visible = false;
                    txt_password.UseSystemPasswordChar = true;
                }
            }
        }

        /// <summary>
        /// Ends a connection in order: logout message, stop the worker, run the type's stop method,
        /// then restore the editable layout and show a tray balloon. It runs even when no tunnel is
        /// up, for example from the close handlers.
        /// </summary>
        private void init_conn_stop()
        {
            // send logout msg
            send_logout();
            bg_stop();

            g_status = 0;
            // Uses the profile's raw type text, which may be the numeric code or the name, hence
            // both case labels.
            string _type = lbl_type.Text;

            switch (_type)
            {
                case "0": case "zenvotia":
                    init_conn_zenvotia_stop();
                    break;
                case "1": case "ssl":
                    init_conn_ssl_stop();
                    break;
                case "2": case "pptp":
                    init_conn_pptp_stop();
                    break;
            }

            cbox_list.Enabled = true;
            txt_username.Enabled = true;
            txt_password.Enabled = true;
            // Clearing the box also clears lbl_password through txt_password_TextChanged, so a
            // saved password comes back only when db_load runs again.
            txt_password.Text = "";

            pic_eye_hide.Visible = true;
            pic_eye_norm.Visible = false;
            txt_password.UseSystemPasswordChar = true;

            pic_tools.Visible = false;
            btn_disconnect.Visible = false;
            btn_connect.Enabled = true;
            btn_connect.Visible = true;
            pic_menu.Visible = true;
            lbl_status.Text = "Not connected";
            lbl_status.ForeColor = Color.Gray;

            notify.BalloonTipIcon = ToolTipIcon.Info;
            notify.BalloonTipTitle = "Zenvotia VPN";
            notify.BalloonTipText = "Connection has been terminated";
            notify.ShowBalloonTip(5000);
        }

        /// <summary>
        /// Starts the tunnel helper with '/load' and the saved config path and returns without
        /// waiting; g_status 1 here is provisional, since check_gw sets it again after the delay.
        /// </summary>
        private void init_conn_zenvotia_start()
        {
            string _file = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = settings.path(@"c:\program files\zenvotia\vpn\sbin\qstp.exe");
            proc.StartInfo.Arguments = "/load \"" + _file + "\"";
            proc.StartInfo.RedirectStandardOutput = false;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();

            g_status = 1;
            Application.DoEvents();
        }
        /// <summary>
        /// Starts the helper with '/unload' and deletes the config as soon as Start returns,
        /// without waiting for the helper to exit.
        /// </summary>
        private void init_conn_zenvotia_stop()
        {
            string _file = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = settings.path(@"c:\program files\zenvotia\vpn\sbin\qstp.exe");
            proc.StartInfo.Arguments = "/unload \"" + _file + "\"";
            proc.StartInfo.RedirectStandardOutput = false;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();

            System.IO.File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));
            g_status = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// Dials a fixed phonebook entry with rasdial, using the saved config as the phonebook file
        /// and the text boxes for the credentials.
        /// </summary>
        private void init_conn_pptp_start()
        {
            string _username = txt_username.Text;
            string _password = txt_password.Text;
            string _file = settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf");

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = @"rasdial.exe";
            // Double quotes in the username or password are escaped with a backslash so each stays
            // one quoted argument: a"b is passed as "a\"b".
            proc.StartInfo.Arguments = " zenvotia \"" + _username.Replace("\"", "\\\"") + "\" \"" + _password.Replace("\"", "\\\"") + "\" /phonebook:\"" + _file + "\"";
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
            Application.DoEvents();

            // Blocks the UI thread until rasdial exits; exit code 0 means the dial succeeded, and
            // any other code leaves g_status unchanged and shows a warning.
            proc.WaitForExit();
            int exitCode = proc.ExitCode;

            if (exitCode == 0)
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
            // Deletes the phonebook file first, then hangs up the entry with rasdial /d without
            // waiting for it.
            System.IO.File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));
            g_status = 0;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = @"rasdial.exe";
            proc.StartInfo.Arguments = "zenvotia /d";
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
        }

        private void init_conn_ssl_start()
        {
            string _path_auth = settings.path(@"C:\program files\zenvotia\vpn\etc\auth");
            string _path_conf = settings.path(@"C:\program files\zenvotia\vpn\etc\zenvotia.conf");
            string _path_ssl = settings.path(@"c:\program files\zenvotia\vpn\sbin\ssl.exe");
            string _path_opt = "--config \"" + _path_conf +
                            "\" --auth-user-pass \"" + _path_auth + "\"";

            // Writes the username and then the password on separate lines to the auth file that
            // the tunnel program reads through --auth-user-pass.
            System.IO.StreamWriter _write_auth = new System.IO.StreamWriter(_path_auth);
            _write_auth.WriteLine(txt_username.Text);
            _write_auth.WriteLine(txt_password.Text);
            _write_auth.Close();

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = _path_ssl;
            proc.StartInfo.Arguments = _path_opt;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
            Application.DoEvents();

            System.IO.StreamReader output = proc.StandardOutput;
            string _buf;
            // Blocks on each output line until a failure or completion marker appears; if the
            // program exits first, ReadLine returns null and g_status keeps its previous value.
            while ((_buf = output.ReadLine()) != null)
            {
                if (_buf.Contains("AUTH_FAILED"))
                {
                    g_status = 0;
                    MessageBox.Show("An error has occured while connecting to Firewall !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                if (_buf.Contains("Initialization Sequence Completed"))
                {
                    g_status = 1;
                    break;
                }
                Application.DoEvents();
            }
            // the tunnel goes on logging: what it writes from now on is read and dropped, so it never blocks
            output.BaseStream.CopyToAsync(System.IO.Stream.Null);
            Application.DoEvents();
        }
        private void init_conn_ssl_stop()
        {
            // config file deleted
            System.IO.File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\zenvotia.conf"));
            System.IO.File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\ca.crt"));
            System.IO.File.Delete(settings.path(@"c:\program files\zenvotia\vpn\etc\auth"));

            g_status = 0;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = @"taskkill.exe";
            // taskkill /F /IM ends every running process with that image name, not only the one
            // this form started.
            proc.StartInfo.Arguments = "/F /IM ssl.exe";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
        }

        private void btn_disconnect_Click(object sender, EventArgs e)
        {
            init_conn_stop();
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            init_conn_start();
        }

        private void menu_click(object sender, EventArgs e)
        {
            if (pnl_menu.Visible)
            {
                pnl_menu.Visible = false;
            }
            else
            {
                pnl_menu.Visible = true;
            }
        }

        /// <summary>
        /// Opens the editor in add mode with an empty item; a new profile shows up here through
        /// form_cli_main_Activated when focus returns.
        /// </summary>
        private void lbl_conn_add_Click(object sender, EventArgs e)
        {
            pnl_menu.Visible = false;
            form_cli_conn a = new form_cli_conn();
            a.set_item = "";
            a.set_mode = "add";
            a.reload();
            a.Show();
        }
        private void lbl_conn_edit_Click(object sender, EventArgs e)
        {
            pnl_menu.Visible = false;
            // SelectedItem is non-null here because this label is enabled only while an index is
            // selected.
            string _item = cbox_list.SelectedItem.ToString();
            form_cli_conn a = new form_cli_conn();
            a.set_item = _item;
            a.set_mode = "edit";
            a.reload();
            a.Show();
        }
        private void lbl_conn_del_Click(object sender, EventArgs e)
        {
            pnl_menu.Visible = false;
            string selected_item = cbox_list.SelectedItem.ToString();
            // Finds the file by the same name + .conf rule as db_load, skips the delete when it is
            // missing, then rebuilds the list.
            string file_dest = settings.path(config + "\\" + selected_item + ".conf");
            if (System.IO.File.Exists(file_dest))
            {
                System.IO.File.Delete(file_dest);
            }
            cbox_list_reload();
        }

        private void notify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores a minimised window and puts it back on the taskbar; the tray menu's Show
            // item does the same.
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        // tray right click menu handlers
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same teardown as a user close, done directly; Application.Exit then reaches
            // form_closing with ApplicationExitCall, which returns early.
            init_conn_stop();
            notify.Dispose();
            Application.Exit();
            Environment.Exit(0);
        }

        private void pic_eye_norm_Click(object sender, EventArgs e)
        {
            // The two eye pictures overlap and one is visible at a time; clicking it swaps to the
            // other and toggles masking of the password box.
            pic_eye_norm.Visible = false;
            pic_eye_hide.Visible = true;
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
            // Hands the parsed public, gateway and address values to the tools window; this icon
            // is visible only while connected.
            var frm = new form_tools
            {
                set_local = this.g_local,
                set_gw = this.g_gw,
                set_ip = this.g_ip,
            };
            frm.Show();
        }

        private void txt_password_TextChanged(object sender, EventArgs e)
        {
            // Keeps lbl_password in step with the box, since init_conn_start reads the label
            // first.
            lbl_password.Text = txt_password.Text;
        }

        private void lbl_check_for_update_Click(object sender, EventArgs e)
        {
            // Hides the menu before check_update, which blocks on network calls and dialogs.
            pnl_menu.Visible = false;
            check_update();
        }
    }
}
