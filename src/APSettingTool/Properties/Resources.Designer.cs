namespace APSettingTool.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // (これは ResGen または Visual Studio のようなツールを使用して .resx ファイルから生成されました)。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("APSettingTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてのリソース参照に対して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   これは、厳密に型指定されたこのリソース クラスを使用して、すべてのリソース参照を検索します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   CONFIG_FILENAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CONFIG_FILENAME {
            get {
                return ResourceManager.GetString("CONFIG_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APNAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_APNAME {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_APNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPADDR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_IPADDR {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_IPADDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MACADDR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_MACADDR {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_MACADDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PASS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_PASS {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_PASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SETTINGFILE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_SETTINGFILE {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_SETTINGFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USERNM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_APINFO_HEADER_USERNM {
            get {
                return ResourceManager.GetString("FILE_APINFO_HEADER_USERNM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LABEL_FTP_FW_UPLOAD_PROGRESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LABEL_FTP_FW_UPLOAD_PROGRESS {
            get {
                return ResourceManager.GetString("LABEL_FTP_FW_UPLOAD_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新ファイル読込処理中　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LABEL_FTP_SETTING_DOWNLOAD_PROGRESS {
            get {
                return ResourceManager.GetString("LABEL_FTP_SETTING_DOWNLOAD_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （共通）設定配信用ファイルFTP送信処理中 　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LABEL_FTP_SETTING_UPLOAD_PROGRESS {
            get {
                return ResourceManager.GetString("LABEL_FTP_SETTING_UPLOAD_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括で基本設定を取得します。
        ///よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ALLSET_ASK {
            get {
                return ResourceManager.GetString("MSG_ALLSET_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括で基本設定を取得します。
        ///※同一アドレス環境の場合取得が正しくできません。
        ///よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ALLSET_ASKNOFILE {
            get {
                return ResourceManager.GetString("MSG_ALLSET_ASKNOFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本設定参照ファイルを読込自エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ALLSET_READERR {
            get {
                return ResourceManager.GetString("MSG_ALLSET_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括で基本設定を取得対象AP情報がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ALLSET_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_ALLSET_SELECTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理を中断しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ASKED {
            get {
                return ResourceManager.GetString("MSG_ASKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AP情報ファイルには[上書き不可]のため、
        ///　読込を中止しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CSVREAD_10000OVER {
            get {
                return ResourceManager.GetString("MSG_CSVREAD_10000OVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルから取り込むAP数が0件のため、取込作業を中止しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CSVREAD_APCOUNT {
            get {
                return ResourceManager.GetString("MSG_CSVREAD_APCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AP情報ファイルを読込む場合、
        ///メイン画面で既に表示されているAP情報は
        ///すべて消えますがよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CSVREAD_ASK {
            get {
                return ResourceManager.GetString("MSG_CSVREAD_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力中止しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CSVSAVE_ERROR {
            get {
                return ResourceManager.GetString("MSG_CSVSAVE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AP一覧読込および基本設定取得を終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_END {
            get {
                return ResourceManager.GetString("MSG_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メイン画面に表示しているAP情報は消えますが
        ///よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_END_ASK {
            get {
                return ResourceManager.GetString("MSG_END_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AP一覧読込および基本設定取得を終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_END_SEND {
            get {
                return ResourceManager.GetString("MSG_END_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーが発生しました。
        ///システム管理者に問い合わせてください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_FTP_CMD_ERROR {
            get {
                return ResourceManager.GetString("MSG_FTP_CMD_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTPファイル送信元ファイルが存在しません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_FILE_ERROR {
            get {
                return ResourceManager.GetString("MSG_FTP_FILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本設定取得NGのAPがあります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_GET_NG {
            get {
                return ResourceManager.GetString("MSG_FTP_GET_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本設定取得NGのAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_GET_NG_ONE {
            get {
                return ResourceManager.GetString("MSG_FTP_GET_NG_ONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本設定取得できました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_GET_OK {
            get {
                return ResourceManager.GetString("MSG_FTP_GET_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信NG のAPがあります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_NG {
            get {
                return ResourceManager.GetString("MSG_FTP_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信できました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FTP_OK {
            get {
                return ResourceManager.GetString("MSG_FTP_OK", resourceCulture);
            }
        }
        
        internal static string MSG_FTP_SOCKET_ERROR {
            get {
                return ResourceManager.GetString("MSG_FTP_SOCKET_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新を行います。
        ///デバイスの切り離しや再起動は行わないでください。
        ///よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FW_ASK {
            get {
                return ResourceManager.GetString("MSG_FW_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新処理できないAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FW_ERROR {
            get {
                return ResourceManager.GetString("MSG_FW_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新処理NGのAPがあります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FW_ERROR2 {
            get {
                return ResourceManager.GetString("MSG_FW_ERROR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新設定参照ファイルを読込003エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FW_READERR {
            get {
                return ResourceManager.GetString("MSG_FW_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW更新対象AP情報がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FW_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_FW_SELECTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未設定項目または入力エラーがあるため、
        ///メンテナンスプロファイル配信を継続できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_NG {
            get {
                return ResourceManager.GetString("MSG_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全てのAP情報を読込み完了しました。
        ///※メンテナンスプロファイル配信は
        ///　一括変更や受送信のメンテナンスプロファイル
        ///　一行を変更するまで実行できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_OK {
            get {
                return ResourceManager.GetString("MSG_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AP情報を表示するには、メイン画面で既に表示されている
        ///AP情報は消えますがよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_OVER {
            get {
                return ResourceManager.GetString("MSG_OVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本設定情報の取得失敗のため、保存を中断しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SAVE_BASESETTING_READERR {
            get {
                return ResourceManager.GetString("MSG_SAVE_BASESETTING_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存する基本設定情報がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SAVE_BASESETTING_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_SAVE_BASESETTING_SELECTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   @＠＠
        ///＠
        ///＠次のファイルを上書保存しますか？
        ///＠
        ///＠＠ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SAVE_SETTING_ASK {
            get {
                return ResourceManager.GetString("MSG_SAVE_SETTING_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定参照ファイルを読込030エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SAVE_SETTING_READERR {
            get {
                return ResourceManager.GetString("MSG_SAVE_SETTING_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力対象コマンドがありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SAVE_SETTING_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_SAVE_SETTING_SELECTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定情報配信処理を終了しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SENDEND {
            get {
                return ResourceManager.GetString("MSG_SENDEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定情報配信処理中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETTING {
            get {
                return ResourceManager.GetString("MSG_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   @＠＠
        ///＠
        ///＠設定ファイルを読み込みますか？
        ///＠＠ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETTING_FILE_ASK {
            get {
                return ResourceManager.GetString("MSG_SETTING_FILE_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル読込処理ができませんでした、 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETTING_FILE_READERR {
            get {
                return ResourceManager.GetString("MSG_SETTING_FILE_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定出力先のフォルダかファイルパス名の指定がないため、処理を中断しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETTING_FOLDER_ASK {
            get {
                return ResourceManager.GetString("MSG_SETTING_FOLDER_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理が終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIAL_ASK {
            get {
                return ResourceManager.GetString("MSG_SPECIAL_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード開始処理できないAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIAL_ERROR {
            get {
                return ResourceManager.GetString("MSG_SPECIAL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード開始処理NGのAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIAL_ERROR2 {
            get {
                return ResourceManager.GetString("MSG_SPECIAL_ERROR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード開始参照ファイルを読込005エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIAL_READERR {
            get {
                return ResourceManager.GetString("MSG_SPECIAL_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード開始対象AP情報がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIAL_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_SPECIAL_SELECTERR", resourceCulture);
            }
        }
        
        internal static string MSG_SPECIALMODE_BOOT {
            get {
                return ResourceManager.GetString("MSG_SPECIALMODE_BOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード復帰処理が終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIALRESTORE_ASK {
            get {
                return ResourceManager.GetString("MSG_SPECIALRESTORE_ASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード復帰処理できないAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIALRESTORE_ERROR {
            get {
                return ResourceManager.GetString("MSG_SPECIALRESTORE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード復帰処理NGのAPがありました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIALRESTORE_ERROR2 {
            get {
                return ResourceManager.GetString("MSG_SPECIALRESTORE_ERROR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード復帰参照ファイルを読込006エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIALRESTORE_READERR {
            get {
                return ResourceManager.GetString("MSG_SPECIALRESTORE_READERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペシャルモード復帰対象AP情報がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SPECIALRESTORE_SELECTERR {
            get {
                return ResourceManager.GetString("MSG_SPECIALRESTORE_SELECTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NomalMode {
            get {
                object obj = ResourceManager.GetObject("NomalMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SPMode {
            get {
                object obj = ResourceManager.GetObject("SPMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
