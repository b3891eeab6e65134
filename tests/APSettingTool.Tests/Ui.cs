/*
 * Runs a Windows Forms main form on its own STA thread during tests and answers every modal dialog
 * it opens, so tests never wait on user input. Run starts that thread with a 50 ms timer whose
 * ticks call AnswerDialogs. Message boxes are recorded in Shown and closed with the next queued
 * answer, while file dialogs are driven through their private fields using paths queued in Files.
 * WithForm wraps Run with a fresh temp working folder and a shown Form_Main, and the other helpers
 * click buttons, read grid cells, write CSV files and reach non-public members by reflection. The
 * static queues and lists are shared by every test, which is why parallel test execution is turned
 * off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace APSettingTool.Tests
{
    /// <summary>
    /// フォームを STA スレッドで動かし、開いたダイアログに答えるテスト用の手助け
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Csv writes files in this encoding.
        /// </summary>
        public static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 表示されたメッセージボックスの本文
        /// </summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>
        /// ダイアログへの答え（空なら Yes）
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>
        /// ファイルダイアログで選ぶパス（空ならキャンセル）
        /// </summary>
        public static readonly Queue<string> Files = new Queue<string>();

        /// <summary>
        /// body を STA スレッドで実行する。その間に開いたモーダルダイアログには Answers で答える
        /// </summary>
        public static void Run(Action body)
        {
            // Shown is cleared before the body runs, but Answers and Files are cleared only after
            // it, so answers queued before calling Run still apply.
            Shown.Clear();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // The timer belongs to the STA thread, so it ticks only while that thread pumps
                // messages, such as inside a modal dialog's loop or WaitUntil.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    // An exception on this thread would not reach the test thread, so it is kept
                    // here and rethrown after Join.
                    error = ex;
                }
                // The catch absorbs every exception from the body, so the timer is always
                // disposed.
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Unused answers and paths are dropped so they cannot answer dialogs in the next test.
            Answers.Clear();
            Files.Clear();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        //ファイルを選んで閉じるところのファイルダイアログ
        private static Form opening;

        /// <summary>
        /// Setting DialogResult closes a form, so the open forms are copied to an array before the
        /// loop.
        /// </summary>
        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            {
                // A form whose private owner field holds a FileDialog is handled as a file dialog,
                // and any other modal form is handled as a message box.
                FileDialog dialog = Get<object>(form, "owner") as FileDialog;
                if (dialog != null)
                {
                    AnswerFileDialog(form, dialog);
                    continue;
                }
                string text = Get<string>(form, "msgbox_text");
                if (text != null)
                {
                    Shown.Add(text);
                }
                // Dialogs take queued answers first and then Yes; with No queued, the first dialog
                // gets No and the second gets Yes.
                form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
            }
        }

        //Mono のファイルダイアログは、選ぶファイルのフォルダを開いて読み終えてから、
        //ファイル名欄に入れて開く／保存ボタンの処理を呼ぶ（選ぶファイルが無ければキャンセル）
        private static void AnswerFileDialog(Form form, FileDialog dialog)
        {
            object view = Get<object>(dialog, "mwfFileView");
            // Returning here leaves the form open until a later tick, once the folder has been
            // read and this form is not already being opened.
            if (form == opening || Get<Thread>(Get<object>(view, "vfs"), "worker")?.IsAlive == true)
            {
                return;
            }
            if (Files.Count == 0)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            // Peek keeps the path queued until the dialog shows its folder; after ChangeDirectory,
            // later ticks wait for the worker and then reach the dequeue below.
            string folder = Path.GetDirectoryName(Files.Peek());
            if (Get<string>(view, "currentRealFolder") != folder)
            {
                Call(view, "ChangeDirectory", null, folder);
                return;
            }
            Get<ComboBox>(dialog, "fileNameComboBox").Text = Files.Dequeue();
            // Remembering the form stops later ticks from answering it again while the open or
            // save runs.
            opening = form;
            // Posting the call lets it run from the dialog's message loop after this tick handler
            // has returned.
            form.BeginInvoke(new Action(() => Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty)));
        }

        /// <summary>
        /// テスト用の新しいフォルダ
        /// </summary>
        public static string NewFolder(string name)
        {
            // The GUID makes every folder distinct; an empty name gives a folder named only by the
            // GUID.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "APSettingTool.Tests", name + Guid.NewGuid())).FullName;
        }

        /// <summary>
        /// 新しい作業フォルダで Form_Main を開いて body を実行し、閉じる。作業フォルダを返す
        /// </summary>
        public static string WithForm(Action<Form_Main, string> body)
        {
            string folder = NewFolder("");
            string current = Environment.CurrentDirectory;
            // Relative paths used while the form runs resolve inside the new folder, which is also
            // what the method returns.
            Environment.CurrentDirectory = folder;
            try
            {
                Run(() =>
                {
                    Form_Main form = new Form_Main();
                    try
                    {
                        form.Show();
                        body(form, folder);
                    }
                    finally
                    {
                        // Clearing here means any dialog shown while the form closes is answered
                        // Yes, not with a leftover answer.
                        Answers.Clear();
                        form.Close();
                        // Removing the listener named log keeps it from carrying over into the
                        // next test.
                        Trace.Listeners.Remove("log");
                    }
                });
            }
            finally
            {
                // The old directory comes back even if Run throws.
                Environment.CurrentDirectory = current;
            }
            return folder;
        }

        /// <summary>
        /// ボタンを押す
        /// </summary>
        public static void Click(Form_Main form, string button)
        {
            // Get returns null for an unknown field, so a wrong button name throws
            // NullReferenceException.
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// AP 一覧のグリッド
        /// </summary>
        public static DataGridView Grid(Form_Main form)
        {
            return Get<DataGridView>(form, "dataGridView_List");
        }

        public static object Cell(Form_Main form, int row, int column)
        {
            return Grid(form).Rows[row].Cells[column].Value;
        }

        /// <summary>
        /// CSV読込ボタンで path を読み込む
        /// </summary>
        public static void ReadCsv(Form_Main form, string path)
        {
            // The path must be queued before the click so the file dialog the button opens can
            // pick it.
            Files.Enqueue(path);
            Click(form, "button_CSVRead");
        }

        /// <summary>
        /// Shift_JIS の CSV を作る
        /// </summary>
        public static string Csv(string folder, string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines, ShiftJis);
            return path;
        }

        /// <summary>
        /// 作業フォルダのログファイル（名前は log\yyyyMMddHHmm.log）の内容
        /// </summary>
        public static string Log(string folder)
        {
            // Single fails unless exactly one file matches the pattern at the top of the folder.
            return File.ReadAllText(Directory.GetFiles(folder, "log*.log").Single());
        }

        /// <summary>
        /// 条件が満たされるまでメッセージを処理する（最大 30 秒）
        /// </summary>
        public static void WaitUntil(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < limit)
            {
                // This pumps the calling thread's messages, so timer ticks and posted calls run
                // while it waits; it is meant to be called from inside a body.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checking again turns a 30 second timeout into a failed assertion.
            Assert.True(done());
        }

        /// <summary>
        /// 非公開メソッドを呼ぶ
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            // Takes the first method in the type chain with a matching name and parameter count;
            // argument types are not compared.
            MethodInfo method = Hierarchy(target).SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwrapping lets tests see the exception the invoked method itself threw.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// 非公開フィールド（コントロール）を取り出す
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            // Searching each type in the chain finds private fields declared on base classes,
            // which a lookup on the runtime type alone misses.
            FieldInfo field = Hierarchy(target).Select(t => t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)).FirstOrDefault(f => f != null);
            return field != null ? (T)field.GetValue(target) : default(T);
        }

        //型とその基底の型
        private static IEnumerable<Type> Hierarchy(object target)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                yield return type;
            }
        }
    }
}
