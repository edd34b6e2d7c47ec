using System;

namespace GUI
{
    // where the programs find their files and updates: on Windows the literals as they are,
    // elsewhere the folders that ZENVOTIA_VPN_DIR and ZENVOTIA_UPDATE_URL name
    public static class settings
    {
        const string vpn_dir = @"c:\program files\zenvotia\vpn";
        const string update_url = "http://updates.vendor.example/vpn/windows/";

        public static string path(string file)
        {
            string dir = Environment.GetEnvironmentVariable("ZENVOTIA_VPN_DIR");
            if (!String.IsNullOrEmpty(dir) && file.StartsWith(vpn_dir, StringComparison.OrdinalIgnoreCase))
            {
                file = dir.TrimEnd('/', '\\') + file.Substring(vpn_dir.Length);
            }
            return file.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        public static string url(string address)
        {
            string server = Environment.GetEnvironmentVariable("ZENVOTIA_UPDATE_URL");
            if (String.IsNullOrEmpty(server) || !address.StartsWith(update_url)) return address;
            return server.TrimEnd('/') + "/" + address.Substring(update_url.Length);
        }
    }
}
