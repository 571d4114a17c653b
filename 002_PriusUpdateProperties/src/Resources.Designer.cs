namespace PriusUpdate.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PriusUpdate.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string d_strArg_Admin {
            get {
                return ResourceManager.GetString("d_strArg_Admin", resourceCulture);
            }
        }
        
        internal static string d_strArg_InfoNum {
            get {
                return ResourceManager.GetString("d_strArg_InfoNum", resourceCulture);
            }
        }
        
        internal static string d_strArg_ModelName {
            get {
                return ResourceManager.GetString("d_strArg_ModelName", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_Click {
            get {
                return ResourceManager.GetString("d_strBalloon_Click", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_Important {
            get {
                return ResourceManager.GetString("d_strBalloon_Important", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_ModelName {
            get {
                return ResourceManager.GetString("d_strBalloon_ModelName", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_ModelName_Add {
            get {
                return ResourceManager.GetString("d_strBalloon_ModelName_Add", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_ModelName_None {
            get {
                return ResourceManager.GetString("d_strBalloon_ModelName_None", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_NewInfo {
            get {
                return ResourceManager.GetString("d_strBalloon_NewInfo", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_NoInfo {
            get {
                return ResourceManager.GetString("d_strBalloon_NoInfo", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_Read {
            get {
                return ResourceManager.GetString("d_strBalloon_Read", resourceCulture);
            }
        }
        
        internal static string d_strBalloon_Update {
            get {
                return ResourceManager.GetString("d_strBalloon_Update", resourceCulture);
            }
        }
        
        internal static string d_strButton_Download_Start {
            get {
                return ResourceManager.GetString("d_strButton_Download_Start", resourceCulture);
            }
        }
        
        internal static string d_strButton_Download_Stop {
            get {
                return ResourceManager.GetString("d_strButton_Download_Stop", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_GetInfoServerURL {
            get {
                return ResourceManager.GetString("d_strDelimiter_GetInfoServerURL", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID_Prius_wfdtsVersion {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID_Prius_wfdtsVersion", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID_PriusUpdateCenterVersion {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID_PriusUpdateCenterVersion", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID_PriusUpdateSettingVersion {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID_PriusUpdateSettingVersion", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID_PriusUpdateVersion {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID_PriusUpdateVersion", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID0_No {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID0_No", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID1_Date {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID1_Date", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID10_RegKey {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID10_RegKey", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID11_RegEntry {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID11_RegEntry", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID12_VerPath {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID12_VerPath", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID13_Download_path {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID13_Download_path", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID14_ModelOK {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID14_ModelOK", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID15_Visible {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID15_Visible", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID16_Finish_Read {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID16_Finish_Read", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID17_Finish_Download {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID17_Finish_Download", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID18_Finish_Update {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID18_Finish_Update", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID19_Version_Lower_Limit {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID19_Version_Lower_Limit", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID2_Title {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID2_Title", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID20_Version_Upper_Limit {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID20_Version_Upper_Limit", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID21_Category {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID21_Category", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID3_Model {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID3_Model", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID4_Manual {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID4_Manual", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID5_Download {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID5_Download", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID6_Link {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID6_Link", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID7_Size {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID7_Size", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID8_Ver {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID8_Ver", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ID9_VerCheck {
            get {
                return ResourceManager.GetString("d_strDelimiter_ID9_VerCheck", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_Info_download {
            get {
                return ResourceManager.GetString("d_strDelimiter_Info_download", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_Info_high {
            get {
                return ResourceManager.GetString("d_strDelimiter_Info_high", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_Info_normal {
            get {
                return ResourceManager.GetString("d_strDelimiter_Info_normal", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_Info_PriusUpdate {
            get {
                return ResourceManager.GetString("d_strDelimiter_Info_PriusUpdate", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_InfoNum_Sum {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoNum_Sum", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_InfoNum_Text {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoNum_Text", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_InfoServerState {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoServerState", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_InfoServerURL {
            get {
                return ResourceManager.GetString("d_strDelimiter_InfoServerURL", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ModelInfo_Text {
            get {
                return ResourceManager.GetString("d_strDelimiter_ModelInfo_Text", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyEnable {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyEnable", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyIEEnable {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyIEEnable", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyPass {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyPass", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyPort {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyPort", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyServer {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyServer", resourceCulture);
            }
        }
        
        internal static string d_strDelimiter_ProxyUser {
            get {
                return ResourceManager.GetString("d_strDelimiter_ProxyUser", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_Downloading {
            get {
                return ResourceManager.GetString("d_strInfomation_Downloading", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_DownloadSuccess {
            get {
                return ResourceManager.GetString("d_strInfomation_DownloadSuccess", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_IDList {
            get {
                return ResourceManager.GetString("d_strInfomation_IDList", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_IDListData {
            get {
                return ResourceManager.GetString("d_strInfomation_IDListData", resourceCulture);
            }
        }

        internal static string d_strInfomation_IDListPath {
            get {
                return ResourceManager.GetString("d_strInfomation_IDListPath", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_ModelName {
            get {
                return ResourceManager.GetString("d_strInfomation_ModelName", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_nodownloadurl {
            get {
                return ResourceManager.GetString("d_strInfomation_nodownloadurl", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_none {
            get {
                return ResourceManager.GetString("d_strInfomation_none", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_notitle {
            get {
                return ResourceManager.GetString("d_strInfomation_notitle", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_nourl {
            get {
                return ResourceManager.GetString("d_strInfomation_nourl", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_Read_01 {
            get {
                return ResourceManager.GetString("d_strInfomation_Read_01", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_Read_02 {
            get {
                return ResourceManager.GetString("d_strInfomation_Read_02", resourceCulture);
            }
        }
        
        internal static string d_strInfomation_Updating {
            get {
                return ResourceManager.GetString("d_strInfomation_Updating", resourceCulture);
            }
        }
        
        internal static string d_strInfoTitle_PriusUpdate_Update {
            get {
                return ResourceManager.GetString("d_strInfoTitle_PriusUpdate_Update", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Download_Stop {
            get {
                return ResourceManager.GetString("d_strItem_Status_Download_Stop", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Downloaded {
            get {
                return ResourceManager.GetString("d_strItem_Status_Downloaded", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Downloaded_error {
            get {
                return ResourceManager.GetString("d_strItem_Status_Downloaded_error", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Downloading {
            get {
                return ResourceManager.GetString("d_strItem_Status_Downloading", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_InfoDelete {
            get {
                return ResourceManager.GetString("d_strItem_Status_InfoDelete", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_New {
            get {
                return ResourceManager.GetString("d_strItem_Status_New", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Read {
            get {
                return ResourceManager.GetString("d_strItem_Status_Read", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Updated {
            get {
                return ResourceManager.GetString("d_strItem_Status_Updated", resourceCulture);
            }
        }
        
        internal static string d_strItem_Status_Updating {
            get {
                return ResourceManager.GetString("d_strItem_Status_Updating", resourceCulture);
            }
        }
        
        internal static string d_strMessage_NewPriusUpdate {
            get {
                return ResourceManager.GetString("d_strMessage_NewPriusUpdate", resourceCulture);
            }
        }
        
        internal static string d_strMessage_NewPriusUpdate_NotExec {
            get {
                return ResourceManager.GetString("d_strMessage_NewPriusUpdate_NotExec", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Download {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Download", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Download_Error_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Download_Error_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Download_Error_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Download_Error_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Download_Error_03 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Download_Error_03", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Download_Error_04 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Download_Error_04", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Downloaded {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Downloaded", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_DownloadedIn {
            get {
                return ResourceManager.GetString("d_strMessage_Text_DownloadedIn", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_DownloadingNow_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_DownloadingNow_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_DownloadRestart {
            get {
                return ResourceManager.GetString("d_strMessage_Text_DownloadRestart", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_InfoDelete_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_InfoDelete_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_InfoDelete_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_InfoDelete_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_InfoDelete_03 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_InfoDelete_03", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_InfoDelete_Error_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_InfoDelete_Error_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_InfoDelete_Error_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_InfoDelete_Error_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Manual_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Manual_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Manual_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Manual_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Manual_Error_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Manual_Error_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Manual_Error_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Manual_Error_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_NavistationRecording {
            get {
                return ResourceManager.GetString("d_strMessage_Text_NavistationRecording", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_Error_01 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_Error_01", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_Error_02 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_Error_02", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_Error_03 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_Error_03", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_Error_04 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_Error_04", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_Multi {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_Multi", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Update_NavistationRecording1 {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Update_NavistationRecording1", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Text_Updated {
            get {
                return ResourceManager.GetString("d_strMessage_Text_Updated", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Title {
            get {
                return ResourceManager.GetString("d_strMessage_Title", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Title_Download {
            get {
                return ResourceManager.GetString("d_strMessage_Title_Download", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Title_InfoDelete {
            get {
                return ResourceManager.GetString("d_strMessage_Title_InfoDelete", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Title_Manual {
            get {
                return ResourceManager.GetString("d_strMessage_Title_Manual", resourceCulture);
            }
        }
        
        internal static string d_strMessage_Title_Update {
            get {
                return ResourceManager.GetString("d_strMessage_Title_Update", resourceCulture);
            }
        }
        
        internal static string d_strMessagePriusUpdateRunning {
            get {
                return ResourceManager.GetString("d_strMessagePriusUpdateRunning", resourceCulture);
            }
        }
        
        internal static string d_strPath_DownloadDir {
            get {
                return ResourceManager.GetString("d_strPath_DownloadDir", resourceCulture);
            }
        }
        
        internal static string d_strPath_DownloadList {
            get {
                return ResourceManager.GetString("d_strPath_DownloadList", resourceCulture);
            }
        }
        
        internal static string d_strPath_InfoNum {
            get {
                return ResourceManager.GetString("d_strPath_InfoNum", resourceCulture);
            }
        }
        
        internal static string d_strPath_Log_Download {
            get {
                return ResourceManager.GetString("d_strPath_Log_Download", resourceCulture);
            }
        }
        
        internal static string d_strPath_LogDir {
            get {
                return ResourceManager.GetString("d_strPath_LogDir", resourceCulture);
            }
        }
        
        internal static string d_strPath_ModelInfo {
            get {
                return ResourceManager.GetString("d_strPath_ModelInfo", resourceCulture);
            }
        }
        
        internal static string d_strPath_PriusUpdate {
            get {
                return ResourceManager.GetString("d_strPath_PriusUpdate", resourceCulture);
            }
        }
        
        internal static string d_strPath_PriusUpdateCenter {
            get {
                return ResourceManager.GetString("d_strPath_PriusUpdateCenter", resourceCulture);
            }
        }
        
        internal static string d_strPath_PriusUpdateSetting {
            get {
                return ResourceManager.GetString("d_strPath_PriusUpdateSetting", resourceCulture);
            }
        }
        
        internal static string d_strPath_ProxySetting {
            get {
                return ResourceManager.GetString("d_strPath_ProxySetting", resourceCulture);
            }
        }
        
        internal static string d_strPath_ProxySettingDir {
            get {
                return ResourceManager.GetString("d_strPath_ProxySettingDir", resourceCulture);
            }
        }
        
        internal static string d_strPath_SettingDir {
            get {
                return ResourceManager.GetString("d_strPath_SettingDir", resourceCulture);
            }
        }
        
        internal static string d_strPath_WebFileDownloadTool {
            get {
                return ResourceManager.GetString("d_strPath_WebFileDownloadTool", resourceCulture);
            }
        }
        
        internal static string d_strResult_FALSE {
            get {
                return ResourceManager.GetString("d_strResult_FALSE", resourceCulture);
            }
        }
        
        internal static string d_strResult_TRUE {
            get {
                return ResourceManager.GetString("d_strResult_TRUE", resourceCulture);
            }
        }
        
        internal static string d_strSeriesName_none {
            get {
                return ResourceManager.GetString("d_strSeriesName_none", resourceCulture);
            }
        }
        
        internal static string d_strStatus_checkbox_display {
            get {
                return ResourceManager.GetString("d_strStatus_checkbox_display", resourceCulture);
            }
        }
        
        internal static string d_strStatus_checkbox_download {
            get {
                return ResourceManager.GetString("d_strStatus_checkbox_download", resourceCulture);
            }
        }
        
        internal static string d_strStatus_Delete {
            get {
                return ResourceManager.GetString("d_strStatus_Delete", resourceCulture);
            }
        }
        
        internal static string d_strStatus_DeleteStop {
            get {
                return ResourceManager.GetString("d_strStatus_DeleteStop", resourceCulture);
            }
        }
        
        internal static string d_strStatus_Downloaded_Stop {
            get {
                return ResourceManager.GetString("d_strStatus_Downloaded_Stop", resourceCulture);
            }
        }
        
        internal static string d_strStatus_DownloadedNG {
            get {
                return ResourceManager.GetString("d_strStatus_DownloadedNG", resourceCulture);
            }
        }
        
        internal static string d_strStatus_DownloadedOK {
            get {
                return ResourceManager.GetString("d_strStatus_DownloadedOK", resourceCulture);
            }
        }
        
        internal static string d_strStatus_No_Download {
            get {
                return ResourceManager.GetString("d_strStatus_No_Download", resourceCulture);
            }
        }
        
        internal static string d_strStatus_No_Item {
            get {
                return ResourceManager.GetString("d_strStatus_No_Item", resourceCulture);
            }
        }
        
        internal static string d_strStatus_No_Update {
            get {
                return ResourceManager.GetString("d_strStatus_No_Update", resourceCulture);
            }
        }
        
        internal static string d_strStatus_normal {
            get {
                return ResourceManager.GetString("d_strStatus_normal", resourceCulture);
            }
        }
        
        internal static string d_strStatus_Read_Stop {
            get {
                return ResourceManager.GetString("d_strStatus_Read_Stop", resourceCulture);
            }
        }
        
        internal static string d_strStatus_ServerConnected {
            get {
                return ResourceManager.GetString("d_strStatus_ServerConnected", resourceCulture);
            }
        }
        
        internal static string d_strStatus_textbox {
            get {
                return ResourceManager.GetString("d_strStatus_textbox", resourceCulture);
            }
        }
        
        internal static string d_strStatus_Update_Stop {
            get {
                return ResourceManager.GetString("d_strStatus_Update_Stop", resourceCulture);
            }
        }
        
        internal static string d_strStatus_UpdateNG {
            get {
                return ResourceManager.GetString("d_strStatus_UpdateNG", resourceCulture);
            }
        }
        
        internal static string d_strStatus_UpdateStart {
            get {
                return ResourceManager.GetString("d_strStatus_UpdateStart", resourceCulture);
            }
        }
        
        internal static string d_strURL_obrinix {
            get {
                return ResourceManager.GetString("d_strURL_obrinix", resourceCulture);
            }
        }
        
        internal static string d_strURL_obrinix_important {
            get {
                return ResourceManager.GetString("d_strURL_obrinix_important", resourceCulture);
            }
        }
        
        internal static string d_strURL_obrinix_userregist {
            get {
                return ResourceManager.GetString("d_strURL_obrinix_userregist", resourceCulture);
            }
        }
    }
}
