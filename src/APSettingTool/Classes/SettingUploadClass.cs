using System;
using System.IO;
using System.Threading;

namespace APSettingTool
{
    /// <summary>
    /// 配信パラメータクラス
    /// </summary>
    internal class SettingUploadParam
    {
        public bool enable;	        //コマンド対象か否か
        public int apno;	        //AP番号
        public Constant.FUNCTIONKIND functionkind;	//機能種別
        public string settingfile = "";  //FTP送信元ファイルパス名
        public string ipaddress = "";    //AP IPアドレス
        public string user = "";         //FTPユーザID
        public string pass = "";         //パス
        public string fname = "";        //FTP送信先ファイル名
        public string savefname = "";    //FTP保存ファイルパス名
    }

    internal class SettingUploadClass
    {
        public delegate void UploadFinishedEventHandler(object sender, UploadEventArgs e);
        public event UploadFinishedEventHandler UploadEventHandler;

        /// <summary>
        /// 配信処理
        /// </summary>
        public void Upload(Object param)
        {
            System.Diagnostics.Stopwatch kicker = new System.Diagnostics.Stopwatch();

            SettingUploadParam sparam = (SettingUploadParam)param;

            string result = "";

            try
            {
                kicker.Start();
                if (sparam.enable == true)
                {
                    if (File.Exists(sparam.settingfile) == true)
                    {
                        Ftp ftp = new Ftp(sparam.ipaddress, sparam.user, sparam.pass);
                        result = ftp.Upload(sparam.fname, sparam.settingfile);
                        if (result == "OK")
                        {
                            LogOutput("AP["+sparam.apno.ToString()+"] "+sparam.ipaddress + " " + result);
                            result = "";
                        }
                        ftp = null;
                    }
                    else
                    {
                        result = Properties.Resources.MSG_FTP_FILE_ERROR;
                    }
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                kicker.Stop();
            }

            if (UploadEventHandler != null)
            {
                UploadEventArgs e = new UploadEventArgs();
                e.functionkind = sparam.functionkind;
                e.apno = sparam.apno;
                if (result.Length > 0)
                {
                    LogOutput("AP[" + sparam.apno.ToString() + "] " + sparam.ipaddress + " " + result);
                    e.expmessage = Properties.Resources.MSG_NG;
                }
                else
                {
                    e.expmessage = Properties.Resources.MSG_OK;
                }

                //対象外
                if (sparam.enable == false)
                {
                    e.expmessage = "";
                }
                UploadEventHandler(this, e);
            }
        }

        /// <summary>
        /// 設定取得処理
        /// </summary>
        public void Download(Object param)
        {
            System.Diagnostics.Stopwatch kicker = new System.Diagnostics.Stopwatch();

            SettingUploadParam sparam = (SettingUploadParam)param;

            string result = "";

            try
            {
                kicker.Start();
                if (sparam.enable == true)
                {
                    Ftp ftp = new Ftp(sparam.ipaddress, sparam.user, sparam.pass);
                    result = ftp.UploadCommand("config_w", "create config");
                    if (result == "OK")
                    {
                        Thread.Sleep(ConfigFile.Instance.SettingGetWait);
                        result = ftp.Download(sparam.fname, sparam.savefname);
                    }
                    if (result == "OK")
                    {
                        LogOutput("AP[" + sparam.apno.ToString() + "] " + sparam.ipaddress + " " + result);
                        result = "";
                    }
                    ftp = null;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                kicker.Stop();
            }

            if (UploadEventHandler != null)
            {
                UploadEventArgs e = new UploadEventArgs();
                e.functionkind = sparam.functionkind;
                e.apno = sparam.apno;
                if (result.Length > 0)
                {
                    e.expmessage = Properties.Resources.MSG_NG;
                    LogOutput("AP[" + sparam.apno.ToString() + "] " + sparam.ipaddress + " " + result);
                }
                else
                {
                    e.expmessage = Properties.Resources.MSG_OK;
                }

                //対象外
                if (sparam.enable == false)
                {
                    e.expmessage = "";
                }
                UploadEventHandler(this, e);
            }
        }

        //Debug Behavior
        private void LogOutput(string logstr)
        {
#if TRACE
            try
            {
                System.Diagnostics.Trace.WriteLine(logstr);
            }
            catch
            {
            }
#endif
        }
    }

    internal class UploadEventArgs : EventArgs
    {
        public int apno;	        //AP番号
        public Constant.FUNCTIONKIND functionkind;	//機能種別
        public string expmessage = "";//NGメッセージ
    }
}
