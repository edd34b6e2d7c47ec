/*
 * Adds or edits one connection, kept as a key=value text file named after its description in the
 * config folder. The caller sets set_mode and set_item, then calls reload, which selects the first
 * type and, in edit mode only, fills the fields from the existing file. btn_save_Click checks
 * description and firewall, writes the whole file anew, deletes the old file when an edit renamed
 * it, and closes the form. A refused check or a failed write returns with the form still open.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class form_cli_conn : Form
    {
        /// <summary>
        /// Name of the edited connection's file without .conf; outside edit mode it only feeds a
        /// path that is never deleted.
        /// </summary>
        public string set_item = "";
        /// <summary>
        /// Only the exact value "edit" makes reload read a file and lets a save delete the old one;
        /// anything else behaves as adding.
        /// </summary>
        public string set_mode = "";
        /// <summary>
        /// Passed through settings.path so the install folder follows ZENVOTIA_VPN_DIR and the
        /// separators match the platform.
        /// </summary>
        string config = settings.path(@"c:\program files\zenvotia\vpn\config\");

        public form_cli_conn()
        {
            InitializeComponent();
        }

        public void reload()
        {
            // Runs in both modes, so a new connection defaults to the first listed type and save
            // always finds a selected item.
            cbox_type.SelectedIndex = 0;
            if (set_mode != "edit") return;

            this.Text = "Edit connection";
            string file_dest = settings.path(config + "\\" + set_item + ".conf");
            foreach (string single_line in System.IO.File.ReadAllLines(file_dest))
            {
                // Split at the first '=' only, so values may hold '=': "fw=a=b" gives key fw and
                // value a=b; a line with no '=' is skipped.
                string[] split = single_line.Split(new char[] { '=' }, 2);
                if (split.Length < 2) continue;
                // Unknown keys are ignored, and a key that repeats keeps its last value.
                switch (split[0])
                {
                    case "description": txt_desc.Text = split[1]; break;
                    case "type": cbox_type.SelectedItem = split[1]; break;
                    case "fw": txt_fw.Text = split[1]; break;
                    case "username": txt_username.Text = split[1]; break;
                    case "password":
                        try
                        {
                            // A value Decrypt cannot read leaves the box empty instead of failing
                            // the load.
                            txt_password.Text = srv.EncryptionHelper.Decrypt(split[1]);
                        }
                        catch (Exception)
                        {
                            txt_password.Text = "";
                        }
                        break;
                    // Only the exact text On checks the box; Off or anything else clears it.
                    case "password_save": chk_password_save.Checked = split[1] == "On"; break;
                }
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // The trimmed description also names the file, so a blank or whitespace-only one is
            // refused before any path is built.
            if (txt_desc.Text.Trim() == "")
            {
                MessageBox.Show("Description cant be null !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_fw.Text.Trim() == "")
            {
                MessageBox.Show("Firewall cant be null !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string file_old = settings.path(config + "\\" + set_item + ".conf");
            // An edit that changes the description writes to a new file, and file_old is kept for
            // the delete below.
            string file_dest = settings.path(config + "\\" + txt_desc.Text.Trim() + ".conf");
            try
            {
                // Overwrites any file of that name; a name the file system rejects throws here and
                // ends in the warning below, with the old file untouched.
                System.IO.StreamWriter _write_to_file = new System.IO.StreamWriter(file_dest);
                _write_to_file.WriteLine("description=" + txt_desc.Text.Trim());
                _write_to_file.WriteLine("type=" + cbox_type.SelectedItem.ToString());
                _write_to_file.WriteLine("fw=" + txt_fw.Text.Trim());
                _write_to_file.WriteLine("username=" + txt_username.Text);
                // Without Save password no password line is written, so a later reload leaves the
                // box empty.
                if (chk_password_save.Checked)
                {
                    _write_to_file.WriteLine("password=" + srv.EncryptionHelper.Encrypt(txt_password.Text));
                }
                _write_to_file.WriteLine("password_save=" + (chk_password_save.Checked ? "On" : "Off"));
                _write_to_file.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error: An error has occured while saving connection !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // the edited connection's old file goes once the new one is written, unless it is that same file
            if (set_mode == "edit" && !String.Equals(file_old, file_dest, System.IO.Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
            {
                // On Windows the compare ignores case, so renaming Office to office writes over
                // Office.conf and must not then delete it.
                System.IO.File.Delete(file_old);
            }

            // Reached only after a successful write, so any refused save leaves the dialog open
            // with its input.
            this.Close();
        }
    }
}
