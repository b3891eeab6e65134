/*
 * Modal dialog whose DialogResult selects how setting files are assigned to rows in bulk.
 */
using System.Windows.Forms;

namespace APSettingTool {
    /// <summary>
    /// 設定ファイル一括選択の方法を選ぶダイアログ
    /// </summary>
    public partial class Form_SetFileSet : Form {

        /// <summary>
        /// 1:フォルダを選択（IPアドレスかAP名で各行に割り当て）　2:全行に同じファイルを選択　0:キャンセル
        /// </summary>
        public int SelectFlag {
            get {
                // Only Yes and No map to choices; every other DialogResult, Cancel included,
                // yields 0.
                return DialogResult == DialogResult.Yes ? 1 : DialogResult == DialogResult.No ? 2 : 0;
            }
        }

        public Form_SetFileSet() {
            InitializeComponent();
        }
    }
}
