/*
 * Drives the client through its forms as a user would. Settings are typed into form_srv_conn and
 * saved to etc/init.conf, and a new form_srv_main reads them and connects. Results are checked in
 * the form's labels and buttons, in the firewall's session file read by stand_ins.sessions, and in
 * calls.log. Each case keeps its form in main so that the teardown disconnects and disposes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GUI;
using NUnit.Framework;

namespace tests
{
    // the cloud client, "Zenvotia Cloud VPN": jobs S1 to S7 of PROJECT.md
    [TestFixture]
    public class cloud_tests : form_test<form_srv_main>
    {
        // S2 as the user does it: the settings form, filled in and saved
        static void settings(string user, string password, bool auto_connect, bool reconnect)
        {
            // The form is never shown: its mode is set before reload, and its save handler is
            // called directly, so the main form created afterwards reads what this saves.
            form_srv_conn conn = new form_srv_conn();
            conn.set_mode = "edit";
            conn.reload();
            ui.type(conn, "txt_fw", "localhost");
            ui.type(conn, "txt_username", user);
            ui.type(conn, "txt_password", password);
            ui.get<CheckBox>(conn, "chk_auto_connect").Checked = auto_connect;
            ui.get<CheckBox>(conn, "chk_reconnect").Checked = reconnect;
            ui.click(conn, "btn_save_Click");
        }

        /// <summary>
        /// Connects with auto-connect off and the given reconnect flag. It fails the case if any
        /// message box appeared or if the status is not Connected. The form also stays in main for
        /// the teardown.
        /// </summary>
        form_srv_main connected(bool reconnect)
        {
            settings("alice", "secret", false, reconnect);
            main = new form_srv_main();
            ui.click(main, "btn_connect_Click");
            Application.DoEvents();
            CollectionAssert.IsEmpty(boxes.seen);
            Assert.AreEqual("Connected", ui.text(main, "lbl_status"));
            return main;
        }

        [Test]
        public void start_loads_version_and_settings()
        {
            // Auto-connect is off and reconnect is on, so the labels show off and on and no
            // connection is made.
            settings("jfwong", "secret", false, true);
            main = new form_srv_main();
            Assert.AreEqual("Version: 1.0.0", ui.text(main, "lbl_version"));
            Assert.AreEqual(new[] { "localhost", "jfwong", "secret", "off", "on" }, new[] { ui.text(main, "lbl_fw"),
                ui.text(main, "lbl_username"), ui.text(main, "lbl_password"), ui.text(main, "lbl_auto_connect"), ui.text(main, "lbl_reconnect") });
            Assert.AreEqual("Not connected", ui.text(main, "lbl_status"));
        }

        [Test]
        public void start_with_auto_connect_connects()
        {
            // With auto-connect on, building the form is enough to log in.
            settings("alice", "secret", true, false);
            main = new form_srv_main();
            Assert.AreEqual("Connected", ui.text(main, "lbl_status"));
            StringAssert.Contains("zenvotia 127.8.0.10 127.0.0.1", stand_ins.sessions());
        }

        [Test]
        public void settings_fill_from_init_conf_and_write_it_back()
        {
            settings("alice", "secret", true, false);
            main = new form_srv_main();
            boxes.seen.Clear();
            ui.click(main, "btn_disconnect_Click");
            // The menu opens a settings form filled from init.conf, with the stored password
            // decrypted and auto-connect checked.
            ui.click(main, "menu_click");
            form_srv_conn conn = ui.opened<form_srv_conn>();
            Assert.AreEqual("secret", ui.text(conn, "txt_password"));
            Assert.IsTrue(ui.get<CheckBox>(conn, "chk_auto_connect").Checked);
            ui.type(conn, "txt_username", "bob");
            ui.get<CheckBox>(conn, "chk_auto_connect").Checked = false;
            ui.click(conn, "btn_save_Click");
            // init.conf holds one key=value per line in a fixed order, read here by index. The
            // password line is stored encrypted, so it is decrypted before the comparison.
            string[] lines = File.ReadAllLines(Path.Combine(stand_ins.dir, "etc", "init.conf"));
            Assert.AreEqual(new[] { "fw=localhost", "username=bob" }, new[] { lines[0], lines[1] });
            Assert.AreEqual("secret", srv.EncryptionHelper.Decrypt(lines[2].Replace("password=", "")));
            Assert.AreEqual(new[] { "auto_connect=off", "reconnect=off" }, new[] { lines[3], lines[4] });
            // Activating the main form reads the settings again, so the new username reaches its
            // label.
            ui.call(main, "form_srv_main_Activated", main, EventArgs.Empty);
            Assert.AreEqual("bob", ui.text(main, "lbl_username"));
        }

        [Test]
        public void connect_starts_tunnel_and_logs_in()
        {
            connected(false);
            StringAssert.Contains("qstp.exe " + Path.Combine(stand_ins.dir, "etc", "zenvotia.conf"), stand_ins.file("calls.log"));
            StringAssert.Contains("zenvotia 127.8.0.10 127.0.0.1", stand_ins.sessions());
            Assert.IsTrue(ui.get<Button>(main, "btn_disconnect").Visible);
        }

        [Test]
        public void connect_shows_each_answer_of_the_firewall()
        {
            // Three saved logins go through one main form, which is created on the first pass, and
            // a fourth try is made with the firewall stopped. Each failure shows one box, so the
            // expected texts follow the order of the attempts.
            foreach (string user in new[] { "alice:wrong", "bob:secret", "carol:secret" })
            {
                settings(user.Split(':')[0], user.Split(':')[1], false, false);
                main = main ?? new form_srv_main();
                ui.click(main, "btn_connect_Click");
            }
            stand_ins.without_firewall(() => ui.click(main, "btn_connect_Click"));
            Application.DoEvents();
            Assert.AreEqual(new[] { "Error: Invalid username/password !", "Error: Account disable !", "Error: Account blocked !",
                "Error: An error has occured while getting config !" }, boxes.seen);
            Assert.AreEqual("Not connected", ui.text(main, "lbl_status"));
        }

        [Test]
        public void disconnect_logs_out_and_stops_tunnel()
        {
            connected(false);
            StringAssert.Contains("zenvotia 127.8.0.10", stand_ins.sessions());
            // Logging out empties the session file, removes the tunnel's config file from etc and
            // kills the tunnel process by name.
            ui.click(main, "btn_disconnect_Click");
            Assert.AreEqual("Not connected", ui.text(main, "lbl_status"));
            Assert.AreEqual("", stand_ins.sessions());
            Assert.IsFalse(File.Exists(Path.Combine(stand_ins.dir, "etc", "zenvotia.conf")));
            StringAssert.Contains("taskkill.exe /F /IM qstp.exe", stand_ins.file("calls.log"));
        }

        /// <summary>
        /// Each case gives the reconnect setting, the status expected once the link is gone, and
        /// whether send_login reports that it keeps trying. That last value also decides whether
        /// the disconnect button stays visible.
        /// </summary>
        [TestCase(true, "Connection has been loss, re-connecting..", true)]
        [TestCase(false, "Cant connect to Zenvotia Cloud !", false)]
        public void lost_link(bool reconnect, string status, bool keeps_trying)
        {
            connected(reconnect);
            StringAssert.Contains("127.8.0.10", stand_ins.sessions());
            // send_login runs on another thread, as the background worker runs it, while this
            // thread pumps messages. Because CheckForIllegalCrossThreadCalls is on, a control
            // touched directly from that thread fails the case.
            stand_ins.without_firewall(() => Assert.AreEqual(keeps_trying, (bool)ui.in_background(() => ui.call(main, "send_login"))));
            Assert.AreEqual(status, ui.text(main, "lbl_status"));
            Assert.AreEqual(keeps_trying, ui.get<Button>(main, "btn_disconnect").Visible);
        }

        [Test]
        public void tools_show_addresses_of_the_connection()
        {
            connected(false);
            ui.click(main, "pic_tools_Click");
            form_tools tools = ui.opened<form_tools>();
            Assert.AreEqual(new[] { "127.0.0.1", "127.0.0.1", "127.8.0.10" }, new[] { ui.text(tools, "lbl_local"), ui.text(tools, "lbl_gw"), ui.text(tools, "lbl_ip") });
            // The form is closed so that it does not stay among the open forms that later
            // ui.opened lookups search.
            tools.Close();
        }
    }
}
