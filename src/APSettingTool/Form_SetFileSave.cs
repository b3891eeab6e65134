/*
 * Modal dialog whose DialogResult selects the naming scheme for saving setting files.
 */
using System.Windows.Forms;

namespace APSettingTool {
    /// <summary>
    /// 設定ファイル保存のファイル名の付け方を選ぶダイアログ
    /// </summary>
    public partial class Form_SetFileSave : Form {

        /// <summary>
        /// 1:IPアドレスのファイル名で保存　2:AP機種・名前のファイル名で保存　0:キャンセル
        /// </summary>
        public int SelectSVFlag {
            get {
                // Read after ShowDialog returns; any other result, such as Cancel, becomes 0.
                return DialogResult == DialogResult.Yes ? 1 : DialogResult == DialogResult.No ? 2 : 0;
            }
        }

        public Form_SetFileSave() {
            InitializeComponent();
        }
    }
}
