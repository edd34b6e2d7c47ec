/*
 * Edits connection settings stored as key=value lines in init.conf at the path that settings.path
 * resolves. A caller sets set_mode to "edit" and calls reload to fill the fields from the file.
 * Save writes all five keys back, encrypting the password with srv.EncryptionHelper, and closes
 * the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    public partial class form_srv_conn : Form
    {
        public String set_mode = "";
        private String init_loc = settings.path(@"c:\program files\zenvotia\vpn\etc\init.conf");

        public form_srv_conn()
        {
            InitializeComponent();
        }

        public void reload()
        {
            // In any other mode, or when the file is missing, the fields keep their defaults.
            if (set_mode != "edit" || !File.Exists(init_loc))
                return;

            foreach (String reads in File.ReadAllLines(init_loc))
            {
                // With a limit of 2, an '=' inside a value survives: "password=ab=c" yields key
                // "password" and value "ab=c".
                String[] val = reads.Split(new char[] { '=' }, 2);
                if (val.Length < 2)
                    continue;

                switch (val[0])
                {
                    case "fw": txt_fw.Text = val[1]; break;
                    case "username": txt_username.Text = val[1]; break;
                    case "password":
                        try
                        {
                            txt_password.Text = srv.EncryptionHelper.Decrypt(val[1]);
                        }
                        catch (Exception)
                        {
                            // If decryption fails, the field is cleared and the load continues.
                            txt_password.Text = "";
                        }
                        break;
                    // Only "on", in any letter case, checks the box.
                    case "auto_connect": chk_auto_connect.Checked = val[1].ToLower() == "on"; break;
                    case "reconnect": chk_reconnect.Checked = val[1].ToLower() == "on"; break;
                }
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            StreamWriter sw = new StreamWriter(init_loc);
            sw.WriteLine("fw=" + txt_fw.Text.Trim());
            sw.WriteLine("username=" + txt_username.Text);
            sw.WriteLine("password=" + srv.EncryptionHelper.Encrypt(txt_password.Text));
            sw.WriteLine("auto_connect=" + (chk_auto_connect.Checked ? "on" : "off"));
            sw.WriteLine("reconnect=" + (chk_reconnect.Checked ? "on" : "off"));
            sw.Close();

            Close();
        }
    }
}
