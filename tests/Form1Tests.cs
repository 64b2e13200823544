using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    // One class, so that the tests run one at a time: each sets this process's WINEPREFIX.
    public class Form1Tests
    {
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        // A click on a box as the designer wires it: PictureBox has no PerformClick.
        static void Click(Form1 form, string box)
        {
            var control = (Control)typeof(Form1).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // A new Wine prefix, and stubs/ first on PATH for the shell that the form starts.
        static string NewPrefix()
        {
            string prefix = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("WINEPREFIX", prefix);
            Environment.SetEnvironmentVariable("WINEDLLOVERRIDES", "mscoree,mshtml=");
            Environment.SetEnvironmentVariable("WINEDEBUG", "-all");
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Stubs))
                Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            return prefix;
        }

        static string Wine(string arguments)
        {
            var wine = Process.Start(new ProcessStartInfo("wine", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = wine.StandardOutput.ReadToEnd();
            wine.WaitForExit();
            return output;
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            var form = new Form1();
            form.Shown += (sender, e) => Click(form, "pictureBox4");
            Application.Run(form);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CleanEmptiesAndRemakesTheTempFolders()
        {
            string prefix = NewPrefix();
            string temp = Wine("cmd /c winepath -u %temp%").Trim();
            string windowsTemp = Path.Combine(prefix, "drive_c/windows/temp");
            string spf = Path.Combine(prefix, "drive_c/ProgramData/spf");
            foreach (string folder in new[] { temp, windowsTemp })
            {
                Directory.CreateDirectory(Path.Combine(folder, "sub"));
                File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
                File.WriteAllText(Path.Combine(folder, "b.log"), "b");
                File.WriteAllText(Path.Combine(folder, "sub/c.txt"), "c");
            }
            Directory.CreateDirectory(spf);
            File.WriteAllText(Path.Combine(spf, "d.dat"), "d");

            Click(new Form1(), "pictureBox1");

            foreach (string folder in new[] { temp, windowsTemp })
            {
                Assert.True(Directory.Exists(folder), folder);
                Assert.Empty(Directory.GetFileSystemEntries(folder));
            }
            Assert.Empty(Directory.GetFiles(spf));
        }

        [Fact]
        public void TweaksWriteTheRegistry()
        {
            NewPrefix();

            Click(new Form1(), "pictureBox5");

            string services = @"""HKLM\SYSTEM\CurrentControlSet\Services\";
            Assert.Matches(@"MaxCmds\s+REG_DWORD\s+0x800\s", Wine("reg query " + services + @"LanmanServer\Parameters"" /v MaxCmds"));
            Assert.Matches(@"MaximumDynamicBacklog\s+REG_DWORD\s+0x4e20\s", Wine("reg query " + services + @"AFD\Parameters"" /v MaximumDynamicBacklog"));
            Assert.Matches(@"MaxCacheTtl\s+REG_DWORD\s+0x2a30\s", Wine("reg query " + services + @"Dnscache\Parameters"" /v MaxCacheTtl"));
        }
    }
}
