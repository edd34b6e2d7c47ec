/*
 * Checks the client's main window end to end: each test builds a new form_cli_main into main,
 * drives it through its controls and click handlers by name, then inspects files under
 * stand_ins.dir, the logs and sessions that stand_ins reports, and the message texts in
 * boxes.seen, in the order they were shown. The helpers add, pick and connect chain the steps a
 * user takes, so most connections go through the real connection dialog rather than hand-written
 * .conf files. Files written after the form exists are followed by a call to
 * form_cli_main_Activated before the list is used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI;
using NUnit.Framework;

namespace tests
{
    // the client, "Zenvotia VPN": jobs C1 to C12 of PROJECT.md
    [TestFixture]
    public class client_tests : form_test<form_cli_main>
    {
        // C3 as the user does it: menu, "Add new connection", fill in, save
        void add(string desc, string type, string user, string password, bool save)
        {
            // Every connection added here uses localhost as firewall, which the later asserts on
            // lbl_fw and on the gateway rely on.
            ui.click(main, "lbl_conn_add_Click");
            form_cli_conn conn = ui.opened<form_cli_conn>();
            ui.type(conn, "txt_desc", desc);
            // The type must be one of the dialog's items: zenvotia, ssl or pptp.
            ui.get<ComboBox>(conn, "cbox_type").SelectedItem = type;
            ui.type(conn, "txt_fw", "localhost");
            ui.type(conn, "txt_username", user);
            ui.type(conn, "txt_password", password);
            // With save false the file gets no password line, which later leaves the main password
            // box empty and enabled.
            ui.get<CheckBox>(conn, "chk_password_save").Checked = save;
            ui.click(conn, "btn_save_Click");
            // Re-runs the Activated handler so the list checks that follow see the file just
            // saved.
            ui.call(main, "form_cli_main_Activated", main, EventArgs.Empty);
        }

        void pick(string desc)
        {
            // Selecting by text works only for a description already in the list, so files written
            // later need the Activated call first.
            ui.get<ComboBox>(main, "cbox_list").SelectedItem = desc;
        }

        void connect(string desc)
        {
            pick(desc);
            ui.click(main, "btn_connect_Click");
        }

        [Test]
        public void start_shows_version_and_lists_connections()
        {
            // Written before the form is built, so its constructor must list them; AreEquivalent
            // ignores their order.
            File.WriteAllText(Path.Combine(stand_ins.dir, "config", "Office.conf"), "description=Office\n");
            File.WriteAllText(Path.Combine(stand_ins.dir, "config", "Home.conf"), "description=Home\n");
            main = new form_cli_main();
            Assert.AreEqual("Version: 1.0.0", ui.text(main, "lbl_version"));
            CollectionAssert.AreEquivalent(new[] { "Office", "Home" }, ui.get<ComboBox>(main, "cbox_list").Items);
        }

        [Test]
        public void pick_loads_connection_and_locks_saved_password()
        {
            main = new form_cli_main();
            add("Office", "ssl", "alice", "secret", true);
            add("fw.example.com", "pptp", "jfwong", "", false);
            pick("Office");
            Assert.AreEqual("Office", ui.text(main, "lbl_desc"));
            Assert.AreEqual("ssl", ui.text(main, "lbl_type"));
            Assert.AreEqual("localhost", ui.text(main, "lbl_fw"));
            Assert.AreEqual("alice", ui.text(main, "txt_username"));
            Assert.AreEqual("secret", ui.text(main, "txt_password"));
            // A saved password locks both the username and the password box.
            Assert.IsFalse(ui.get<TextBox>(main, "txt_password").Enabled);
            Assert.IsFalse(ui.get<TextBox>(main, "txt_username").Enabled);

            // a description with dots, a username that holds a key's name
            pick("fw.example.com");
            Assert.AreEqual(new[] { "jfwong", "localhost", "pptp" }, new[] { ui.text(main, "txt_username"), ui.text(main, "lbl_fw"), ui.text(main, "lbl_type") });
            Assert.AreEqual("", ui.text(main, "txt_password"));
            // The connection without a saved password leaves the password box open for typing.
            Assert.IsTrue(ui.get<TextBox>(main, "txt_password").Enabled);
        }

        [Test]
        public void pick_with_undecryptable_saved_password_asks_to_verify()
        {
            // The password value was not made by Encrypt, so decrypting it fails and the test
            // expects a request to enter it again.
            File.WriteAllText(Path.Combine(stand_ins.dir, "config", "Office.conf"),
                "description=Office\ntype=zenvotia\nfw=localhost\nusername=alice\npassword=c2VjcmV0\npassword_save=On\n");
            main = new form_cli_main();
            pick("Office");
            Assert.AreEqual("Error: Please, we need verify your password.", ui.text(main, "lbl_status"));
            Assert.AreEqual("", ui.text(main, "txt_password"));
            Assert.IsTrue(ui.get<TextBox>(main, "txt_password").Enabled);
        }

        [Test]
        public void add_saves_connection_file_and_lists_it()
        {
            main = new form_cli_main();
            add("Office", "pptp", "alice", "secret", true);
            string[] lines = File.ReadAllLines(Path.Combine(stand_ins.dir, "config", "Office.conf"));
            // Lines come in the dialog's write order; the fifth holds the hex from Encrypt, which
            // must decrypt back for the same user.
            Assert.AreEqual(new[] { "description=Office", "type=pptp", "fw=localhost", "username=alice" }, lines.Take(4).ToArray());
            Assert.AreEqual("secret", srv.EncryptionHelper.Decrypt(lines[4].Replace("password=", "")));
            Assert.AreEqual("password_save=On", lines[5]);
            CollectionAssert.Contains(ui.get<ComboBox>(main, "cbox_list").Items, "Office");
        }

        [Test]
        public void add_without_description_or_firewall_warns_and_saves_nothing()
        {
            main = new form_cli_main();
            ui.click(main, "lbl_conn_add_Click");
            form_cli_conn conn = ui.opened<form_cli_conn>();
            // The first save has no description, the second has one but no firewall, so the
            // warnings arrive in the dialog's check order.
            ui.click(conn, "btn_save_Click");
            ui.type(conn, "txt_desc", "Office");
            ui.click(conn, "btn_save_Click");
            Application.DoEvents();
            Assert.AreEqual(new[] { "Description cant be null !", "Firewall cant be null !" }, boxes.seen);
            // The config folder must still be empty: neither refused save wrote a file.
            Assert.IsEmpty(Directory.GetFiles(Path.Combine(stand_ins.dir, "config")));
            conn.Close();
        }

        [Test]
        public void edit_fills_form_and_writes_back()
        {
            main = new form_cli_main();
            add("Office", "ssl", "alice", "secret", true);
            pick("Office");
            ui.click(main, "lbl_conn_edit_Click");
            form_cli_conn conn = ui.opened<form_cli_conn>();
            Assert.AreEqual("ssl", ui.get<ComboBox>(conn, "cbox_type").SelectedItem);
            // The edit dialog shows the decrypted password, so reload must have read the hex back.
            Assert.AreEqual("secret", ui.text(conn, "txt_password"));
            ui.type(conn, "txt_username", "carol");
            ui.click(conn, "btn_save_Click");
            ui.call(main, "form_cli_main_Activated", main, EventArgs.Empty);
            pick("Office");
            // Only the username changed; the saved password survives the rewrite.
            Assert.AreEqual("carol", ui.text(main, "lbl_username"));
            Assert.AreEqual("secret", ui.text(main, "txt_password"));

            // a new description that can't be a file name keeps the connection; a valid one renames it
            foreach (string desc in new[] { "Office/Home", "Work" })
            {
                ui.click(main, "lbl_conn_edit_Click");
                conn = ui.opened<form_cli_conn>();
                ui.type(conn, "txt_desc", desc);
                ui.click(conn, "btn_save_Click");
                Application.DoEvents();
                // The failed save of Office/Home leaves the dialog open, so the loop closes it
                // itself.
                conn.Close();
            }
            // Only Office/Home fails; Work then renames the connection, leaving Work.conf as the
            // single file.
            Assert.AreEqual(new[] { "Error: An error has occured while saving connection !" }, boxes.seen);
            CollectionAssert.AreEqual(new[] { "Work.conf" }, Directory.GetFiles(Path.Combine(stand_ins.dir, "config")).Select(Path.GetFileName));
        }

        [Test]
        public void delete_removes_selected_connection()
        {
            main = new form_cli_main();
            add("Office", "ssl", "alice", "secret", true);
            add("Home", "ssl", "alice", "secret", true);
            pick("Home");
            // Deleting must remove both the picked connection's file and its list entry, leaving
            // Office alone.
            ui.click(main, "lbl_conn_del_Click");
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "config", "Home.conf")));
            CollectionAssert.AreEqual(new[] { "Office" }, ui.get<ComboBox>(main, "cbox_list").Items);
        }

        [Test]
        public void eye_icons_show_and_hide_password()
        {
            main = new form_cli_main();
            // The hide icon reveals the password; the normal icon masks it again and brings the
            // hide icon back.
            ui.click(main, "pic_eye_hide_Click");
            Assert.IsFalse(ui.get<TextBox>(main, "txt_password").UseSystemPasswordChar);
            ui.click(main, "pic_eye_norm_Click");
            Assert.IsTrue(ui.get<TextBox>(main, "txt_password").UseSystemPasswordChar);
            Assert.IsTrue(ui.get<PictureBox>(main, "pic_eye_hide").Visible);
        }
        /// <summary>
        /// Each type expects its own tunnel command in calls.log; the pptp line shows the password
        /// masked.
        /// </summary>
        [TestCase("zenvotia", "qstp.exe /load")]
        [TestCase("ssl", "ssl.exe --config")]
        [TestCase("pptp", "rasdial.exe zenvotia alice ***")]
        public void connect_starts_tunnel_and_logs_in(string type, string tunnel)
        {
            main = new form_cli_main();
            add("Office", type, "alice", "secret", true);
            connect("Office");
            // "Connected.", or "Connected" once the background handshake has run
            StringAssert.StartsWith("Connected", ui.text(main, "lbl_status"));
            StringAssert.Contains(tunnel, stand_ins.file("calls.log"));
            // The session line joins the type, the address the tools dialog shows as lbl_ip, and
            // the gateway address.
            StringAssert.Contains("# gateway = 127.0.0.1", stand_ins.file("etc/zenvotia.conf"));
            StringAssert.Contains(type + " 127.8.0.10 127.0.0.1", stand_ins.sessions());
        }

        [Test]
        public void connect_shows_each_answer_of_the_firewall()
        {
            main = new form_cli_main();
            // Each username and password pair draws its own answer from the firewall; the last
            // pair has an empty username.
            add("Wrong", "zenvotia", "alice", "wrong", true);
            add("Disabled", "zenvotia", "bob", "secret", true);
            add("Blocked", "zenvotia", "carol", "secret", true);
            add("Nobody", "zenvotia", "", "secret", true);
            foreach (string desc in new[] { "Wrong", "Disabled", "Blocked", "Nobody" }) connect(desc);
            Application.DoEvents();
            Assert.AreEqual(new[] { "Error: Invalid username/password !", "Error: Account disable !", "Error: Account blocked !",
                "Error: Username/Password cant be null !" }, boxes.seen);
            // None of the four refused logins may leave gateway settings behind.
            Assert.AreEqual("", stand_ins.file("etc/zenvotia.conf"));
        }

        [Test]
        public void connect_warns_before_asking_the_firewall()
        {
            main = new form_cli_main();
            // Three refusals in order: no connection picked, an empty unsaved password, and a type
            // outside the three the dialog offers.
            ui.click(main, "btn_connect_Click");
            add("Home", "zenvotia", "alice", "", false);
            connect("Home");
            // l2tp can't be chosen in the dialog's list, so this file is written by hand, with no
            // password line.
            File.WriteAllText(Path.Combine(stand_ins.dir, "config", "Odd.conf"), "description=Odd\ntype=l2tp\nfw=localhost\nusername=alice\n");
            ui.call(main, "form_cli_main_Activated", main, EventArgs.Empty);
            pick("Odd");
            ui.type(main, "txt_password", "secret");
            ui.click(main, "btn_connect_Click");
            Application.DoEvents();
            Assert.AreEqual(new[] { "You must select a connection !", "Password cant be null !", "Error: Invalid VPN type !" }, boxes.seen);
        }

        [Test]
        public void connect_stops_when_firewall_is_unreachable()
        {
            main = new form_cli_main();
            add("Office", "zenvotia", "alice", "secret", true);
            // The first failure comes from no firewall answering, the second from the certificate
            // check described below.
            stand_ins.without_firewall(() => connect("Office"));
            // a server whose certificate is not for the address asked is not the firewall
            File.WriteAllText(Path.Combine(stand_ins.dir, "config", "Office.conf"), File.ReadAllText(Path.Combine(stand_ins.dir, "config", "Office.conf")).Replace("fw=localhost", "fw=127.0.0.1"));
            ui.call(main, "form_cli_main_Activated", main, EventArgs.Empty);
            connect("Office");
            Application.DoEvents();
            // Both failures show the same message and leave the status and the etc folder as they
            // were before the attempt.
            Assert.AreEqual(new[] { "Error: An error has occured while getting config !", "Error: An error has occured while getting config !" }, boxes.seen);
            Assert.AreEqual("Not connected", ui.text(main, "lbl_status"));
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "etc", "zenvotia.conf")));
        }

        [Test]
        public void disconnect_logs_out_and_removes_config()
        {
            main = new form_cli_main();
            add("Office", "ssl", "alice", "secret", true);
            connect("Office");
            StringAssert.Contains("ssl 127.8.0.10", stand_ins.sessions());
            // the tunnel goes on logging its traffic while connected
            for (int i = 0; i < 50 && !stand_ins.file("calls.log").Contains("ssl.exe: traffic logged"); i++) System.Threading.Thread.Sleep(100);
            StringAssert.Contains("ssl.exe: traffic logged", stand_ins.file("calls.log"));
            ui.click(main, "btn_disconnect_Click");
            Assert.AreEqual("Not connected", ui.text(main, "lbl_status"));
            Assert.AreEqual("", stand_ins.sessions());
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "etc", "zenvotia.conf")));
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "etc", "auth")));
            // Disconnecting must end the tunnel process by image name and clear the session, the
            // gateway config and the auth file.
            StringAssert.Contains("taskkill.exe /F /IM ssl.exe", stand_ins.file("calls.log"));
        }

        [Test]
        public void lost_link_disconnects()
        {
            main = new form_cli_main();
            add("Office", "zenvotia", "alice", "secret", true);
            connect("Office");
            StringAssert.StartsWith("Connected", ui.text(main, "lbl_status"));
            StringAssert.Contains("127.8.0.10", stand_ins.sessions());
            // send_login runs off the UI thread while the firewall is gone; a false result must
            // turn into a full disconnect.
            stand_ins.without_firewall(() => Assert.IsFalse((bool)ui.in_background(() => ui.call(main, "send_login"))));
            Assert.AreEqual("Cant connect to Zenvotia VPN !", ui.text(main, "lbl_status"));
            Assert.IsTrue(ui.get<Button>(main, "btn_connect").Visible);
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "etc", "zenvotia.conf")));
        }

        [Test]
        public void tools_show_addresses_of_the_connection()
        {
            main = new form_cli_main();
            add("Office", "zenvotia", "alice", "secret", true);
            connect("Office");
            Assert.IsTrue(ui.get<PictureBox>(main, "pic_tools").Visible);
            ui.click(main, "pic_tools_Click");
            form_tools tools = ui.opened<form_tools>();
            Assert.AreEqual(new[] { "127.0.0.1", "127.0.0.1", "127.8.0.10" }, new[] { ui.text(tools, "lbl_local"), ui.text(tools, "lbl_gw"), ui.text(tools, "lbl_ip") });
            StringAssert.StartsWith("Reply from 127.0.0.1", ui.text(tools, "lbl_ping"));
            tools.Close();
        }

        [Test]
        public void check_for_update()
        {
            main = new form_cli_main();
            // The first check finds the same version as lbl_version, the second a newer one, and
            // the third, sent through settings.url, is expected to fail.
            File.WriteAllText(Path.Combine(stand_ins.updates, "latest.version"), "1.0.0");
            ui.click(main, "lbl_check_for_update_Click");
            File.WriteAllText(Path.Combine(stand_ins.updates, "latest.version"), "1.0.1");
            ui.click(main, "lbl_check_for_update_Click");
            Environment.SetEnvironmentVariable("ZENVOTIA_UPDATE_URL", "http://127.0.0.1:1/");
            ui.click(main, "lbl_check_for_update_Click");
            Application.DoEvents();
            Assert.AreEqual(new[] { "Info: Current version is stable.",
                "Info: A new version is available. Would you like to download and install it now?",
                "Error: An error occurred while checking for a new version. Please contact your system administrator." }, boxes.seen);
            // Waits up to 100 × 100 ms, about 10 s, for the installer to run; it logs its own
            // path, so the log holds the name the download was saved under.
            for (int i = 0; i < 100 && stand_ins.file("installer.log") == ""; i++) System.Threading.Thread.Sleep(100);
            StringAssert.Contains("zenvotia-vpn-latest.exe", stand_ins.file("installer.log"));
        }
    }
}
