namespace GUI
{
    partial class form_cli_main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_cli_main));
            this.label1 = new System.Windows.Forms.Label();
            this.cbox_list = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_disconnect = new System.Windows.Forms.Button();
            this.pnl_menu = new System.Windows.Forms.Panel();
            this.lbl_conn_del = new System.Windows.Forms.Label();
            this.lbl_conn_edit = new System.Windows.Forms.Label();
            this.lbl_conn_add = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.notify = new System.Windows.Forms.NotifyIcon(this.components);
            this.tray_right_click_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_password_save = new System.Windows.Forms.Label();
            this.lbl_reconnect = new System.Windows.Forms.Label();
            this.lbl_desc = new System.Windows.Forms.Label();
            this.lbl_password = new System.Windows.Forms.Label();
            this.lbl_username = new System.Windows.Forms.Label();
            this.lbl_fw = new System.Windows.Forms.Label();
            this.lbl_type = new System.Windows.Forms.Label();
            this.lbl_handshake = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.pic_menu = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pic_eye_hide = new System.Windows.Forms.PictureBox();
            this.pic_eye_norm = new System.Windows.Forms.PictureBox();
            this.pic_tools = new System.Windows.Forms.PictureBox();
            this.lbl_check_for_update = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnl_menu.SuspendLayout();
            this.tray_right_click_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_hide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_norm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tools)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(32, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Connection";
            // 
            // cbox_list
            // 
            this.cbox_list.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbox_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbox_list.FormattingEnabled = true;
            this.cbox_list.Items.AddRange(new object[] {
            "Northside Clinic",
            "City Research Center",
            "Central State Hospital"});
            this.cbox_list.Location = new System.Drawing.Point(139, 93);
            this.cbox_list.Name = "cbox_list";
            this.cbox_list.Size = new System.Drawing.Size(301, 23);
            this.cbox_list.TabIndex = 1;
            this.cbox_list.SelectedIndexChanged += new System.EventHandler(this.cbox_list_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(32, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Username";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(32, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            // 
            // txt_username
            // 
            this.txt_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txt_username.Location = new System.Drawing.Point(139, 133);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(301, 21);
            this.txt_username.TabIndex = 2;
            // 
            // txt_password
            // 
            this.txt_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txt_password.Location = new System.Drawing.Point(139, 171);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(301, 21);
            this.txt_password.TabIndex = 3;
            this.txt_password.UseSystemPasswordChar = true;
            this.txt_password.TextChanged += new System.EventHandler(this.txt_password_TextChanged);
            // 
            // btn_connect
            // 
            this.btn_connect.Location = new System.Drawing.Point(365, 235);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(75, 23);
            this.btn_connect.TabIndex = 4;
            this.btn_connect.Text = "Connect";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // btn_disconnect
            // 
            this.btn_disconnect.Location = new System.Drawing.Point(365, 235);
            this.btn_disconnect.Name = "btn_disconnect";
            this.btn_disconnect.Size = new System.Drawing.Size(75, 23);
            this.btn_disconnect.TabIndex = 9;
            this.btn_disconnect.Text = "Disconnect";
            this.btn_disconnect.UseVisualStyleBackColor = true;
            this.btn_disconnect.Click += new System.EventHandler(this.btn_disconnect_Click);
            // 
            // pnl_menu
            // 
            this.pnl_menu.BackColor = System.Drawing.Color.Transparent;
            this.pnl_menu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_menu.Controls.Add(this.label8);
            this.pnl_menu.Controls.Add(this.lbl_check_for_update);
            this.pnl_menu.Controls.Add(this.lbl_conn_del);
            this.pnl_menu.Controls.Add(this.lbl_conn_edit);
            this.pnl_menu.Controls.Add(this.lbl_conn_add);
            this.pnl_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_menu.Location = new System.Drawing.Point(342, 117);
            this.pnl_menu.Name = "pnl_menu";
            this.pnl_menu.Size = new System.Drawing.Size(121, 100);
            this.pnl_menu.TabIndex = 11;
            this.pnl_menu.Visible = false;
            // 
            // lbl_conn_del
            // 
            this.lbl_conn_del.AutoSize = true;
            this.lbl_conn_del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_conn_del.Enabled = false;
            this.lbl_conn_del.Location = new System.Drawing.Point(33, 51);
            this.lbl_conn_del.Name = "lbl_conn_del";
            this.lbl_conn_del.Size = new System.Drawing.Size(81, 13);
            this.lbl_conn_del.TabIndex = 2;
            this.lbl_conn_del.Text = "Delete selected";
            this.lbl_conn_del.Click += new System.EventHandler(this.lbl_conn_del_Click);
            // 
            // lbl_conn_edit
            // 
            this.lbl_conn_edit.AutoSize = true;
            this.lbl_conn_edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_conn_edit.Enabled = false;
            this.lbl_conn_edit.Location = new System.Drawing.Point(46, 30);
            this.lbl_conn_edit.Name = "lbl_conn_edit";
            this.lbl_conn_edit.Size = new System.Drawing.Size(68, 13);
            this.lbl_conn_edit.TabIndex = 1;
            this.lbl_conn_edit.Text = "Edit selected";
            this.lbl_conn_edit.Click += new System.EventHandler(this.lbl_conn_edit_Click);
            // 
            // lbl_conn_add
            // 
            this.lbl_conn_add.AutoSize = true;
            this.lbl_conn_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_conn_add.Location = new System.Drawing.Point(9, 9);
            this.lbl_conn_add.Name = "lbl_conn_add";
            this.lbl_conn_add.Size = new System.Drawing.Size(105, 13);
            this.lbl_conn_add.TabIndex = 0;
            this.lbl_conn_add.Text = "Add new connection";
            this.lbl_conn_add.Click += new System.EventHandler(this.lbl_conn_add_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label4.Location = new System.Drawing.Point(31, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(431, 2);
            this.label4.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(32, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Status";
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl_status.ForeColor = System.Drawing.Color.Gray;
            this.lbl_status.Location = new System.Drawing.Point(139, 209);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(86, 15);
            this.lbl_status.TabIndex = 14;
            this.lbl_status.Text = "Not connected";
            // 
            // notify
            // 
            this.notify.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notify.BalloonTipText = "Zenvotia VPN Client";
            this.notify.ContextMenuStrip = this.tray_right_click_menu;
            this.notify.Icon = ((System.Drawing.Icon)(resources.GetObject("notify.Icon")));
            this.notify.Text = "Zenvotia VPN Client";
            this.notify.Visible = true;
            this.notify.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notify_MouseDoubleClick);
            // 
            // tray_right_click_menu
            // 
            this.tray_right_click_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.tray_right_click_menu.Name = "tray_right_click_menu";
            this.tray_right_click_menu.Size = new System.Drawing.Size(104, 48);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(298, 373);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 41;
            this.label9.Text = "label9";
            // 
            // lbl_password_save
            // 
            this.lbl_password_save.Location = new System.Drawing.Point(298, 350);
            this.lbl_password_save.Name = "lbl_password_save";
            this.lbl_password_save.Size = new System.Drawing.Size(35, 13);
            this.lbl_password_save.TabIndex = 40;
            this.lbl_password_save.Text = "label3";
            // 
            // lbl_reconnect
            // 
            this.lbl_reconnect.Location = new System.Drawing.Point(298, 324);
            this.lbl_reconnect.Name = "lbl_reconnect";
            this.lbl_reconnect.Size = new System.Drawing.Size(35, 13);
            this.lbl_reconnect.TabIndex = 39;
            this.lbl_reconnect.Text = "label11";
            // 
            // lbl_desc
            // 
            this.lbl_desc.Location = new System.Drawing.Point(298, 301);
            this.lbl_desc.Name = "lbl_desc";
            this.lbl_desc.Size = new System.Drawing.Size(35, 13);
            this.lbl_desc.TabIndex = 38;
            this.lbl_desc.Text = "label3";
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(70, 373);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(35, 13);
            this.lbl_password.TabIndex = 37;
            this.lbl_password.Text = "label7";
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(70, 350);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(35, 13);
            this.lbl_username.TabIndex = 36;
            this.lbl_username.Text = "label3";
            // 
            // lbl_fw
            // 
            this.lbl_fw.AutoSize = true;
            this.lbl_fw.Location = new System.Drawing.Point(70, 324);
            this.lbl_fw.Name = "lbl_fw";
            this.lbl_fw.Size = new System.Drawing.Size(35, 13);
            this.lbl_fw.TabIndex = 35;
            this.lbl_fw.Text = "label3";
            // 
            // lbl_type
            // 
            this.lbl_type.AutoSize = true;
            this.lbl_type.Location = new System.Drawing.Point(70, 301);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(35, 13);
            this.lbl_type.TabIndex = 34;
            this.lbl_type.Text = "label3";
            // 
            // lbl_handshake
            // 
            this.lbl_handshake.AutoSize = true;
            this.lbl_handshake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl_handshake.ForeColor = System.Drawing.Color.Gray;
            this.lbl_handshake.Location = new System.Drawing.Point(139, 238);
            this.lbl_handshake.Name = "lbl_handshake";
            this.lbl_handshake.Size = new System.Drawing.Size(39, 15);
            this.lbl_handshake.TabIndex = 43;
            this.lbl_handshake.Text = "Never";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new System.Drawing.Point(32, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "Last handshake";
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(32, 54);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(94, 13);
            this.lbl_version.TabIndex = 44;
            this.lbl_version.Text = "Version: Unknown";
            // 
            // pic_menu
            // 
            this.pic_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_menu.Image = ((System.Drawing.Image)(resources.GetObject("pic_menu.Image")));
            this.pic_menu.Location = new System.Drawing.Point(441, 91);
            this.pic_menu.Name = "pic_menu";
            this.pic_menu.Size = new System.Drawing.Size(28, 28);
            this.pic_menu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_menu.TabIndex = 10;
            this.pic_menu.TabStop = false;
            this.pic_menu.Click += new System.EventHandler(this.menu_click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(301, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(161, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pic_eye_hide
            // 
            this.pic_eye_hide.BackColor = System.Drawing.Color.Transparent;
            this.pic_eye_hide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_eye_hide.ErrorImage = null;
            this.pic_eye_hide.Image = ((System.Drawing.Image)(resources.GetObject("pic_eye_hide.Image")));
            this.pic_eye_hide.InitialImage = null;
            this.pic_eye_hide.Location = new System.Drawing.Point(412, 174);
            this.pic_eye_hide.Name = "pic_eye_hide";
            this.pic_eye_hide.Size = new System.Drawing.Size(24, 15);
            this.pic_eye_hide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_eye_hide.TabIndex = 22;
            this.pic_eye_hide.TabStop = false;
            this.pic_eye_hide.Click += new System.EventHandler(this.pic_eye_hide_Click);
            // 
            // pic_eye_norm
            // 
            this.pic_eye_norm.BackColor = System.Drawing.Color.Transparent;
            this.pic_eye_norm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_eye_norm.ErrorImage = null;
            this.pic_eye_norm.Image = ((System.Drawing.Image)(resources.GetObject("pic_eye_norm.Image")));
            this.pic_eye_norm.InitialImage = null;
            this.pic_eye_norm.Location = new System.Drawing.Point(413, 175);
            this.pic_eye_norm.Name = "pic_eye_norm";
            this.pic_eye_norm.Size = new System.Drawing.Size(21, 13);
            this.pic_eye_norm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_eye_norm.TabIndex = 21;
            this.pic_eye_norm.TabStop = false;
            this.pic_eye_norm.Visible = false;
            this.pic_eye_norm.Click += new System.EventHandler(this.pic_eye_norm_Click);
            // 
            // pic_tools
            // 
            this.pic_tools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_tools.Image = ((System.Drawing.Image)(resources.GetObject("pic_tools.Image")));
            this.pic_tools.Location = new System.Drawing.Point(442, 91);
            this.pic_tools.Name = "pic_tools";
            this.pic_tools.Size = new System.Drawing.Size(25, 24);
            this.pic_tools.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_tools.TabIndex = 24;
            this.pic_tools.TabStop = false;
            this.pic_tools.Visible = false;
            this.pic_tools.Click += new System.EventHandler(this.pic_tools_Click);
            // 
            // lbl_check_for_update
            // 
            this.lbl_check_for_update.AutoSize = true;
            this.lbl_check_for_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_check_for_update.Location = new System.Drawing.Point(23, 79);
            this.lbl_check_for_update.Name = "lbl_check_for_update";
            this.lbl_check_for_update.Size = new System.Drawing.Size(91, 13);
            this.lbl_check_for_update.TabIndex = 3;
            this.lbl_check_for_update.Text = "Check for Update";
            this.lbl_check_for_update.Click += new System.EventHandler(this.lbl_check_for_update_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label8.Location = new System.Drawing.Point(0, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 1);
            this.label8.TabIndex = 13;
            // 
            // form_cli_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(493, 275);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_handshake);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbl_password_save);
            this.Controls.Add(this.lbl_reconnect);
            this.Controls.Add(this.lbl_desc);
            this.Controls.Add(this.lbl_password);
            this.Controls.Add(this.lbl_username);
            this.Controls.Add(this.lbl_fw);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.pnl_menu);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pic_menu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbox_list);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.btn_disconnect);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.pic_eye_hide);
            this.Controls.Add(this.pic_eye_norm);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.pic_tools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "form_cli_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zenvotia VPN";
            this.Activated += new System.EventHandler(this.form_cli_main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_closed);
            this.SizeChanged += new System.EventHandler(this.form_cli_main_SizeChanged);
            this.pnl_menu.ResumeLayout(false);
            this.pnl_menu.PerformLayout();
            this.tray_right_click_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_hide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_norm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tools)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbox_list;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.Button btn_disconnect;
        private System.Windows.Forms.PictureBox pic_menu;
        private System.Windows.Forms.Panel pnl_menu;
        private System.Windows.Forms.Label lbl_conn_del;
        private System.Windows.Forms.Label lbl_conn_edit;
        private System.Windows.Forms.Label lbl_conn_add;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.NotifyIcon notify;
        private System.Windows.Forms.ContextMenuStrip tray_right_click_menu;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.PictureBox pic_eye_norm;
        private System.Windows.Forms.PictureBox pic_eye_hide;
        private System.Windows.Forms.PictureBox pic_tools;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_password_save;
        private System.Windows.Forms.Label lbl_reconnect;
        private System.Windows.Forms.Label lbl_desc;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.Label lbl_fw;
        private System.Windows.Forms.Label lbl_type;
        private System.Windows.Forms.Label lbl_handshake;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_check_for_update;
    }
}
