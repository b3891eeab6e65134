using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
        /// 表示されたダイアログの本文（メッセージボックス）またはタイトル
        /// </summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>
        /// ダイアログへの答え（空なら Yes）
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>
        /// body を STA スレッドで実行する。その間に開いたモーダルダイアログには Answers で答える
        /// </summary>
        public static void Run(Action body)
        {
            Shown.Clear();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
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
                    error = ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Answers.Clear();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
            }
        }

        /// <summary>
        /// 条件が満たされるまでメッセージを処理する（最大 30 秒）
        /// </summary>
        public static void WaitUntil(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// 非公開メソッドを呼ぶ
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// 非公開フィールド（コントロール）を取り出す
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
