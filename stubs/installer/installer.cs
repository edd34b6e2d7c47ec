// Stand-in for the Zenvotia VPN setup program that the update server hands out as latest.exe
// (the vendor's installer, not rebuilt here): it installs nothing and records in installer.log
// of the install folder that it ran.
using System;
using System.IO;

static class installer
{
    static void Main()
    {
        string dir = Environment.GetEnvironmentVariable("ZENVOTIA_VPN_DIR") ?? ".";
        File.AppendAllText(Path.Combine(dir, "installer.log"), "setup ran from " + typeof(installer).Assembly.Location + Environment.NewLine);
    }
}
