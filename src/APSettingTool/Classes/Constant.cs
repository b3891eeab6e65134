namespace APSettingTool
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    internal static class Constant
    {
        /// <summary>
        /// 機能種別
        /// </summary>
        public enum FUNCTIONKIND
        {
            PUT_SETTING,            //一括設定
            PUT_SP_SETTING,         //臨時モード（一括変更）
            PUT_RESTORE_SETTING,    //臨時モード復帰
            GET_SETTING,            //設定ファイル保存
            GET_SETTING_ONE,        //雛形コンフィグ取得
            FW                      //FW一括設定
        }

        /// <summary>
        /// モード種別
        /// </summary>
        public enum MODEKIND
        {
            NORMAL,     //通常モード
            SPMODE      //臨時モード
        }

        public const string PUT_SETTING_FILE = "setting.conf";  //AP側の設定ファイル名
        public const string FW_FILE = "firmware.bin";           //AP側のFWファイル名
        public const string GET_SETTING_FILE = "current.conf";  //AP側の現在設定ファイル名
    }
}
