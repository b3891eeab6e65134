/*
 * Starts one python3 process per address, each given its own new folder, and returns only after
 * every one accepts TCP connections on port 21. Dispose kills each process and waits for it to
 * exit, so the fixture owns the processes for its whole lifetime.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace APSettingTool.Tests
{
    /// <summary>
    /// AP の代替（stubs/ap_ftp.py）を 127.0.0.2 と 127.0.0.3 で動かす（ユーザ root、パスワード pw）
    /// </summary>
    public class ApStandIns : IDisposable
    {
        public static readonly string[] Addresses = { "127.0.0.2", "127.0.0.3" };

        /// <summary>
        /// 各 AP が受け取ったファイルを置くフォルダ
        /// </summary>
        public readonly string[] Folders;

        private readonly Process[] processes;

        public ApStandIns()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            string script;
            // Climbs one parent directory at a time from the test output folder until
            // stubs/ap_ftp.py is found.
            while (!File.Exists(script = Path.Combine(root, "stubs", "ap_ftp.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Folders = Addresses.Select(a => Ui.NewFolder(a + "-")).ToArray();
            // Folders[i] and the i-th address go to the same process, so a test can read what one
            // address received from Folders at the same index.
            processes = Addresses.Select((address, i) => Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("\"{0}\" {1} root pw \"{2}\"", script, address, Folders[i])) { UseShellExecute = false })).ToArray();
            foreach (string address in Addresses)
            {
                WaitForPort(address);
            }
        }

        //FTP ポートが開くまで待つ
        private static void WaitForPort(string address)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient(address, 21))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    // Gives up after 101 failed attempts 100 ms apart, about ten seconds, by
                    // rethrowing the last SocketException.
                    if (i >= 100)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            foreach (Process process in processes)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
