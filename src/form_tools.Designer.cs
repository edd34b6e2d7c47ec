namespace GUI
{
    partial class form_tools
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_local = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_gw = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ip = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_ping = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Public address";
            // 
            // lbl_local
            // 
            this.lbl_local.Location = new System.Drawing.Point(120, 20);
            this.lbl_local.Name = "lbl_local";
            this.lbl_local.Size = new System.Drawing.Size(220, 20);
            this.lbl_local.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Gateway";
            // 
            // lbl_gw
            // 
            this.lbl_gw.Location = new System.Drawing.Point(120, 50);
            this.lbl_gw.Name = "lbl_gw";
            this.lbl_gw.Size = new System.Drawing.Size(220, 20);
            this.lbl_gw.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "IP address";
            // 
            // lbl_ip
            // 
            this.lbl_ip.Location = new System.Drawing.Point(120, 80);
            this.lbl_ip.Name = "lbl_ip";
            this.lbl_ip.Size = new System.Drawing.Size(220, 20);
            this.lbl_ip.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 113);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Ping gateway";
            // 
            // lbl_ping
            // 
            this.lbl_ping.Location = new System.Drawing.Point(120, 110);
            this.lbl_ping.Name = "lbl_ping";
            this.lbl_ping.Size = new System.Drawing.Size(220, 20);
            this.lbl_ping.TabIndex = 7;
            // 
            // form_tools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(364, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_local);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_gw);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_ip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_ping);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_tools";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tools";
            this.Load += new System.EventHandler(this.form_tools_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_local;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_gw;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_ip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_ping;
    }
}
