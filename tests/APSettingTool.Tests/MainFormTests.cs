/*
 * xUnit tests that drive Form_Main through its buttons, grid cells and private handlers. They
 * check grid cells, the count label and the log, and compare Ui.Shown with resource messages in
 * order. Each test body is a lambda given the form and a folder path, and the files it needs are
 * written there. The ini-dependent test changes SpecialMode through ConfigFile.Instance and resets
 * it in finally, because that instance and the ini file outlive each test.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace APSettingTool.Tests
{
    /// <summary>
    /// 起動と AP 一覧の操作（CSV読込・CSV保存・設定ファイル選択・切替・終了）
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Column order of the AP list CSV; TransferTests reuses it.
        /// </summary>
        internal const string Header = "IPADDR,MACADDR,APNAME,USER,PASS,FILE";

        //2台の AP 一覧を読み込む（1台目に設定ファイル a.dat）
        private static string ReadTwoAps(Form_Main form, string folder)
        {
            string file = Path.Combine(folder, "a.dat");
            // The second AP has an empty last field and gets no setting file; the returned full
            // path of a.dat is what column 9 of row 0 is expected to hold.
            Ui.ReadCsv(form, Ui.Csv(folder, "list.csv", Header, "127.0.0.2,00:11,本社AP,root,pw," + file, "127.0.0.3,00:12,支店AP,root,pw,"));
            return file;
        }

        [Fact]
        public void StartsWithTitleCountAndModeFromIni()
        {
            // The expected title uses the file version of the assembly that contains Form_Main.
            string version = FileVersionInfo.GetVersionInfo(typeof(Form_Main).Assembly.Location).FileVersion;
            //数値でない値は ini に書かず、後の更新も通す
            Assert.NotEqual("", ConfigFile.Instance.UpdateConfigFile("ThreadNum", "x"));
            // With SpecialMode=1 the form is expected to start in the special mode: radioButton2
            // checked and MSG_SPECIALMODE_BOOT as the only message.
            Assert.Equal("", ConfigFile.Instance.UpdateConfigFile("SpecialMode", "1"));
            // The ini on disk must still hold the ThreadNum that the instance reports, which shows
            // the rejected x was never written.
            Assert.Contains("ThreadNum=" + ConfigFile.Instance.ThreadNum, File.ReadAllLines(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, Properties.Resources.CONFIG_FILENAME)));
            try
            {
                string folder = Ui.WithForm((form, f) =>
                {
                    Assert.Equal("APSettingTool Ver." + version, form.Text);
                    Assert.Equal("AP情報：0件", Ui.Get<Label>(form, "label_Count").Text);
                    Assert.True(Ui.Get<RadioButton>(form, "radioButton2").Checked);
                    Assert.False(Ui.Get<RadioButton>(form, "radioButton1").Checked);
                    Assert.Equal(new[] { Properties.Resources.MSG_SPECIALMODE_BOOT }, Ui.Shown);
                });
                // After the lambda returns, the log in that folder must contain the startup line
                // with the version.
                Assert.Contains("APSettingTool Ver." + version + " 起動", Ui.Log(folder));
            }
            finally
            {
                // Puts the mode back to normal even when an assertion failed, since the ini is
                // shared by every test.
                ConfigFile.Instance.UpdateConfigFile("SpecialMode", "0");
            }
        }

        [Fact]
        public void CsvReadLoadsApListAndSkipsBadLines()
        {
            Ui.WithForm((form, folder) =>
            {
                string file = Path.Combine(folder, "a.dat");
                // All six middle lines are expected to be dropped: the # and full-width ＃
                // comments, the name with an escaped quote, the five-field line, the empty address
                // and the empty name; only the first and last lines become rows.
                Ui.ReadCsv(form, Ui.Csv(folder, "list.csv", Header,
                    "127.0.0.2,00:11,本社AP,root,pw," + file,
                    "#127.0.0.9,00:19,コメント,root,pw,",
                    "＃127.0.0.9,00:19,全角コメント,root,pw,",
                    "127.0.0.9,00:19,\"引用\"\"符\",root,pw,",
                    "127.0.0.9,00:19,項目不足,root,pw",
                    ",00:19,アドレス無し,root,pw,",
                    "127.0.0.9,00:19,,root,pw,",
                    "127.0.0.3,00:12,\"支店,AP\",admin,pw2,"));
                Assert.Equal(2, Ui.Grid(form).Rows.Count);
                Assert.Equal("AP情報：2件", Ui.Get<Label>(form, "label_Count").Text);
                // Columns checked: 1 address, 2 MAC, 3 name, 4 file name only, 7 user, 8 password,
                // 9 full path.
                Assert.Equal(new object[] { "127.0.0.2", "00:11", "本社AP", "a.dat", "root", "pw", file },
                    new[] { Ui.Cell(form, 0, 1), Ui.Cell(form, 0, 2), Ui.Cell(form, 0, 3), Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 7), Ui.Cell(form, 0, 8), Ui.Cell(form, 0, 9) });
                // A quoted field keeps its comma, so the name is 支店,AP; the empty file field
                // leaves column 4 empty.
                Assert.Equal(new object[] { "127.0.0.3", "支店,AP", "admin", "pw2", "" },
                    new[] { Ui.Cell(form, 1, 1), Ui.Cell(form, 1, 3), Ui.Cell(form, 1, 7), Ui.Cell(form, 1, 8), Ui.Cell(form, 1, 4) });
            });
        }

        [Fact]
        public void CsvReadOfZequoScanAppendsOnNoAndReplacesOnYes()
        {
            Ui.WithForm((form, folder) =>
            {
                ReadTwoAps(form, folder);
                string scan = Ui.Csv(folder, "scan.csv", "No,MODEL,MAC,IP,A,B,NAME", "1,ZEQUO-A,00:21,127.0.0.4,x,y,倉庫");
                // With two rows already loaded, No is expected to append the scan row (2 + 1 = 3),
                // and the later Yes to replace the list, leaving 1 row.
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.ReadCsv(form, scan);
                Assert.Equal(3, Ui.Grid(form).Rows.Count);
                Assert.Equal(new object[] { "127.0.0.4", "00:21", "ZEQUO-A_倉庫", "root", "root" },
                    new[] { Ui.Cell(form, 2, 1), Ui.Cell(form, 2, 2), Ui.Cell(form, 2, 3), Ui.Cell(form, 2, 7), Ui.Cell(form, 2, 8) });
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.ReadCsv(form, scan);
                Assert.Equal(1, Ui.Grid(form).Rows.Count);
                Assert.Equal("AP情報：1件", Ui.Get<Label>(form, "label_Count").Text);
                Assert.Equal(new[] { Properties.Resources.MSG_CSVREAD_ASK, Properties.Resources.MSG_CSVREAD_ASK }, Ui.Shown);
            });
        }

        [Fact]
        public void CsvSaveWritesShiftJisListThatReadsBack()
        {
            Ui.WithForm((form, folder) =>
            {
                string file = ReadTwoAps(form, folder);
                string saved = Path.Combine(folder, "saved.csv");
                Ui.Files.Enqueue(saved);
                Ui.Click(form, "button_CSVSave");
                // The saved header comes from the resource strings, not from Header, and every
                // field is double-quoted, including an empty file field written as "".
                string header = string.Join(",", Properties.Resources.FILE_APINFO_HEADER_IPADDR, Properties.Resources.FILE_APINFO_HEADER_MACADDR,
                    Properties.Resources.FILE_APINFO_HEADER_APNAME, Properties.Resources.FILE_APINFO_HEADER_USERNM,
                    Properties.Resources.FILE_APINFO_HEADER_PASS, Properties.Resources.FILE_APINFO_HEADER_SETTINGFILE);
                // Read back as Shift JIS so that the Japanese names compare correctly.
                Assert.Equal(new[] { header, "\"127.0.0.2\",\"00:11\",\"本社AP\",\"root\",\"pw\",\"" + file + "\"", "\"127.0.0.3\",\"00:12\",\"支店AP\",\"root\",\"pw\",\"\"" },
                    File.ReadAllLines(saved, Ui.ShiftJis));
                // Reading the saved file again must give the same rows, the file name in column 4
                // and the full path in column 9.
                Ui.ReadCsv(form, saved);
                Assert.Equal(2, Ui.Grid(form).Rows.Count);
                Assert.Equal(new object[] { "本社AP", "a.dat", file, "支店AP" }, new[] { Ui.Cell(form, 0, 3), Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 9), Ui.Cell(form, 1, 3) });
            });
        }

        [Fact]
        public void JobsWarnOnEmptyGridOrNoTickedRow()
        {
            Ui.WithForm((form, folder) =>
            {
                // The first three clicks happen on an empty grid and each is expected to give its
                // own error; the fourth comes after every row was unticked.
                Ui.Click(form, "button_CSVSave");
                Ui.Click(form, "button_SetFile_AllSet");
                Ui.Click(form, "button_Allset");
                ReadTwoAps(form, folder);
                Ui.Get<CheckBox>(form, "checkBox_Sel").CheckState = CheckState.Unchecked;
                Ui.Click(form, "button_Allset");
                Assert.Equal(new[] { Properties.Resources.MSG_CSVSAVE_ERROR, Properties.Resources.MSG_SETTING_FILE_READERR,
                    Properties.Resources.MSG_ALLSET_READERR, Properties.Resources.MSG_ALLSET_SELECTERR }, Ui.Shown);
            });
        }

        [Fact]
        public void SetFileAllSetMatchesFolderFilesGivesOneFileOrCancels()
        {
            Ui.WithForm((form, folder) =>
            {
                //「本社AP」は「新本社AP」のファイル名の後ろの部分
                Ui.ReadCsv(form, Ui.Csv(folder, "list.csv", Header, "127.0.0.2,00:11,本社AP,root,pw,", "127.0.0.3,00:12,新本社AP,root,pw,"));
                string settings = Directory.CreateDirectory(Path.Combine(folder, "settings")).FullName;
                foreach (string name in new[] { "127.0.0.20.dat", "127.0.0.2.dat", "新本社AP_v1.dat" })
                {
                    File.WriteAllText(Path.Combine(settings, name), name);
                }
                Directory.SetCurrentDirectory(settings);
                // Yes matches button_Folder in Form_SetFileSet (DialogResult.Yes), and OK answers
                // the next dialog. Each row is expected to get the file that matches it in the
                // folder.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.OK);
                Ui.Click(form, "button_SetFile_AllSet");
                // 127.0.0.2.dat goes to row 0 but 127.0.0.20.dat does not; 新本社AP_v1.dat goes to
                // row 1 only, though it also contains 本社AP.
                Assert.Equal(new object[] { "127.0.0.2.dat", Path.Combine(settings, "127.0.0.2.dat"), "新本社AP_v1.dat" },
                    new[] { Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 9), Ui.Cell(form, 1, 4) });

                // Cancel leaves the earlier assignment unchanged.
                Ui.Answers.Enqueue(DialogResult.Cancel);
                Ui.Click(form, "button_SetFile_AllSet");
                Assert.Equal("127.0.0.2.dat", Ui.Cell(form, 0, 4));

                string one = Path.Combine(settings, "127.0.0.20.dat");
                // No matches button_File; the one chosen file is then expected on every row, as
                // both name and full path.
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Files.Enqueue(one);
                Ui.Click(form, "button_SetFile_AllSet");
                Assert.Equal(new object[] { "127.0.0.20.dat", one, "127.0.0.20.dat", one }, new[] { Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 9), Ui.Cell(form, 1, 4), Ui.Cell(form, 1, 9) });
            });
        }

        [Fact]
        public void SettingFilenameCheckNeedsDotUnderscoreOrEndAfterName()
        {
            Ui.WithForm((form, folder) =>
            {
                foreach (string name in new[] { "127.0.0.2.dat", "127.0.0.2_v1.dat", "設定_127.0.0.2" })
                {
                    Assert.True((bool)Ui.Call(form, "SettingFilenameCheck", name, "127.0.0.2"), name);
                }
                foreach (string name in new[] { "127.0.0.20.dat", "127.0.0.3.dat", "1127.0.0.2.dat" })
                {
                    Assert.False((bool)Ui.Call(form, "SettingFilenameCheck", name, "127.0.0.2"), name);
                }
            });
        }

        [Fact]
        public void RowSelectButtonTickCellTickBoxAndSelection()
        {
            Ui.WithForm((form, folder) =>
            {
                string file = ReadTwoAps(form, folder);
                DataGridView grid = Ui.Grid(form);
                string chosen = Path.Combine(folder, "row.dat");
                File.WriteAllText(chosen, "x");
                Ui.Files.Enqueue(chosen);
                // Column 6 is the per-row file button: clicking it in row 1 puts the chosen file's
                // name in column 4 and its path in column 9 of that row.
                Ui.Call(form, "dataGridView_List_CellContentClick", grid, new DataGridViewCellEventArgs(6, 1));
                Assert.Equal(new object[] { "row.dat", chosen }, new[] { Ui.Cell(form, 1, 4), Ui.Cell(form, 1, 9) });

                // Clicking column 0 of row 1 clears that row's tick while row 0 stays ticked, so
                // rows are expected to be ticked after loading.
                Ui.Call(form, "dataGridView_List_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new object[] { true, false }, new[] { Ui.Cell(form, 0, 0), Ui.Cell(form, 1, 0) });
                CheckBox all = Ui.Get<CheckBox>(form, "checkBox_Sel");
                // The checkBox_Sel state is expected to be copied to every row's tick in column 0.
                all.CheckState = CheckState.Unchecked;
                Assert.Equal(new object[] { false, false }, new[] { Ui.Cell(form, 0, 0), Ui.Cell(form, 1, 0) });
                all.CheckState = CheckState.Checked;
                Assert.Equal(new object[] { true, true }, new[] { Ui.Cell(form, 0, 0), Ui.Cell(form, 1, 0) });

                TextBox shown = Ui.Get<TextBox>(form, "textBox_SettingFileName");
                // Moving the current cell shows that row's full path in textBox_SettingFileName.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Assert.Equal(chosen, shown.Text);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.Equal(file, shown.Text);
            });
        }

        [Fact]
        public void TogglesSwitchFileNameAndFullPathAndClearResults()
        {
            Ui.WithForm((form, folder) =>
            {
                string file = ReadTwoAps(form, folder);
                // SettingFileToggle swaps which of columns 4 and 9 holds the full path; clicking
                // the column 4 header (row -1) swaps them back.
                Ui.Click(form, "SettingFileToggle");
                Assert.Equal(new object[] { file, "a.dat" }, new[] { Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 9) });
                Ui.Call(form, "dataGridView_List_CellContentClick", Ui.Grid(form), new DataGridViewCellEventArgs(4, -1));
                Assert.Equal(new object[] { "a.dat", file }, new[] { Ui.Cell(form, 0, 4), Ui.Cell(form, 0, 9) });

                // Column 5 holds the result text, and ResultToggle is expected to empty it.
                Ui.Grid(form).Rows[0].Cells[5].Value = Properties.Resources.MSG_NG;
                Ui.Click(form, "ResultToggle");
                Assert.Equal("", Ui.Cell(form, 0, 5));
            });
        }

        [Fact]
        public void ClosingWithRowsAsksAndNoKeepsWindowOpen()
        {
            string folder = Ui.WithForm((form, f) =>
            {
                ReadTwoAps(form, f);
                Ui.Answers.Enqueue(DialogResult.No);
                // With rows loaded, closing asks MSG_END_ASK; answering No cancels the close, so
                // the form stays visible.
                form.Close();
                Assert.True(form.Visible);
                Assert.Equal(new[] { Properties.Resources.MSG_END_ASK }, Ui.Shown);
            });
            // The exit line is still expected in the log once WithForm has returned.
            Assert.Contains("APSettingTool終了", Ui.Log(folder));
        }
    }
}
