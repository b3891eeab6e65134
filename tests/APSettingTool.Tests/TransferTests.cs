/*
 * xUnit tests that run real transfers from Form_Main to the two FTP processes of ApStandIns. One
 * fixture instance is shared by every test in the class. The tests then read the files that each
 * process received, or the files fetched into the test folder. The special-mode test changes
 * SpecialFile, RestoreFile and SpecialMode in the shared ini and restores them in finally. The
 * last test calls SettingUploadClass directly, without the form.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace APSettingTool.Tests
{
    /// <summary>
    /// AP への転送（一括設定・FW転送・臨時モード・設定ファイル保存・雛形コンフィグ取得）
    /// </summary>
    public class TransferTests : IClassFixture<ApStandIns>
    {
        private readonly ApStandIns aps;

        public TransferTests(ApStandIns aps)
        {
            this.aps = aps;
        }

        //2台の AP（127.0.0.2, 127.0.0.3）と、追加の行を読み込む
        private static void ReadAps(Form_Main form, string folder, params string[] more)
        {
            // Both base rows point at the fixture's two addresses and have no setting file.
            List<string> lines = new List<string> { MainFormTests.Header, "127.0.0.2,00:11,AP2,root,pw,", "127.0.0.3,00:12,AP3,root,pw," };
            lines.AddRange(more);
            Ui.ReadCsv(form, Ui.Csv(folder, "aps.csv", lines.ToArray()));
        }

        //ボタンを押して転送の終わりまで待つ
        private static void Transfer(Form_Main form, string button)
        {
            Ui.Click(form, button);
            WaitForTransfer(form);
        }

        //転送の終わり（進捗パネルが消える）まで待つ
        private static void WaitForTransfer(Form_Main form)
        {
            Ui.WaitUntil(() => !Ui.Get<Panel>(form, "panel_SettingState").Visible);
        }

        private static string Write(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text, Encoding.UTF8);
            return path;
        }

        private string Received(int ap, string name)
        {
            return File.ReadAllText(Path.Combine(aps.Folders[ap], name), Encoding.UTF8);
        }

        private static string NgMessage(string message, int ok, int ng)
        {
            // Fills %%XXX%% with the OK count and %%YYY%% with the NG count, for example 2 and 1.
            return message.Replace("%%XXX%%", ok.ToString()).Replace("%%YYY%%", ng.ToString());
        }

        [Fact]
        public void AllSetSendsEachRowsFileAndCountsOkAndNg()
        {
            string log = Ui.WithForm((form, folder) =>
            {
                Ui.ReadCsv(form, Ui.Csv(folder, "aps.csv", MainFormTests.Header, "127.0.0.2,00:11,AP2,root,pw," + Write(folder, "ap2.dat", "設定2\n"),
                    "127.0.0.3,00:12,AP3,root,pw," + Write(folder, "ap3.dat", "設定3\n"), "127.0.0.2,00:13,未選択AP,root,pw,"));
                Transfer(form, "button_Allset");
                Assert.Equal("設定2\n", Received(0, Constant.PUT_SETTING_FILE));
                Assert.Equal("設定3\n", Received(1, Constant.PUT_SETTING_FILE));
                Assert.Equal(new object[] { Properties.Resources.MSG_OK, false, Properties.Resources.MSG_OK, false, Properties.Resources.MSG_NG, true },
                    new[] { Ui.Cell(form, 0, 5), Ui.Cell(form, 0, 0), Ui.Cell(form, 1, 5), Ui.Cell(form, 1, 0), Ui.Cell(form, 2, 5), Ui.Cell(form, 2, 0) });
                Assert.Equal(new[] { Properties.Resources.MSG_ALLSET_ASKNOFILE.Replace("%%NUM%%", "1"), NgMessage(Properties.Resources.MSG_FTP_NG, 2, 1) }, Ui.Shown);
            });
            // Log lines are numbered by grid row, starting at 0.
            Assert.Contains("AP[0] 127.0.0.2 OK", Ui.Log(log));
            Assert.Contains("AP[1] 127.0.0.3 OK", Ui.Log(log));
            Assert.Contains("AP[2] 127.0.0.2 " + Properties.Resources.MSG_FTP_FILE_ERROR, Ui.Log(log));
        }

        [Fact]
        public void FwSendRefusesMissingFileThenSendsToEveryAp()
        {
            Ui.WithForm((form, folder) =>
            {
                ReadAps(form, folder);
                // With no firmware chosen, the first click gives MSG_FW_ERROR. Once fw.bin is
                // chosen and moved away, the second click gives MSG_FW_ERROR2, and with the file
                // back the third asks MSG_FW_ASK and sends.
                Ui.Click(form, "button_FWsend");
                string fw = Write(folder, "fw.bin", "FW 1.2");
                Ui.Files.Enqueue(fw);
                Ui.Click(form, "button_FWSelect");
                File.Move(fw, fw + ".old");
                Ui.Click(form, "button_FWsend");
                File.Move(fw + ".old", fw);
                Transfer(form, "button_FWsend");
                // Every loaded row receives the firmware as Constant.FW_FILE, even though no row
                // has a file column.
                Assert.Equal("FW 1.2", Received(0, Constant.FW_FILE));
                Assert.Equal("FW 1.2", Received(1, Constant.FW_FILE));
                Assert.Equal(new[] { Properties.Resources.MSG_FW_ERROR, Properties.Resources.MSG_FW_ERROR2, Properties.Resources.MSG_FW_ASK, Properties.Resources.MSG_FTP_OK }, Ui.Shown);
            });
        }

        [Fact]
        public void SpecialModeSendsTemporaryFileAndRestoreFileAcrossStarts()
        {
            // Kept so that finally can write back the paths this test replaces in the ini.
            string special = ConfigFile.Instance.SpecialFile, restore = ConfigFile.Instance.RestoreFile;
            try
            {
                string[] files = new string[2];
                Ui.WithForm((form, folder) =>
                {
                    ReadAps(form, folder);
                    files[0] = Write(folder, "sp.conf", "臨時");
                    files[1] = Write(folder, "restore.conf", "復帰");
                    Ui.Files.Enqueue(files[0]);
                    Ui.Click(form, "button_Special_FileSel");
                    Ui.Files.Enqueue(files[1]);
                    Ui.Click(form, "button_Special_FileRestore");
                    // The first start is in normal mode, so this button sends the temporary file
                    // and sets its Tag to SPMODE.
                    Transfer(form, "button_Special_Mode");
                    Assert.Equal("臨時", Received(1, Constant.PUT_SETTING_FILE));
                    Assert.Equal(Constant.MODEKIND.SPMODE.ToString(), Ui.Get<Button>(form, "button_Special_Mode").Tag);
                });
                // Both chosen paths and the mode must be in ConfigFile.Instance after the form
                // closes, so the next start can read them.
                Assert.Equal(new[] { files[0], files[1] }, new[] { ConfigFile.Instance.SpecialFile, ConfigFile.Instance.RestoreFile });
                Assert.Equal(Constant.MODEKIND.SPMODE, ConfigFile.Instance.Mode);

                // The second start reads SPMODE, shows MSG_SPECIALMODE_BOOT and fills both text
                // boxes. The same button then asks MSG_SPECIALRESTORE_ASK, sends the restore file
                // and returns to normal mode (radioButton1).
                Ui.WithForm((form, folder) =>
                {
                    Assert.Equal(new[] { files[0], files[1] }, new[] { Ui.Get<TextBox>(form, "textBox_SpecialModeFile").Text, Ui.Get<TextBox>(form, "textBox_SpecialModeRestore").Text });
                    ReadAps(form, folder);
                    Transfer(form, "button_Special_Mode");
                    Assert.Equal("復帰", Received(1, Constant.PUT_SETTING_FILE));
                    Assert.True(Ui.Get<RadioButton>(form, "radioButton1").Checked);
                    Assert.Equal(new[] { Properties.Resources.MSG_SPECIALMODE_BOOT, Properties.Resources.MSG_SPECIALRESTORE_ASK, Properties.Resources.MSG_FTP_OK }, Ui.Shown);
                });
                Assert.Equal(Constant.MODEKIND.NORMAL, ConfigFile.Instance.Mode);
            }
            finally
            {
                ConfigFile.Instance.UpdateConfigFile("SpecialFile", special);
                ConfigFile.Instance.UpdateConfigFile("RestoreFile", restore);
                ConfigFile.Instance.UpdateConfigFile("SpecialMode", "0");
            }
        }

        [Fact]
        public void SettingSaveFetchesEachApsSettingsByIpOrNameAndAbsentApEndsNg()
        {
            Ui.WithForm((form, folder) =>
            {
                // Deletes the setting.conf that an earlier test may have uploaded to AP 1 before
                // its settings are fetched.
                File.Delete(Path.Combine(aps.Folders[1], Constant.PUT_SETTING_FILE));
                ReadAps(form, folder, "127.0.0.9,00:19,AP9,root,pw,");
                // OK answers MSG_SAVE_SETTING_ASK, then Yes matches button_IPAddress in
                // Form_SetFileSave, so saved files are named by address.
                Ui.Answers.Enqueue(DialogResult.OK);
                Ui.Answers.Enqueue(DialogResult.Yes);
                Transfer(form, "button_SettingSave");
                Assert.Equal("127.0.0.3\n", File.ReadAllText(folder + "\\127.0.0.3.dat"));
                Assert.False(File.Exists(folder + "\\127.0.0.9.dat"));
                Assert.Equal(new object[] { Properties.Resources.MSG_OK, Properties.Resources.MSG_OK, Properties.Resources.MSG_NG }, new[] { Ui.Cell(form, 0, 5), Ui.Cell(form, 1, 5), Ui.Cell(form, 2, 5) });

                // Unchecking and then checking checkBox_Sel ticks all three rows again for the
                // second run.
                Ui.Get<CheckBox>(form, "checkBox_Sel").CheckState = CheckState.Unchecked;
                Ui.Get<CheckBox>(form, "checkBox_Sel").CheckState = CheckState.Checked;
                Ui.Answers.Enqueue(DialogResult.OK);
                // No matches button_APName, so the file is named after the AP (AP3.dat); the
                // summary counts 2 OK and 1 NG.
                Ui.Answers.Enqueue(DialogResult.No);
                Transfer(form, "button_SettingSave");
                Assert.Equal("127.0.0.3\n", File.ReadAllText(folder + "\\AP3.dat"));
                Assert.Equal(new[] { Properties.Resources.MSG_SAVE_SETTING_ASK, NgMessage(Properties.Resources.MSG_FTP_GET_NG, 2, 1) }, Ui.Shown.GetRange(0, 2));
            });
        }

        [Fact]
        public void ConfigGetFetchesFirstTickedApsSettingsIntoChosenFile()
        {
            Ui.WithForm((form, folder) =>
            {
                File.Delete(Path.Combine(aps.Folders[1], Constant.PUT_SETTING_FILE));
                ReadAps(form, folder);
                Ui.Call(form, "dataGridView_List_CellContentClick", Ui.Grid(form), new DataGridViewCellEventArgs(0, 0));
                string saved = Path.Combine(folder, "base.conf");
                Ui.Files.Enqueue(saved);
                // The click handler is called directly with a null sender.
                Ui.Call(form, "button_BaseSettingSave_Click", null, System.EventArgs.Empty);
                WaitForTransfer(form);
                Assert.Equal("127.0.0.3\n", File.ReadAllText(saved));
                Assert.Equal(new[] { Properties.Resources.MSG_FTP_GET_OK }, Ui.Shown);
            });
        }

        [Fact]
        public void WrongPasswordOrFailedCommandReplyEndsNg()
        {
            List<string> results = new List<string>();
            SettingUploadClass suc = new SettingUploadClass();
            // Results are collected from each UploadEventHandler event's expmessage, in order.
            suc.UploadEventHandler += (sender, e) => results.Add(e.expmessage);
            string file = Path.GetTempFileName();
            // A wrong password is expected to give NG and to leave no wrong.conf in AP 0's folder.
            suc.Upload(new SettingUploadParam { enable = true, functionkind = Constant.FUNCTIONKIND.PUT_SETTING, settingfile = file, ipaddress = "127.0.0.2", user = "root", pass = "wrong", fname = "wrong.conf" });
            // Fetching none.conf, a name no test uploads, is expected to give NG and create no
            // local file.
            suc.Download(new SettingUploadParam { enable = true, functionkind = Constant.FUNCTIONKIND.GET_SETTING, ipaddress = "127.0.0.2", user = "root", pass = "pw", fname = "none.conf", savefname = file + ".dat" });
            Assert.Equal(new[] { Properties.Resources.MSG_NG, Properties.Resources.MSG_NG }, results);
            Assert.False(File.Exists(Path.Combine(aps.Folders[0], "wrong.conf")));
            Assert.False(File.Exists(file + ".dat"));
        }
    }
}
