namespace GUI
{
    partial class form_srv_main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI.form_srv_main));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_disconnect = new System.Windows.Forms.Button();
            this.pic_menu = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.notify = new System.Windows.Forms.NotifyIcon(this.components);
            this.tray_right_click_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.pic_tools = new System.Windows.Forms.PictureBox();
            this.lbl_handshake = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbl_type = new System.Windows.Forms.Label();
            this.lbl_fw = new System.Windows.Forms.Label();
            this.lbl_password = new System.Windows.Forms.Label();
            this.lbl_username = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_reconnect = new System.Windows.Forms.Label();
            this.lbl_auto_connect = new System.Windows.Forms.Label();
            this.pic_eye_hide = new System.Windows.Forms.PictureBox();
            this.pic_eye_norm = new System.Windows.Forms.PictureBox();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.lbl_version = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu)).BeginInit();
            this.tray_right_click_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_hide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_norm)).BeginInit();
            this.SuspendLayout();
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
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(34, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Connection";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(34, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Last handshake";
            // 
            // btn_connect
            // 
            this.btn_connect.Location = new System.Drawing.Point(360, 155);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(75, 23);
            this.btn_connect.TabIndex = 4;
            this.btn_connect.Text = "Connect";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // btn_disconnect
            // 
            this.btn_disconnect.Location = new System.Drawing.Point(360, 155);
            this.btn_disconnect.Name = "btn_disconnect";
            this.btn_disconnect.Size = new System.Drawing.Size(75, 23);
            this.btn_disconnect.TabIndex = 9;
            this.btn_disconnect.Text = "Disconnect";
            this.btn_disconnect.UseVisualStyleBackColor = true;
            this.btn_disconnect.Click += new System.EventHandler(this.btn_disconnect_Click);
            // 
            // pic_menu
            // 
            this.pic_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_menu.Image = ((System.Drawing.Image)(resources.GetObject("pic_menu.Image")));
            this.pic_menu.Location = new System.Drawing.Point(437, 93);
            this.pic_menu.Name = "pic_menu";
            this.pic_menu.Size = new System.Drawing.Size(28, 28);
            this.pic_menu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_menu.TabIndex = 10;
            this.pic_menu.TabStop = false;
            this.pic_menu.Click += new System.EventHandler(this.menu_click);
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
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(34, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Status";
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl_status.ForeColor = System.Drawing.Color.Gray;
            this.lbl_status.Location = new System.Drawing.Point(135, 131);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(86, 15);
            this.lbl_status.TabIndex = 14;
            this.lbl_status.Text = "Not connected";
            // 
            // notify
            // 
            this.notify.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notify.BalloonTipText = "Zenvotia Cloud VPN";
            this.notify.ContextMenuStrip = this.tray_right_click_menu;
            this.notify.Icon = ((System.Drawing.Icon)(resources.GetObject("notify.Icon")));
            this.notify.Text = "Zenvotia Cloud VPN";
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
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "label6";
            this.label6.Visible = false;
            // 
            // pic_tools
            // 
            this.pic_tools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_tools.Image = ((System.Drawing.Image)(resources.GetObject("pic_tools.Image")));
            this.pic_tools.Location = new System.Drawing.Point(440, 93);
            this.pic_tools.Name = "pic_tools";
            this.pic_tools.Size = new System.Drawing.Size(25, 24);
            this.pic_tools.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_tools.TabIndex = 24;
            this.pic_tools.TabStop = false;
            this.pic_tools.Visible = false;
            this.pic_tools.Click += new System.EventHandler(this.pic_tools_Click);
            // 
            // lbl_handshake
            // 
            this.lbl_handshake.AutoSize = true;
            this.lbl_handshake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl_handshake.ForeColor = System.Drawing.Color.Gray;
            this.lbl_handshake.Location = new System.Drawing.Point(135, 160);
            this.lbl_handshake.Name = "lbl_handshake";
            this.lbl_handshake.Size = new System.Drawing.Size(39, 15);
            this.lbl_handshake.TabIndex = 25;
            this.lbl_handshake.Text = "Never";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(134, 97);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(301, 20);
            this.textBox1.TabIndex = 26;
            this.textBox1.Text = "Zenvotia Cloud VPN";
            // 
            // lbl_type
            // 
            this.lbl_type.AutoSize = true;
            this.lbl_type.Location = new System.Drawing.Point(37, 210);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(35, 13);
            this.lbl_type.TabIndex = 0;
            this.lbl_type.Text = "label3";
            this.lbl_type.Visible = false;
            // 
            // lbl_fw
            // 
            this.lbl_fw.AutoSize = true;
            this.lbl_fw.Location = new System.Drawing.Point(37, 233);
            this.lbl_fw.Name = "lbl_fw";
            this.lbl_fw.Size = new System.Drawing.Size(35, 13);
            this.lbl_fw.TabIndex = 27;
            this.lbl_fw.Text = "label3";
            this.lbl_fw.Visible = false;
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(37, 282);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(35, 13);
            this.lbl_password.TabIndex = 29;
            this.lbl_password.Text = "label7";
            this.lbl_password.Visible = false;
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(37, 259);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(35, 13);
            this.lbl_username.TabIndex = 28;
            this.lbl_username.Text = "label3";
            this.lbl_username.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(265, 282);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "label9";
            this.label9.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(265, 259);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "label3";
            this.label10.Visible = false;
            // 
            // lbl_reconnect
            // 
            this.lbl_reconnect.Location = new System.Drawing.Point(265, 233);
            this.lbl_reconnect.Name = "lbl_reconnect";
            this.lbl_reconnect.Size = new System.Drawing.Size(35, 13);
            this.lbl_reconnect.TabIndex = 31;
            this.lbl_reconnect.Text = "label11";
            this.lbl_reconnect.Visible = false;
            // 
            // lbl_auto_connect
            // 
            this.lbl_auto_connect.Location = new System.Drawing.Point(265, 210);
            this.lbl_auto_connect.Name = "lbl_auto_connect";
            this.lbl_auto_connect.Size = new System.Drawing.Size(35, 13);
            this.lbl_auto_connect.TabIndex = 30;
            this.lbl_auto_connect.Text = "label3";
            this.lbl_auto_connect.Visible = false;
            // 
            // pic_eye_hide
            // 
            this.pic_eye_hide.BackColor = System.Drawing.Color.Transparent;
            this.pic_eye_hide.ErrorImage = null;
            this.pic_eye_hide.Image = ((System.Drawing.Image)(resources.GetObject("pic_eye_hide.Image")));
            this.pic_eye_hide.InitialImage = null;
            this.pic_eye_hide.Location = new System.Drawing.Point(411, 208);
            this.pic_eye_hide.Name = "pic_eye_hide";
            this.pic_eye_hide.Size = new System.Drawing.Size(24, 15);
            this.pic_eye_hide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_eye_hide.TabIndex = 35;
            this.pic_eye_hide.TabStop = false;
            this.pic_eye_hide.Visible = false;
            // 
            // pic_eye_norm
            // 
            this.pic_eye_norm.BackColor = System.Drawing.Color.Transparent;
            this.pic_eye_norm.ErrorImage = null;
            this.pic_eye_norm.Image = ((System.Drawing.Image)(resources.GetObject("pic_eye_norm.Image")));
            this.pic_eye_norm.InitialImage = null;
            this.pic_eye_norm.Location = new System.Drawing.Point(412, 209);
            this.pic_eye_norm.Name = "pic_eye_norm";
            this.pic_eye_norm.Size = new System.Drawing.Size(24, 13);
            this.pic_eye_norm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_eye_norm.TabIndex = 34;
            this.pic_eye_norm.TabStop = false;
            this.pic_eye_norm.Visible = false;
            // 
            // txt_username
            // 
            this.txt_username.Location = new System.Drawing.Point(381, 226);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(100, 20);
            this.txt_username.TabIndex = 36;
            this.txt_username.Visible = false;
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(381, 252);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(100, 20);
            this.txt_password.TabIndex = 37;
            this.txt_password.Visible = false;
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(34, 54);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(94, 13);
            this.lbl_version.TabIndex = 38;
            this.lbl_version.Text = "Version: Unknown";
            // 
            // form_srv_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(493, 196);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.pic_eye_hide);
            this.Controls.Add(this.pic_eye_norm);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbl_reconnect);
            this.Controls.Add(this.lbl_auto_connect);
            this.Controls.Add(this.lbl_password);
            this.Controls.Add(this.lbl_username);
            this.Controls.Add(this.lbl_fw);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lbl_handshake);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pic_menu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.btn_disconnect);
            this.Controls.Add(this.pic_tools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "form_srv_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zenvotia VPN";
            this.Activated += new System.EventHandler(this.form_srv_main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_closed);
            this.SizeChanged += new System.EventHandler(this.form_srv_main_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu)).EndInit();
            this.tray_right_click_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_tools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_hide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_eye_norm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.Button btn_disconnect;
        private System.Windows.Forms.PictureBox pic_menu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.NotifyIcon notify;
        private System.Windows.Forms.ContextMenuStrip tray_right_click_menu;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pic_tools;
        private System.Windows.Forms.Label lbl_handshake;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbl_type;
        private System.Windows.Forms.Label lbl_fw;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_reconnect;
        private System.Windows.Forms.Label lbl_auto_connect;
        private System.Windows.Forms.PictureBox pic_eye_hide;
        private System.Windows.Forms.PictureBox pic_eye_norm;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label lbl_version;
    }
}
