/*
 * Starts the Windows Forms app with Form_Main, exiting first if another process of the same name
 * is already running.
 */
using System;
using System.Windows.Forms;

namespace APSettingTool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //多重起動はさせない
            string assm = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name;
            // The process name is the module name up to its first dot, e.g. 'APSettingTool.exe'
            // gives 'APSettingTool'.
            string procname = assm.Split('.')[0];
            System.Diagnostics.Process[] isrunningexe = System.Diagnostics.Process.GetProcessesByName(procname);
            // The list includes this process, so more than one entry means another instance
            // exists.
            if (1 < isrunningexe.Length)
            {
                System.Environment.Exit(0);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
