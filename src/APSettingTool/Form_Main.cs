/*
 * Main window of a tool that keeps a grid of access points, loaded from CSV, and sends setting
 * files or firmware to the checked ones, or pulls their settings into files, through
 * SettingUploadClass on thread-pool threads. Each transfer builds one SettingUploadParam per
 * checked row, carrying that row's index as apno, and queues it. The worker raises
 * UploadEventHandler, UploadFinished moves the call to the UI thread, and UpdateProgress writes
 * the result into that row and closes the progress panel once the count reaches the bar's maximum.
 * Grid columns are used by index: 0 check, 1 IP, 2 MAC, 3 name, 4 visible setting file, 5 result,
 * 6 select button, 7 user, 8 password, 9 the other form of the setting file path, with
 * isSettingFullName deciding which of 4 and 9 holds the full path. Actions and timings are written
 * to a log file through Trace.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic.FileIO;

namespace APSettingTool {
    public partial class Form_Main : Form {

        /// <summary>
        /// false means column 4 shows the bare file name and hidden column 9 keeps the full path;
        /// true means the two are swapped. Every place that reads or writes a setting file checks
        /// this flag so that it picks the full path, and toggling it swaps the two cells in every
        /// row.
        /// </summary>
        private bool isSettingFullName = false;
        /// <summary>
        /// Number of APs whose result message did not equal MSG_OK in the current transfer; reset
        /// when a transfer starts and used in the end-of-run summary.
        /// </summary>
        private int NGCount;
        /// <summary>
        /// Number of APs that reported MSG_OK in the current transfer; when above zero at the end
        /// of a special or restore run, the stored mode is switched.
        /// </summary>
        private int OKCount;
        /// <summary>
        /// Log file stream opened in the constructor and closed in Form_Main_FormClosed; log_tw
        /// wraps it in a synchronized writer so calls from several threads are serialized, and twtl
        /// is the Trace listener that feeds it.
        /// </summary>
        private StreamWriter log_sw;
        private TextWriter log_tw;
        private TextWriterTraceListener twtl;
        /// <summary>
        /// Times one transfer: started in SettingUpload or SettingDownload, then stopped, logged in
        /// milliseconds and reset in UpdateProgress when the last AP reports.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        //デリゲートの宣言
        private delegate void UploadProgressDelegate(UploadEventArgs e);
        //コンストラクタ
        public Form_Main() {
            //フォームの初期化
            InitializeComponent();
            //バージョン情報
            var at = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            // The window title becomes the assembly title, " Ver." and the file version of the
            // executing assembly's file.
            System.Diagnostics.FileVersionInfo ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            this.Text = at.Title + " Ver." + ver.FileVersion;
            //ConnectionLimitを1000に変更
            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;
            //APの設置数を見やすく直感的に表示
            this.label_Count.Text = Properties.Resources.MSG_CSVREAD_APCOUNT.Replace("%%NUM%%", "0");
            //ログファイルの準備
            try {
                //フォルダがなければ作る。
                if(!Directory.Exists("log")) {
                    // The log folder and file are relative to the current directory; the file is
                    // named after the start time to the minute, so a second start within the same
                    // minute opens the same name and, since the StreamWriter is not opened for
                    // append, overwrites it.
                    Directory.CreateDirectory("log");
                }
                //ファイルがなければ作成し、あれば上書きする
                log_sw = new StreamWriter("log\\" + DateTime.Now.ToString("yyyyMMddHHmm") + ".log");
                //出力内容を即時反映
                log_sw.AutoFlush = true;
                //テキスト用ライターとストリームをカプセル化する
                log_tw = TextWriter.Synchronized(log_sw);
                //テキスト用リスナーの作成
                twtl = new TextWriterTraceListener(log_tw, "log");
                //リスナーの登録
                Trace.Listeners.Add(twtl);
            }
            catch(Exception exp) {
                // Without a log file the tool does not run: the error is shown and the process
                // ends with exit code 0.
                MessageBox.Show(exp.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);//強制終了
            }
        }

        /// <summary>
        /// Sends each checked row's own setting file to its AP; the empty first argument to
        /// SettingUpload tells it to take the file from each row, and data_ExistenceCheck(0) first
        /// makes sure rows exist and at least one is checked.
        /// </summary>
        private void button_Allset_Click(object sender, EventArgs e) {
            //確認メッセージ処理しやすい用に青天井
            DialogResult ret = DialogResult.Yes;
            if(this.data_ExistenceCheck(0) == true) {
                //設定しない設定ファイルの数を算出
                int nofilecount = GetSettingFileCount();
                //設置数を0以上判定で設置ファイル数を示すメッセージを表示
                if(nofilecount > 0) {
                    // When some checked rows have no setting file the question states how many,
                    // e.g. three checked rows with an empty column 4 put 3 into %%NUM%%; if the
                    // user goes on, those rows are still queued with an empty settingfile.
                    ret = MessageBox.Show(Properties.Resources.MSG_ALLSET_ASKNOFILE.Replace("%%NUM%%", nofilecount.ToString()), Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                }
                //設定ファイル数が0なら通常通り
                else {
                    ret = MessageBox.Show(Properties.Resources.MSG_ALLSET_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if(ret == DialogResult.Yes) {
                    LogOutput(DateTime.Now.ToString() + "：一括設定実行");
                    SettingUpload("", Constant.FUNCTIONKIND.PUT_SETTING);
                }
            }
        }

        //設定ファイル未選択台数取得
        private int GetSettingFileCount() {
            // Counts checked rows whose column 4 is empty. Both loaders fill columns 4 and 9
            // together, so column 4 is empty in either display mode when no file is set; every row
            // needs a bool in column 0 and a non-null column 4, or the cast or ToString throws.
            int ret = 0;
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                //ちぇっくされていながら、
                if(((bool)row.Cells[0].Value) &&
                   //設定ファイルが無指定なら
                   row.Cells[4].Value.ToString() == "") {
                    //設定ファイルが無指定な設置AP数をカウント
                    ret++;
                }
            }
            return ret;
        }

        //転送対象数を取得
        private int GetUploadCount() {
            // Number of checked rows; it is the progress maximum for uploads and multi-AP
            // downloads, and zero makes data_ExistenceCheck refuse a run.
            int ret = 0;
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                if((bool)row.Cells[0].Value) {
                    ret++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads AP rows from a Shift_JIS CSV picked by the user. The first record only decides the
        /// layout by its field count and is never added; the remaining records are filtered,
        /// re-joined and passed to ReadAPInfoCSV or ReadZEQUOCSV. The AP count label is refreshed
        /// at the end even when the question was cancelled.
        /// </summary>
        private void button_CSVRead_Click(object sender, EventArgs e) {
            OpenFileDialog of = new OpenFileDialog();
            of.Multiselect = false;
            of.Filter = "|*.csv";
            of.DefaultExt = "*.csv";
            of.CheckFileExists = true;
            if(of.ShowDialog() == DialogResult.OK) {
                DialogResult ret = DialogResult.Yes;
                // With rows already in the grid the user picks Yes to replace them, No to append
                // to them, or Cancel to load nothing; with an empty grid ret stays Yes and the
                // grid is simply filled.
                if(this.dataGridView_List.Rows.Count > 0) {
                    ret = MessageBox.Show(Properties.Resources.MSG_CSVREAD_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                if(ret == DialogResult.Yes) {
                    dataGridView_List.Rows.Clear();
                    // Emptying the text box lets the block after the import refill it from the new
                    // selection.
                    textBox_SettingFileName.Clear();
                }
                if(ret == DialogResult.Yes || ret == DialogResult.No) {
                    // Input is blocked and the window repainted before parsing; the panel and
                    // cursor are restored after the try, whether or not an exception was caught.
                    panel_Main.Enabled = false;
                    this.Update();
                    Cursor crs = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    TextFieldParser csvparser = null;
                    try {
                        //csv reading
                        csvparser = new TextFieldParser(of.FileName,Encoding.GetEncoding("Shift_JIS"));
                        csvparser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                        csvparser.SetDelimiters(",");
                        //カンマ区切りファイル内容スキャン
                        if(!csvparser.EndOfData) {
                            //フィールド数の取得
                            int fiedlcnt = csvparser.ReadFields().Length;
                            // Only two layouts are accepted, told apart by the first record's
                            // field count; any other count loads nothing and shows no message.
                            if(fiedlcnt == ConfigFile.Instance.Apinfoitemcount ||
                                fiedlcnt == ConfigFile.Instance.Zequoitwmcount) {
                                //イーサネットアドレス１のフィールド
                                int etherfield1 = 0;
                                //ＳＳＩＤのフィールド
                                int ssidfield = 2;
                                //リストの種類で判定（ローカル登録AP・ネットワークスキャン結果AP）
                                if(fiedlcnt == ConfigFile.Instance.Apinfoitemcount) {
                                    // etherfield1 and ssidfield are the two columns that must be
                                    // non-empty for a record to be kept: 0 and 2 for the
                                    // Apinfoitemcount layout.
                                    etherfield1 = 0;
                                    ssidfield = 2;
                                } else
                                    if(fiedlcnt == ConfigFile.Instance.Zequoitwmcount) {
                                    // For the Zequoitwmcount layout the required columns are 3 and
                                    // 1.
                                    etherfield1 = 3;
                                    ssidfield = 1;
                                }
                                //CSV内容処理
                                List<string> lines = new List<string>();
                                // A record is kept only if its first field is non-empty and does
                                // not start with # or full-width ＃, it has exactly the first
                                // record's field count, no field contains a double quote, and both
                                // required columns are non-empty.
                                while(!csvparser.EndOfData) {
                                    // A record that fails to parse is skipped by the empty catch
                                    // and reading goes on with the next one.
                                    try {
                                        string[] colunmdata = csvparser.ReadFields();
                                        // Blank first fields are dropped here, before the comment
                                        // test reads their first character.
                                        if (colunmdata[0].Length > 0) {
                                            //連結してから"のチェック
                                            string chkstr="";
                                            // chkstr is all fields joined with nothing between
                                            // them, used only to look for a double quote anywhere
                                            // in the record.
                                            foreach(string setstr in colunmdata) {
                                                chkstr += setstr;
                                            }
                                            //先頭にコメントタグのない適正と思われるフィールド数の物を一覧に登録
                                            if(!colunmdata[0].Substring(0, 1).Equals("#") &&
                                                !colunmdata[0].Substring(0, 1).Equals("＃") &&
                                                colunmdata.Length == fiedlcnt &&
                                                chkstr.Contains('"') != true &&
                                                colunmdata[etherfield1].Length > 0 &&
                                                colunmdata[ssidfield].Length > 0) { 
                                                // Records are kept as comma-joined strings with
                                                // inner commas encoded, and the row builders split
                                                // them again.
                                                lines.Add(ColunmAdd(colunmdata));
                                            }
                                        }
                                    }
                                    catch { }
                                    //無駄に読み込まないよう１万を超えたら抜ける
                                    if(lines.Count > 10000) {
                                        // Reading stops once more than 10000 records are kept,
                                        // that is after the 10001st; the row builders apply their
                                        // own 10000-row cap to the grid.
                                        break;
                                    }
                                }
                                string[] line = lines.ToArray();
                                //振り分け
                                if(fiedlcnt == ConfigFile.Instance.Apinfoitemcount) {
                                    // The same field count test as above picks the builder, so the
                                    // row layout matches the required columns used in the filter.
                                    ReadAPInfoCSV(line);
                                }
                                else
                                    if(fiedlcnt == ConfigFile.Instance.Zequoitwmcount) {
                                    ReadZEQUOCSV(line);
                                }
                                //設定ファイル適正フィールドなければクリア
                                if(textBox_SettingFileName.Text.Length < 1) {
                                    // Only when the text box is empty is it refilled from the
                                    // selected row, taking column 4 in full-name mode and column 9
                                    // otherwise, so it shows the full path; with no selection it
                                    // is left empty.
                                    if(dataGridView_List.SelectedRows.Count > 0) {
                                        if(isSettingFullName) {
                                            if(dataGridView_List.SelectedRows[0].Cells[4].Value != null) {
                                                textBox_SettingFileName.Text = dataGridView_List.SelectedRows[0].Cells[4].Value.ToString();
                                            }
                                        }
                                        else {
                                            if(dataGridView_List.SelectedRows[0].Cells[9].Value != null) {
                                                textBox_SettingFileName.Text = dataGridView_List.SelectedRows[0].Cells[9].Value.ToString();
                                            }
                                        }
                                    }
                                    else {
                                        textBox_SettingFileName.Clear();
                                    }
                                }
                            }
                        }
                        // On success the parser is closed and disposed here; the catch only closes
                        // it.
                        csvparser.Close();
                        csvparser.Dispose();
                        csvparser = null;
                    }
                    catch (Exception ex){
                        //読込途中のエラーでもファイルを閉じる
                        if(csvparser != null) {
                            csvparser.Close();
                        }
                        //エラー内容表示
                        MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reached after success and after a caught exception alike, restoring input
                    // and the cursor saved before the import.
                    panel_Main.Enabled = true;
                    Cursor = crs;
                }
                //APの設置数を見やすく直感的に表示
                label_Count.Text = Properties.Resources.MSG_CSVREAD_APCOUNT.Replace("%%NUM%%", dataGridView_List.Rows.Count.ToString());
            }
        }

        /// <summary>
        /// カラムの内容を"で括らずカンマで連結した文字列を生成
        /// </summary>
        /// <param name="colunmdata"></param>
        /// <returns></returns>
        private string ColunmAdd(string[] colunmdata) {
            // Joins the fields with commas after turning each comma inside a field into %2C, e.g.
            // ["a,b","c"] gives "a%2Cb,c"; settingAPcsv and settingZEQUOcsv split on ',' and turn
            // %2C back into commas. Callers pass at least one field, and the last character, the
            // trailing comma, is cut off.
            string ret = "";
            char chr = ',';
            foreach(string addstr in colunmdata) {
                //カンマが文字にでてきたらエスケープ文字に置換
                string setstr = addstr.Replace(",", "%2C");
                ret += setstr + chr;
            }
            ret = ret.Substring(0, ret.Length - 1);
            return ret;
        }

        //取得したファイルをもとにApinfoCSVの読込を行います。
        private void ReadAPInfoCSV(string[] lines) {
            // Turns APInfo-layout lines into grid rows, collecting them in a list and adding them
            // with one AddRange. The grid's row count plus the rows built so far must stay below
            // 10000: with 9998 rows already present after choosing No, two lines are added and the
            // third shows the over-limit warning and stops the loop.
            int counter = 0;
            //高速化のためのリスト
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            for(int i = 0;i < lines.Length;i++) {
                if(this.dataGridView_List.Rows.Count + counter >= 10000) {
                    string msg = Properties.Resources.MSG_CSVREAD_10000OVER;
                    MessageBox.Show(msg, Properties.Resources.MSG_OVER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                //1行から各列取り出して項目配下に設置する
                settingAPcsv(lines[i], ref rows);
                //RowCountを増やすと割り込み対象になってしまうのでここでカウント
                counter++;
            }
            //生成したリストから足して表示
            if(rows.Count > 0) {
                this.dataGridView_List.Rows.AddRange(rows.ToArray());
            }
            rows = null;
        }

        //ZEQUOファイル取り込み用
        private void ReadZEQUOCSV(string[] lines) {
            // Same as ReadAPInfoCSV, with the same 10000-row cap and warning, but each row is
            // built by settingZEQUOcsv.
            int counter = 0;
            //高速化のためのリスト
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            for(int i = 0;i < lines.Length;i++) {
                if(this.dataGridView_List.Rows.Count + counter >= 10000) {
                    string msg = Properties.Resources.MSG_CSVREAD_10000OVER;
                    MessageBox.Show(msg, Properties.Resources.MSG_OVER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                settingZEQUOcsv(lines[i], ref rows);
                counter++;
            }
            if(rows.Count > 0) {
                this.dataGridView_List.Rows.AddRange(rows.ToArray());
            }
            rows = null;
        }

        //csvファイルを解析して所定の欄に設落とし込む
        private void settingAPcsv(string line, ref List<DataGridViewRow> rows) {
            // Builds a checked row from an APInfo-layout line: fields 0 to 4 go to IP, MAC, name,
            // user and password, and field 5 is the setting file path. CreateCells with the grid
            // as template gives the row the grid's ten columns.
            DataGridViewRow data = new DataGridViewRow();
            //１行目の残骸が混じるのでとりあえず行の中をcloneする
            data.CreateCells(dataGridView_List);
            data.Cells[0].Value = true;
            data.Cells[1].Value = line.Split(',')[0].Replace("%2C", ",");
            data.Cells[2].Value = line.Split(',')[1].Replace("%2C", ",");
            data.Cells[3].Value = line.Split(',')[2].Replace("%2C", ",");
            // Column 6 is the per-row select button; its text comes from MSG_SETTING.
            data.Cells[6].Value = Properties.Resources.MSG_SETTING;
            data.Cells[7].Value = line.Split(',')[3].Replace("%2C", ",");
            data.Cells[8].Value = line.Split(',')[4].Replace("%2C", ",");
            data.Cells[4].Value = "";
            data.Cells[9].Value = "";
            // With a path in field 5, FileInfo supplies both the full path and the bare name,
            // placed in columns 4 and 9 according to isSettingFullName; the file does not have to
            // exist.
            if(line.Split(',')[5].Length > 0) {
                try {
                    FileInfo fi = new FileInfo(line.Split(',')[5].Replace("%2C", ","));
                    if(isSettingFullName) {
                        data.Cells[4].Value = fi.FullName;
                        data.Cells[9].Value = fi.Name;
                    }
                    else {
                        data.Cells[4].Value = fi.Name;
                        data.Cells[9].Value = fi.FullName;
                    }
                }
                catch(Exception e) {
                    //ファイル登録時にエラーになればだめ
                    data.Cells[4].Value = "";
                    data.Cells[9].Value = "";
                    // A path FileInfo rejects leaves both columns empty and is logged together
                    // with the rejected path.
                    LogOutput(e.Message + " " + line.Split(',')[5].Replace("%2C", ","));
                }
            }
            rows.Add(data);
            data = null;
        }

        //ZEQUOファイルの1行を所定の欄に落とし込む
        private void settingZEQUOcsv(string line, ref List<DataGridViewRow> rows) {
            // Builds a checked row from the other layout: IP from field 3, MAC from field 2, and
            // the name as field 1, an underscore and field 6. User and password are both set to
            // "root", and no setting file is given.
            DataGridViewRow data = new DataGridViewRow();
            //１行目の残骸が混じるのでとりあえず行の中をcloneする
            data.CreateCells(dataGridView_List);
            data.Cells[0].Value = true;
            data.Cells[1].Value = line.Split(',')[3].Replace("%2C", ",");
            data.Cells[2].Value = line.Split(',')[2].Replace("%2C", ",");
            data.Cells[3].Value = line.Split(',')[1].Replace("%2C", ",") + "_" + line.Split(',')[6].Replace("%2C", ",");
            data.Cells[6].Value = Properties.Resources.MSG_SETTING;
            data.Cells[7].Value = "root";
            data.Cells[8].Value = "root";
            data.Cells[4].Value = "";
            data.Cells[9].Value = "";
            rows.Add(data);
            data = null;
        }

        //データの存在チェックメソッド
        private bool data_ExistenceCheck(int b_Kind) {
            //AP数0の場合
            if(dataGridView_List.Rows.Count == 0) {
                // Returns false with a warning when the grid is empty or no row is checked, the
                // wording picked by b_Kind: 0 bulk setting, 1 special mode, 2 restore, 3 firmware,
                // 4 the button_ConfigGet download, 5 settings save. Any other b_Kind still returns
                // false but shows nothing.
                switch(b_Kind) {
                    case 0:
                        MessageBox.Show(Properties.Resources.MSG_ALLSET_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 1:
                        MessageBox.Show(Properties.Resources.MSG_SPECIAL_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show(Properties.Resources.MSG_SPECIALRESTORE_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 3:
                        MessageBox.Show(Properties.Resources.MSG_FW_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 4:
                        MessageBox.Show(Properties.Resources.MSG_SAVE_BASESETTING_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 5:
                        MessageBox.Show(Properties.Resources.MSG_SAVE_SETTING_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                return false;
            }
            //AP数はいるけど、リストで転送設定にならなかった場合
            else if(GetUploadCount() == 0) {
                switch(b_Kind) {
                    case 0:
                        MessageBox.Show(Properties.Resources.MSG_ALLSET_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 1:
                        MessageBox.Show(Properties.Resources.MSG_SPECIAL_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show(Properties.Resources.MSG_SPECIALRESTORE_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 3:
                        MessageBox.Show(Properties.Resources.MSG_FW_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 4:
                        MessageBox.Show(Properties.Resources.MSG_SAVE_BASESETTING_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 5:
                        MessageBox.Show(Properties.Resources.MSG_SAVE_SETTING_SELECTERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles clicks inside the grid. The grid and its columns are read-only, so the check box
        /// in column 0 is toggled here by hand, and the button in column 6 opens a file dialog for
        /// that row.
        /// </summary>
        private void dataGridView_List_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex > (-1) && e.ColumnIndex == 6) {
                OpenFileDialog of = new OpenFileDialog();
                of.Multiselect = false;
                of.Filter = "|*.*";
                of.DefaultExt = "*.*";
                of.CheckFileExists = true;
                // The chosen path goes into whichever of columns 4 and 9 holds the full path in
                // the current mode, and the selection handler is called to refill the cleared text
                // box from the selected row.
                if(of.ShowDialog() == DialogResult.OK) {
                    textBox_SettingFileName.Clear();
                    if(isSettingFullName) {
                        dataGridView_List.Rows[e.RowIndex].Cells[4].Value = of.FileName;
                        dataGridView_List.Rows[e.RowIndex].Cells[9].Value = of.SafeFileName;
                    }
                    else {
                        dataGridView_List.Rows[e.RowIndex].Cells[9].Value = of.FileName;
                        dataGridView_List.Rows[e.RowIndex].Cells[4].Value = of.SafeFileName;
                    }
                    dataGridView_List_SelectionChanged(this, null);
                }
            }
            if(e.RowIndex > (-1) && e.ColumnIndex == 0) {
                // Needs a bool already in column 0, which every row built by the CSV loaders has.
                dataGridView_List.Rows[e.RowIndex].Cells[0].Value = !((bool)dataGridView_List.Rows[e.RowIndex].Cells[0].Value);
            }
            //Columnヘッダクリック時に設定ファイル名切り替え
            if(e.RowIndex == -1 && e.ColumnIndex == 4) {
                // A click on the column 4 header (row index -1) switches the display mode and
                // swaps columns 4 and 9 in every row, the same as SettingFileToggle_Click; column
                // 4 must be non-null in every row.
                isSettingFullName = !isSettingFullName;
                foreach(DataGridViewRow row in dataGridView_List.Rows) {
                    string fname = row.Cells[4].Value.ToString();
                    row.Cells[4].Value = row.Cells[9].Value;
                    row.Cells[9].Value = fname;
                }
            }
        }

        /// <summary>
        /// Saving needs at least one row; with an empty grid MSG_CSVSAVE_ERROR is shown and no
        /// dialog opens.
        /// </summary>
        private void button_CSVSave_Click(object sender, EventArgs e) {
            if(dataGridView_List.Rows.Count > 0) {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = "|*.csv";
                sf.DefaultExt = "*.csv";
                if(sf.ShowDialog() == DialogResult.OK) {
                    SaveAPInfoCSV(sf.FileName);
                }
            }
            else {
                MessageBox.Show(Properties.Resources.MSG_CSVSAVE_ERROR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes a header line from resources and one line per row, checked or not, in the field
        /// order settingAPcsv reads: IP, MAC, name, user, password, setting file. The text is
        /// encoded as Shift_JIS and replaces an existing file; a write error is shown in a message
        /// box and nothing else changes.
        /// </summary>
        private void SaveAPInfoCSV(string fname) {
            StringBuilder sb = new StringBuilder();
            //ヘッダ
            string setline = Properties.Resources.FILE_APINFO_HEADER_IPADDR;
            setline += "," + Properties.Resources.FILE_APINFO_HEADER_MACADDR;
            setline += "," + Properties.Resources.FILE_APINFO_HEADER_APNAME;
            setline += "," + Properties.Resources.FILE_APINFO_HEADER_USERNM;
            setline += "," + Properties.Resources.FILE_APINFO_HEADER_PASS;
            setline += "," + Properties.Resources.FILE_APINFO_HEADER_SETTINGFILE;
            sb.AppendLine(setline);
            //情報
            for(int row = 0;row < dataGridView_List.Rows.Count;row++) {
                sb.AppendLine(CreateAPInfo(row));
            }
            if(sb.Length > 0)
            {
                try
                {
                    //shift-jis指定子
                    Encoding enc = Encoding.GetEncoding("shift_jis");
                    File.WriteAllText(fname, sb.ToString(), enc);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each value is wrapped in double quotes with no escaping; the last field is the full path
        /// of the setting file, read from column 4 or 9 according to isSettingFullName. Every cell
        /// used must be non-null.
        /// </summary>
        private string CreateAPInfo(int row) {
            string ret = "";
            ret += "\"" + dataGridView_List.Rows[row].Cells[1].Value.ToString() + "\",";
            ret += "\"" + dataGridView_List.Rows[row].Cells[2].Value.ToString() + "\",";
            ret += "\"" + dataGridView_List.Rows[row].Cells[3].Value.ToString() + "\",";
            ret += "\"" + dataGridView_List.Rows[row].Cells[7].Value.ToString() + "\",";
            ret += "\"" + dataGridView_List.Rows[row].Cells[8].Value.ToString() + "\",";
            if(isSettingFullName) {
                ret += "\"" + dataGridView_List.Rows[row].Cells[4].Value.ToString() + "\"";
            }
            else {
                ret += "\"" + dataGridView_List.Rows[row].Cells[9].Value.ToString() + "\"";
            }
            return ret;
        }

        /// <summary>
        /// Copies the header check box state into column 0 of every row, overwriting single choices
        /// and the unchecking done after successful transfers.
        /// </summary>
        private void checkBox_Sel_CheckStateChanged(object sender, EventArgs e) {
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                row.Cells[0].Value = checkBox_Sel.Checked;
            }
        }

        /// <summary>
        /// One button both enters special mode and restores from it, depending on what
        /// IsSpecialMode reports.
        /// </summary>
        private void button_Special_Mode_Click(object sender, EventArgs e) {
            //通常ボタンを押したときはノーマルモードにする
            if(!IsSpecialMode()) {
                ExecSpecialMode();
            }
            //スペシャルボタンを押したときはスペシャルモードを戻す
            else {
                ExecSpecialModeRestore();
            }
        }

        /// <summary>
        /// Runs the same restore that button_Special_Mode runs while in special mode; this button
        /// is created with Visible set to false.
        /// </summary>
        private void button_Special_ModeRestore_Click(object sender, EventArgs e) {
            ExecSpecialModeRestore();
        }

        //特別モード復帰処理
        private void ExecSpecialModeRestore() {
            // Sends the restore file to every checked AP. A path of three characters or fewer
            // counts as not chosen, and a path to a missing file gets its own message; both return
            // before the confirmation.
            DialogResult ret = DialogResult.Yes;
            if(data_ExistenceCheck(2)) {
                if(textBox_SpecialModeRestore.Text.Length <= 3) {
                    MessageBox.Show(Properties.Resources.MSG_SPECIALRESTORE_ERROR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if(!File.Exists(textBox_SpecialModeRestore.Text)) {
                    MessageBox.Show(Properties.Resources.MSG_SPECIALRESTORE_ERROR2, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ret = MessageBox.Show(Properties.Resources.MSG_SPECIALRESTORE_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(ret == DialogResult.Yes) {
                    LogOutput(DateTime.Now.ToString() + "：臨時モード（一括変更）復帰実行");
                    SettingUpload(textBox_SpecialModeRestore.Text,Constant.FUNCTIONKIND.PUT_RESTORE_SETTING);
                }
            }
        }
        //特別モード実行
        private void ExecSpecialMode() {
            // Same checks and confirmation as the restore, but sends textBox_SpecialModeFile with
            // PUT_SP_SETTING; the stored mode only changes once UpdateProgress sees at least one
            // OK.
            DialogResult ret = DialogResult.Yes;
            if(data_ExistenceCheck(1)) {
                if(textBox_SpecialModeFile.Text.Length <= 3) {
                    MessageBox.Show(Properties.Resources.MSG_SPECIAL_ERROR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if(!File.Exists(textBox_SpecialModeFile.Text)) {
                    MessageBox.Show(Properties.Resources.MSG_SPECIAL_ERROR2, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ret = MessageBox.Show(Properties.Resources.MSG_SPECIAL_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(ret == DialogResult.Yes) {
                    LogOutput(DateTime.Now.ToString() + "：臨時モード（一括変更）実行");
                    SettingUpload(textBox_SpecialModeFile.Text, Constant.FUNCTIONKIND.PUT_SP_SETTING);
                }
            }
        }
        //特別モード確認
        private bool IsSpecialMode() {
            // The final answer comes from radioButton1: checked means normal mode, unchecked means
            // special. SetSpecialMode keeps the radio buttons and the button Tag in step.
            bool ret = false;
            if(button_Special_Mode.Tag.ToString() == Constant.MODEKIND.NORMAL.ToString()) {
                ret = false;
            }
            else {
                ret = true;
            }
            //一時的にチェックボックスチェックを機能としてつける
            if(radioButton1.Checked == true) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Lets the user pick the special-mode file, starting in a folder beside the executable
        /// that is created if missing, shows the path and stores it under the SpecialFile key
        /// through ConfigFile.UpdateConfigFile, which returns error text or an empty string;
        /// Form_Main_Load reads it back on the next start.
        /// </summary>
        private void button_Special_FileSel_Click(object sender, EventArgs e) {
            //転送ファイル保存先フォルダを取得する
            string savefolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\臨時モードファイル";
            if(!Directory.Exists(savefolder)) {
                DirectoryInfo di = new DirectoryInfo(savefolder);
                di.Create();
            }
            OpenFileDialog of = new OpenFileDialog();
            of.InitialDirectory = savefolder;
            of.Filter = "|*.*";
            of.DefaultExt = "*.*";
            of.Multiselect = false;
            if(of.ShowDialog() == DialogResult.OK) {
                textBox_SpecialModeFile.Text = of.FileName;
                string errmsg = "";
                //iniファイル更新
                errmsg = ConfigFile.Instance.UpdateConfigFile("SpecialFile", textBox_SpecialModeFile.Text);
                //エラー有ればメッセージ
                if(errmsg.Length > 0) {
                    MessageBox.Show(errmsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same as button_Special_FileSel_Click for the restore file, with its own folder and the
        /// RestoreFile key.
        /// </summary>
        private void button_Special_FileRestore_Click(object sender, EventArgs e) {
            //転送ファイル保存先フォルダを取得する
            string savefolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\臨時モード復帰ファイル";
            if(!Directory.Exists(savefolder)) {
                DirectoryInfo di = new DirectoryInfo(savefolder);
                di.Create();
            }
            OpenFileDialog of = new OpenFileDialog();
            of.InitialDirectory = savefolder;
            of.Filter = "|*.*";
            of.DefaultExt = "*.*";
            of.Multiselect = false;
            if(of.ShowDialog() == DialogResult.OK) {
                textBox_SpecialModeRestore.Text = of.FileName;
                string errmsg = "";
                //iniファイル更新
                errmsg = ConfigFile.Instance.UpdateConfigFile("RestoreFile", textBox_SpecialModeRestore.Text);
                //エラー有ればメッセージ
                if(errmsg.Length > 0) {
                    MessageBox.Show(errmsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shows the selected row's full path in the text box, taking column 4 in full-name mode
        /// and column 9 otherwise. A null cell or no selection leaves the previous text; other
        /// handlers call it with null arguments just to refresh the box.
        /// </summary>
        private void dataGridView_List_SelectionChanged(object sender, EventArgs e) {
            //選択したアイテムを表下の設定ファイルディレクトリにセットする(クリアしない)
            if(dataGridView_List.SelectedRows.Count > 0) {
                if(isSettingFullName) {
                    if(dataGridView_List.SelectedRows[0].Cells[4].Value != null) {
                        textBox_SettingFileName.Text = dataGridView_List.SelectedRows[0].Cells[4].Value.ToString();
                    }
                }
                else {
                    if(dataGridView_List.SelectedRows[0].Cells[9].Value != null) {
                        textBox_SettingFileName.Text = dataGridView_List.SelectedRows[0].Cells[9].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Starts an upload of settingfile, or of each row's own file when settingfile is empty, to
        /// every checked row. The progress panel is shown and the counters reset before anything is
        /// queued, since UpdateProgress can run as soon as the first item finishes. One
        /// SettingUploadClass instance, callback and subscribed handler serve every item of this
        /// run.
        /// </summary>
        private void SettingUpload(string settingfile,Constant.FUNCTIONKIND kind) {
            sw.Start();
            ShowUploadProgress(kind);
            NGCount = 0;
            OKCount = 0;
            SettingUploadClass suc = new SettingUploadClass();
            suc.UploadEventHandler += new SettingUploadClass.UploadFinishedEventHandler(UploadFinished);
            WaitCallback Callback = new WaitCallback(suc.Upload);
            //threadpoolの最大動作数(ポート数が6万もあるのでとりあえず1000までやる)
            ThreadPool.SetMaxThreads(ConfigFile.Instance.ThreadNum, 1000);
            //リスト配下順番に転送用のパラメータを設定
            int apno = 0;
            // apno counts every row, checked or not, so it is the grid row index UpdateProgress
            // writes back to; with row 0 unchecked and row 1 checked, the one item queued carries
            // apno 1. Rows must not be added, removed or reordered while a run is active, which
            // the disabled panel_Main prevents.
            foreach(DataGridViewRow setrow in dataGridView_List.Rows) {
                if((bool)setrow.Cells[0].Value) {
                    SettingUploadParam sup = new SettingUploadParam();
                    sup.functionkind = kind;
                    // All three setting kinds use PUT_SETTING_FILE as the transfer name and FW
                    // uses FW_FILE; the local file to send goes in settingfile.
                    switch(kind) {
                        case Constant.FUNCTIONKIND.PUT_SETTING:
                        case Constant.FUNCTIONKIND.PUT_SP_SETTING:
                        case Constant.FUNCTIONKIND.PUT_RESTORE_SETTING:
                            sup.fname = Constant.PUT_SETTING_FILE;
                            break;
                        case Constant.FUNCTIONKIND.FW:
                            sup.fname = Constant.FW_FILE;
                            break;
                    }
                    sup.savefname = "";
                    sup.apno = apno;
                    // Special, restore and firmware runs pass one file for every AP; the bulk
                    // setting run passes an empty string so each row supplies its own full path.
                    if(settingfile!="") {
                        sup.settingfile = settingfile;
                    }
                    else {
                        sup.settingfile = GetSettingFilename(setrow);
                    }
                    sup.ipaddress = setrow.Cells[1].Value.ToString();
                    sup.user = setrow.Cells[7].Value.ToString();
                    sup.pass = setrow.Cells[8].Value.ToString();
                    sup.enable = (bool)setrow.Cells[0].Value;
                    // Queued items run on pool threads in any order; their results reach the grid
                    // only through UploadFinished.
                    ThreadPool.QueueUserWorkItem(Callback, sup);
                }
                apno++;
            }
        }

        /// <summary>
        /// Downloads settings from every checked AP into SaveFilePath, naming each file after the
        /// row's IP when SelSaveFlag is 1 and after the AP name otherwise, with .dat added; e.g. an
        /// AP named AP01 saved by name into folder D gives D\AP01.dat.
        /// </summary>
        private void SettingDownload(int SelSaveFlag,string SaveFilePath) {
            sw.Start();
            ShowDownloadProgress(GetUploadCount());
            NGCount = 0;
            OKCount = 0;
            SettingUploadClass suc = new SettingUploadClass();
            suc.UploadEventHandler += new SettingUploadClass.UploadFinishedEventHandler(UploadFinished);
            WaitCallback Callback = new WaitCallback(suc.Download);
            ThreadPool.SetMaxThreads(ConfigFile.Instance.ThreadNum, 1000);
            int apno = 0;
            foreach(DataGridViewRow setrow in dataGridView_List.Rows) {
                if((bool)setrow.Cells[0].Value) {
                    SettingUploadParam sup = new SettingUploadParam();
                    sup.functionkind = Constant.FUNCTIONKIND.GET_SETTING;
                    sup.fname = Constant.GET_SETTING_FILE;
                    //IPアドレスでファイルを保存した場合
                    if(SelSaveFlag == 1) {
                        sup.savefname = SaveFilePath + "\\" + setrow.Cells[1].Value.ToString() + ".dat";
                    }
                    //AP機種・名前でファイルを保存した場合
                    else {
                        sup.savefname = SaveFilePath + "\\" + setrow.Cells[3].Value.ToString() + ".dat";
                    }
                    sup.apno = apno;
                    sup.settingfile = "";
                    sup.ipaddress = setrow.Cells[1].Value.ToString();
                    sup.user = setrow.Cells[7].Value.ToString();
                    sup.pass = setrow.Cells[8].Value.ToString();
                    sup.enable = (bool)setrow.Cells[0].Value;
                    ThreadPool.QueueUserWorkItem(Callback, sup);
                }
                apno++;
            }
        }

        /// <summary>
        /// Downloads the settings of only the first checked AP into savefilename: the loop queues
        /// one item and breaks, and the progress maximum of 1 matches that. apno still counts the
        /// unchecked rows before it.
        /// </summary>
        private void SettingDownload(string savefilename) {
            sw.Start();
            ShowDownloadProgress(1);
            NGCount = 0;
            OKCount = 0;
            SettingUploadClass suc = new SettingUploadClass();
            suc.UploadEventHandler += new SettingUploadClass.UploadFinishedEventHandler(UploadFinished);
            WaitCallback Callback = new WaitCallback(suc.Download);
            //threadpoolの最大動作数(ポート数が6万もあるのでとりあえず1000までやる)
            ThreadPool.SetMaxThreads(ConfigFile.Instance.ThreadNum, 1000);
            //リスト配下順番に転送用のパラメータを設定
            int apno = 0;
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                if((bool)row.Cells[0].Value) {
                    SettingUploadParam sup = new SettingUploadParam();
                    sup.functionkind = Constant.FUNCTIONKIND.GET_SETTING_ONE;
                    sup.fname = Constant.GET_SETTING_FILE;
                    sup.savefname = savefilename;
                    sup.apno = apno;
                    sup.settingfile = "";
                    sup.ipaddress = row.Cells[1].Value.ToString();
                    sup.user = row.Cells[7].Value.ToString();
                    sup.pass = row.Cells[8].Value.ToString();
                    sup.enable = (bool)row.Cells[0].Value;
                    ThreadPool.QueueUserWorkItem(Callback, sup);
                    break;
                }
                apno++;
            }
        }

        /// <summary>
        /// Disables panel_Main, sizes the progress bar to the checked-row count, and shows the
        /// overlay panel with a label chosen by kind; kinds without a label get empty text.
        /// </summary>
        private void ShowUploadProgress(Constant.FUNCTIONKIND kind) {
            panel_Main.Enabled = false;
            progressBar_Setting.Maximum = GetUploadCount();
            progressBar_Setting.Value = 0;
            label_SettingCount.Text = progressBar_Setting.Value.ToString() + "/" + progressBar_Setting.Maximum.ToString();
            switch(kind) {
                case Constant.FUNCTIONKIND.PUT_SETTING:
                case Constant.FUNCTIONKIND.PUT_SP_SETTING:
                case Constant.FUNCTIONKIND.PUT_RESTORE_SETTING:
                    this.label_SettingState.Text = Properties.Resources.LABEL_FTP_SETTING_UPLOAD_PROGRESS;
                    break;
                case Constant.FUNCTIONKIND.FW:
                    this.label_SettingState.Text = Properties.Resources.LABEL_FTP_FW_UPLOAD_PROGRESS;
                    break;
                default:
                    this.label_SettingState.Text = "";
                    break;
            }
            panel_SettingState.Visible = true;
        }

        /// <summary>
        /// Like ShowUploadProgress but with a maximum given by the caller and the download label.
        /// </summary>
        private void ShowDownloadProgress(int downloadnum) {
            panel_Main.Enabled = false;
            progressBar_Setting.Maximum = downloadnum;
            progressBar_Setting.Value = 0;
            label_SettingCount.Text = progressBar_Setting.Value.ToString() + "/" + progressBar_Setting.Maximum.ToString();
            this.label_SettingState.Text = Properties.Resources.LABEL_FTP_SETTING_DOWNLOAD_PROGRESS;
            panel_SettingState.Visible = true;
        }

        private string GetSettingFilename(DataGridViewRow row) {
            // Returns the row's full setting path, which sits in column 4 in full-name mode and in
            // column 9 otherwise; it is empty when no file is set.
            string setname = "";
            if(isSettingFullName) {
                setname = row.Cells[4].Value.ToString();
            }
            else {
                setname = row.Cells[9].Value.ToString();
            }
            return setname;
        }

        /// <summary>
        /// Runs on the UI thread once per finished AP. The message goes into column 5 of row apno;
        /// it counts as OK only when it equals MSG_OK exactly, and OK rows are unchecked so a rerun
        /// reaches only the APs that failed, while anything else counts as NG and is shown in red.
        /// </summary>
        private void UpdateProgress(UploadEventArgs e) {
            this.dataGridView_List.Rows[e.apno].Cells[5].Value = e.expmessage;
            progressBar_Setting.Value += 1;
            label_SettingCount.Text = progressBar_Setting.Value.ToString() + "/" + progressBar_Setting.Maximum.ToString();
            if(e.expmessage == Properties.Resources.MSG_OK) {
                OKCount++;
                this.dataGridView_List.Rows[e.apno].Cells[0].Value = false;
                this.dataGridView_List.Rows[e.apno].Cells[5].Style.ForeColor = Color.Black;
            }
            else {
                NGCount++;
                this.dataGridView_List.Rows[e.apno].Cells[5].Style.ForeColor = Color.Red;
            }
            // The run ends when the bar reaches its maximum, i.e. when as many results arrived as
            // items were queued; with five checked rows the fifth call stops and resets the
            // stopwatch, re-enables the window and shows the summary.
            if(progressBar_Setting.Value >= progressBar_Setting.Maximum) {
                sw.Stop();
                LogOutput("処理時間:" + sw.ElapsedMilliseconds.ToString() + "[ms]");
                sw.Reset();
                // The stored mode changes only if at least one AP succeeded: a restore run
                // switches to NORMAL and writes SpecialMode 0, a special run switches to SPMODE
                // and writes 1, and other kinds leave it as it is.
                if(OKCount > 0) {
                    string returnstr="";
                    //特別モードボタンの色を変更
                    if(e.functionkind == Constant.FUNCTIONKIND.PUT_RESTORE_SETTING) {
                        //復帰
                        SetSpecialMode(Constant.MODEKIND.NORMAL);
                        returnstr = ConfigFile.Instance.UpdateConfigFile("SpecialMode", "0");
                    }
                    else if(e.functionkind == Constant.FUNCTIONKIND.PUT_SP_SETTING) {
                        //臨時
                        SetSpecialMode(Constant.MODEKIND.SPMODE);
                        returnstr = ConfigFile.Instance.UpdateConfigFile("SpecialMode", "1");
                    }
                    //エラー有ればメッセージ
                    if(returnstr.Length > 0)
                    {
                        MessageBox.Show(returnstr, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The window is re-enabled and the overlay hidden before the summary box, so the
                // final grid is visible behind it.
                panel_Main.Enabled = true;
                panel_SettingState.Visible = false;
                //NGが存在するメッセージ
                if(NGCount != 0) {
                    MessageBox.Show(GetFTPNGMessage(e.functionkind), Properties.Resources.MSG_SENDEND, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else {
                    MessageBox.Show(GetFTPOKMessage(e.functionkind), Properties.Resources.MSG_SENDEND, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            //アプリケーションが保留状態のメッセージを処理したときに発生(再描画を促す)
            Application.DoEvents();
        }

        /// <summary>
        /// Builds the failure summary for kind, filling %%XXX%% with OKCount and %%YYY%% with
        /// NGCount; 8 OK and 2 NG put 8 and 2 in those places. GET_SETTING_ONE uses a fixed text
        /// without counts, and unlisted kinds fall back to the upload text.
        /// </summary>
        private string GetFTPNGMessage(Constant.FUNCTIONKIND kind) {
            string ret = "";
            switch(kind) {
                case Constant.FUNCTIONKIND.PUT_SETTING:
                case Constant.FUNCTIONKIND.PUT_SP_SETTING:
                case Constant.FUNCTIONKIND.PUT_RESTORE_SETTING:
                    ret = Properties.Resources.MSG_FTP_NG.Replace("%%XXX%%", OKCount.ToString());
                    ret = ret.Replace("%%YYY%%", NGCount.ToString());
                    break;
                case Constant.FUNCTIONKIND.GET_SETTING:
                    ret = Properties.Resources.MSG_FTP_GET_NG.Replace("%%XXX%%", OKCount.ToString());
                    ret = ret.Replace("%%YYY%%", NGCount.ToString());
                    break;
                case Constant.FUNCTIONKIND.GET_SETTING_ONE:
                    ret = Properties.Resources.MSG_FTP_GET_NG_ONE;
                    break;
                case Constant.FUNCTIONKIND.FW:
                    ret = Properties.Resources.MSG_FTP_NG.Replace("%%XXX%%", OKCount.ToString());
                    ret = ret.Replace("%%YYY%%", NGCount.ToString());
                    break;
                default:
                    ret = Properties.Resources.MSG_FTP_NG.Replace("%%XXX%%", OKCount.ToString());
                    ret = ret.Replace("%%YYY%%", NGCount.ToString());
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Success text for kind: both download kinds share MSG_FTP_GET_OK, every other kind gets
        /// MSG_FTP_OK.
        /// </summary>
        private string GetFTPOKMessage(Constant.FUNCTIONKIND kind) {
            string ret = "";
            switch(kind) {
                case Constant.FUNCTIONKIND.PUT_SETTING:
                case Constant.FUNCTIONKIND.PUT_SP_SETTING:
                case Constant.FUNCTIONKIND.PUT_RESTORE_SETTING:
                    ret = Properties.Resources.MSG_FTP_OK;
                    break;
                case Constant.FUNCTIONKIND.GET_SETTING:
                    ret = Properties.Resources.MSG_FTP_GET_OK;
                    break;
                case Constant.FUNCTIONKIND.GET_SETTING_ONE:
                    ret = Properties.Resources.MSG_FTP_GET_OK;
                    break;
                case Constant.FUNCTIONKIND.FW:
                    ret = Properties.Resources.MSG_FTP_OK;
                    break;
                default:
                    ret = Properties.Resources.MSG_FTP_OK;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Raised on a pool thread. Invoke runs UpdateProgress on the UI thread and waits until it
        /// returns, so counters and grid change only on that thread, and the worker delivering the
        /// last result stays blocked while the summary box is open.
        /// </summary>
        private void UploadFinished(object sender,UploadEventArgs e) {
            UploadProgressDelegate upd = new UploadProgressDelegate(UpdateProgress);
            Invoke(upd,e);
        }

        /// <summary>
        /// Restores the special and restore file paths and the saved mode from ConfigFile, relabels
        /// the first three data columns from resources and tints the column 4 header. Starting in
        /// special mode shows a warning before the start is logged.
        /// </summary>
        private void Form_Main_Load(object sender, EventArgs e) {
            //initファイル読込
            textBox_SpecialModeFile.Text = ConfigFile.Instance.SpecialFile;
            textBox_SpecialModeRestore.Text = ConfigFile.Instance.RestoreFile;
            this.dataGridView_List.Columns[1].HeaderText = Properties.Resources.FILE_APINFO_HEADER_IPADDR;
            this.dataGridView_List.Columns[2].HeaderText = Properties.Resources.FILE_APINFO_HEADER_MACADDR;
            this.dataGridView_List.Columns[3].HeaderText = Properties.Resources.FILE_APINFO_HEADER_APNAME;
            this.dataGridView_List.Columns[4].HeaderCell.Style.BackColor = Color.LightYellow;
            SetSpecialMode(ConfigFile.Instance.Mode);
            if(ConfigFile.Instance.Mode == Constant.MODEKIND.SPMODE) {
                MessageBox.Show(Properties.Resources.MSG_SPECIALMODE_BOOT, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LogOutput(DateTime.Now.ToString() + " : " + this.Text + " 起動");
        }
        //ボタンイメージ変更
        private void SetSpecialMode(Constant.MODEKIND mode) {
            // Keeps the button image, its Tag and the two radio buttons in step: SPMODE checks
            // radioButton2, and any other value counts as normal and checks radioButton1.
            if(mode == Constant.MODEKIND.SPMODE) {
                button_Special_Mode.BackgroundImage = Properties.Resources.SPMode;
                button_Special_Mode.Tag = Constant.MODEKIND.SPMODE.ToString();
                radioButton2.Checked = true;
                radioButton1.Checked = false;
            }
            else {
                button_Special_Mode.BackgroundImage = Properties.Resources.NomalMode;
                button_Special_Mode.Tag = Constant.MODEKIND.NORMAL.ToString();
                radioButton1.Checked = true;
                radioButton2.Checked = false;
            }
        }

        /// <summary>
        /// Closing is refused without a question while the progress panel is visible, which covers
        /// a whole transfer; with rows loaded the user must confirm, and an empty grid closes at
        /// once.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e) {
            if(panel_SettingState.Visible == true) {
                e.Cancel = true;
                return;
            }
            else {
                if(dataGridView_List.Rows.Count > 0) {
                    if(MessageBox.Show(Properties.Resources.MSG_END_ASK, Properties.Resources.MSG_END, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                        e.Cancel = true;
                    }
                }
            }
        }
        //一括設定ファイル一括選択
        private void button_SetFile_AllSet_Click(object sender, EventArgs e) {
            // Assigns setting files to many rows at once through Form_SetFileSet: SelectFlag 1
            // matches files in a chosen folder to rows, 2 gives one chosen file to every row,
            // checked or not, and other values do nothing. With an empty grid a warning is shown
            // instead.
            if(dataGridView_List.Rows.Count > 0) {
                Form_SetFileSet fsf = new Form_SetFileSet();
                fsf.ShowDialog();
                if(fsf.SelectFlag == 1) {
                    FolderBrowserDialog dr = new FolderBrowserDialog();
                    dr.ShowNewFolderButton = false;
                    dr.SelectedPath = Environment.CurrentDirectory;
                    dr.Description = Properties.Resources.MSG_SETTING_FOLDER_ASK;
                    if(dr.ShowDialog() == DialogResult.OK) {
                        this.Update();
                        Cursor crs = this.Cursor;
                        this.Cursor = Cursors.WaitCursor;
                        textBox_SettingFileName.Clear();
                        DirectoryInfo di = new System.IO.DirectoryInfo(dr.SelectedPath);
                        // For each file, the first row whose IP or AP name matches under
                        // SettingFilenameCheck takes it and the search for that file stops; a
                        // later matching file replaces an earlier one on the same row, and rows
                        // with no match keep what they had.
                        foreach(FileInfo fi in di.GetFiles()) {
                            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                                //ファイル名にip.datもしくは、ip_という文字がはいっているときのみ、設定ファイル名の入力欄に入れる
                                if(SettingFilenameCheck(fi.Name, row.Cells[1].Value.ToString()) ||
                                    SettingFilenameCheck(fi.Name, row.Cells[3].Value.ToString())) {
                                    if(isSettingFullName) {
                                        //フルパス
                                        row.Cells[4].Value = fi.FullName;
                                        row.Cells[9].Value = fi.Name;
                                    }
                                    else {
                                        row.Cells[9].Value = fi.FullName;
                                        row.Cells[4].Value = fi.Name;
                                    }
                                    break;
                                }
                            }
                        }
                        this.Cursor = crs;
                        // Refreshes the text box, which was cleared before the assignment.
                        dataGridView_List_SelectionChanged(this, null);
                    }
                }
                else if(fsf.SelectFlag == 2) {
                    OpenFileDialog of = new OpenFileDialog();
                    of.Multiselect = false;
                    of.Filter = "|*.*";
                    of.DefaultExt = "*.dat";
                    of.CheckFileExists = true;
                    if(of.ShowDialog() == DialogResult.OK) {
                        textBox_SettingFileName.Clear();
                        FileInfo fi = new FileInfo(of.FileName);
                        foreach(DataGridViewRow row in dataGridView_List.Rows) {
                            if(isSettingFullName) {
                                //フルパス
                                row.Cells[4].Value = fi.FullName;
                                row.Cells[9].Value = fi.Name;
                            }
                            else {
                                row.Cells[9].Value = fi.FullName;
                                row.Cells[4].Value = fi.Name;
                            }
                        }
                        dataGridView_List_SelectionChanged(this, null);
                    }
                }
            }
            else {
                MessageBox.Show(Properties.Resources.MSG_SETTING_FILE_READERR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// True when apinfo is found in fname, at its first occurrence, with no letter or digit
        /// just before it, and fname contains apinfo followed by '.' or '_' or ends with apinfo.
        /// For apinfo "AP1", fname "AP1_x.dat" matches at index 0 and contains "AP1_"; for apinfo
        /// "P1" the same name is found at index 1 after the letter 'A' and is rejected. Not found
        /// (index -1) returns false, and an exception is logged and returns false.
        /// </summary>
        private bool SettingFilenameCheck(string fname, string apinfo) {
            bool ret = false;
            try
            {
                int i = fname.IndexOf(apinfo);
                //前に英数字が続くときは別のAPのIPアドレス・名前の一部（例：192.168.1.1 の中の 2.168.1.1）
                if(i == 0 || (i > 0 && !char.IsLetterOrDigit(fname[i - 1])))
                {
                    if(fname.Contains(apinfo + ".") == true ||
                        fname.Contains(apinfo + "_") == true ||
                        fname.Substring(i, fname.Length - i).Equals(apinfo) == true)
                    {
                        ret = true;
                    }
                }
            }
            catch(Exception ex)
            {
                //IPアドレスをフルパスに含むときエラー起きる
                LogOutput(fname + ":" + apinfo + " " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Handler of button_ConfigGet, which is created hidden: after the usual checks it
        /// downloads the first checked AP's settings into one file picked in a save dialog.
        /// </summary>
        private void button_BaseSettingSave_Click(object sender, EventArgs e) {
            if(data_ExistenceCheck(4) == true) {
                //保存ファイル入力用SaveFileDialogクラスのインスタンスを作成
                SaveFileDialog sfd = new SaveFileDialog();
                //[ファイルの種類] ボックスに表示される選択肢を指定する
                sfd.Filter = "|*.*";
                //ダイアログを表示する
                DialogResult result = sfd.ShowDialog();
                if(result == DialogResult.OK) {
                    LogOutput(DateTime.Now.ToString() + "：雛形コンフィグ取得実行");
                    //OKボタンがクリックされたとき
                    string savefname = sfd.FileName;
                    SettingDownload(savefname);
                }
            }
        }

        /// <summary>
        /// Downloads every checked AP's settings into a chosen folder. Form_SetFileSave returns
        /// SelectSVFlag 0 to cancel, 1 to name files by IP and any other value to name them by AP
        /// name; both branches make the same SettingDownload call and differ only in the log line.
        /// </summary>
        private void button_SettingSave_Click(object sender, EventArgs e) {
            DialogResult ret = DialogResult.Yes;
            if(data_ExistenceCheck(5) == true) {
                FolderBrowserDialog dr = new FolderBrowserDialog();
                dr.ShowNewFolderButton = true;
                dr.SelectedPath = Environment.CurrentDirectory;
                dr.Description = Properties.Resources.MSG_SETTING_FOLDER_ASK;
                if(dr.ShowDialog() == DialogResult.OK) {
                    //次に保存ダイアログ
                    Form_SetFileSave fsf = new Form_SetFileSave();
                    fsf.ShowDialog();
                    if(fsf.SelectSVFlag != 0) {
                        ret = MessageBox.Show(Properties.Resources.MSG_SAVE_SETTING_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if(ret == DialogResult.Yes) {
                            //IPアドレスで保存
                            if(fsf.SelectSVFlag == 1) {
                                LogOutput(DateTime.Now.ToString() + "：IPアドレスファイル名保存実行");
                                SettingDownload(fsf.SelectSVFlag,dr.SelectedPath);
                            }
                            else {
                                LogOutput(DateTime.Now.ToString() + "：AP機種・名前ファイル名保存実行");
                                SettingDownload(fsf.SelectSVFlag,dr.SelectedPath);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only records the chosen firmware path; button_FWsend_Click checks it before sending.
        /// </summary>
        private void button_FWSelect_Click(object sender, EventArgs e) {
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "|*.*";
            of.DefaultExt = "*.*";
            of.Multiselect = false;
            if(of.ShowDialog() == DialogResult.OK) {
                textBox_FWfile.Text = of.FileName;
            }
        }

        /// <summary>
        /// Sends the firmware file to every checked AP with kind FW after the same length,
        /// existence and confirmation checks as special mode; this kind leaves the stored mode
        /// unchanged.
        /// </summary>
        private void button_FWsend_Click(object sender, EventArgs e) {
            DialogResult ret = DialogResult.Yes;
            if(data_ExistenceCheck(3) == true) {
                if(textBox_FWfile.Text.Length <= 3) {
                    MessageBox.Show(Properties.Resources.MSG_FW_ERROR, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if(!File.Exists(textBox_FWfile.Text)) {
                    MessageBox.Show(Properties.Resources.MSG_FW_ERROR2, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ret = MessageBox.Show(Properties.Resources.MSG_FW_ASK, Properties.Resources.MSG_ASKED, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(ret == DialogResult.Yes) {
                    LogOutput(DateTime.Now.ToString() + "：FW一括設定実行");
                    SettingUpload(textBox_FWfile.Text, Constant.FUNCTIONKIND.FW);
                }
            }
        }

        /// <summary>
        /// Logs the exit, then closes the listener, the synchronized wrapper and the stream in that
        /// order; any exception while closing is ignored.
        /// </summary>
        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e) {
            LogOutput(DateTime.Now.ToString() + " : APSettingTool終了");
            try {
                twtl.Close();
                log_tw.Close();
                log_sw.Close();
                twtl.Dispose();
                log_tw.Dispose();
                log_sw.Dispose();
                twtl = null;
                log_tw = null;
                log_sw = null;
            }
            catch {
            }
        }

        /// <summary>
        /// Empties the result column of every row; check boxes and counters are left as they are.
        /// </summary>
        private void ResultToggle_Click(object sender, EventArgs e) {
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                row.Cells[5].Value = "";
            }
        }

        /// <summary>
        /// Flips isSettingFullName and swaps columns 4 and 9 in every row, so the visible column
        /// alternates between full path and bare name while the other column keeps the remaining
        /// form; column 4 must be non-null in every row.
        /// </summary>
        private void SettingFileToggle_Click(object sender, EventArgs e) {
            isSettingFullName = !isSettingFullName;
            foreach(DataGridViewRow row in dataGridView_List.Rows) {
                string fname = row.Cells[4].Value.ToString();
                row.Cells[4].Value = row.Cells[9].Value;
                row.Cells[9].Value = fname;
            }
        }

        /// <summary>
        /// Writes a line to every registered Trace listener, including the log file listener added
        /// in the constructor, and swallows any failure so logging never throws into the caller.
        /// </summary>
        private void LogOutput(string logstr) {
            try
            {
                Trace.WriteLine(logstr);
            }
            catch
            {
            }
        }
    }
}
