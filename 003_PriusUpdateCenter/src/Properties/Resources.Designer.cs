namespace PriusUpdateCenter.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集してから、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PriusUpdateCenter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap closeimage {
            get {
                object obj = ResourceManager.GetObject("closeimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strArg_Admin {
            get {
                return ResourceManager.GetString("d_strArg_Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strArg_Get_ModelName {
            get {
                return ResourceManager.GetString("d_strArg_Get_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strArg_InfoNum {
            get {
                return ResourceManager.GetString("d_strArg_InfoNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_AutoConnect {
            get {
                return ResourceManager.GetString("d_strDelimiter_AutoConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_GetInfoServerURL {
            get {
                return ResourceManager.GetString("d_strDelimiter_GetInfoServerURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_InfoNum_Sum {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoNum_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_InfoNum_Text {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoNum_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_InfoServerState {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoServerState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_InfoServerURL {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoServerURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_IntervalConnect {
            get {
                return ResourceManager.GetString("d_strDelimiter_IntervalConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_IntervalTime {
            get {
                return ResourceManager.GetString("d_strDelimiter_IntervalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strDelimiter_ModelInfo_Text {
            get {
                return ResourceManager.GetString("d_strDelimiter_ModelInfo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingInfoNum {
            get {
                return ResourceManager.GetString("d_strMessage_GettingInfoNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingInfoNum_Error {
            get {
                return ResourceManager.GetString("d_strMessage_GettingInfoNum_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingInfoNum_None {
            get {
                return ResourceManager.GetString("d_strMessage_GettingInfoNum_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingModelName {
            get {
                return ResourceManager.GetString("d_strMessage_GettingModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingMoelName_Error {
            get {
                return ResourceManager.GetString("d_strMessage_GettingMoelName_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_GettingVersion_Error {
            get {
                return ResourceManager.GetString("d_strMessage_GettingVersion_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_InternetConnect {
            get {
                return ResourceManager.GetString("d_strMessage_InternetConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_InternetConnect_Error {
            get {
                return ResourceManager.GetString("d_strMessage_InternetConnect_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_InternetConnect_Error_ModelName {
            get {
                return ResourceManager.GetString("d_strMessage_InternetConnect_Error_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_ModelName {
            get {
                return ResourceManager.GetString("d_strMessage_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_NavistationRecording {
            get {
                return ResourceManager.GetString("d_strMessage_NavistationRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_PriusUpdateRunning {
            get {
                return ResourceManager.GetString("d_strMessage_PriusUpdateRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strMessage_ShowPriusUpdate {
            get {
                return ResourceManager.GetString("d_strMessage_ShowPriusUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strNotifyIcon_Title {
            get {
                return ResourceManager.GetString("d_strNotifyIcon_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_AutoConnectSetting {
            get {
                return ResourceManager.GetString("d_strPath_AutoConnectSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_InfoNum {
            get {
                return ResourceManager.GetString("d_strPath_InfoNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_IntervalConnectSetting {
            get {
                return ResourceManager.GetString("d_strPath_IntervalConnectSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_ModelInfo {
            get {
                return ResourceManager.GetString("d_strPath_ModelInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_prius_wfdtsExe {
            get {
                return ResourceManager.GetString("d_strPath_prius_wfdtsExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_PriusUpdateCenterExe {
            get {
                return ResourceManager.GetString("d_strPath_PriusUpdateCenterExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_PriusUpdateExe {
            get {
                return ResourceManager.GetString("d_strPath_PriusUpdateExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string d_strPath_SettingExe {
            get {
                return ResourceManager.GetString("d_strPath_SettingExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PriusUpdate {
            get {
                object obj = ResourceManager.GetObject("PriusUpdate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PriusUpdate_Info {
            get {
                object obj = ResourceManager.GetObject("PriusUpdate_Info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
