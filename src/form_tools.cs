/*
 * Shows local address, gateway and IP in labels filled through the write-only setters, then pings
 * the gateway on load and reports the round-trip time or the failure status. The gateway setter
 * must run before Load, because the ping reads that label's text.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace GUI
{
    public partial class form_tools : Form
    {
        public string set_local { set { lbl_local.Text = value; } }
        public string set_gw { set { lbl_gw.Text = value; } }
        public string set_ip { set { lbl_ip.Text = value; } }

        public form_tools()
        {
            InitializeComponent();
        }

        private void form_tools_Load(object sender, EventArgs e)
        {
            // ping the gateway, as the main forms do to confirm the connection
            try
            {
                PingReply reply = new Ping().Send(lbl_gw.Text);
                if (reply.Status == IPStatus.Success)
                    lbl_ping.Text = "Reply from " + reply.Address + ": time=" + reply.RoundtripTime + "ms";
                else
                    lbl_ping.Text = reply.Status.ToString();
            }
            catch (Exception)
            {
                // Exceptions from Send, such as an unresolvable host, end up here and show a fixed
                // message.
                lbl_ping.Text = "Error: gateway can't reachable.";
            }
        }
    }
}
