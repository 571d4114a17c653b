/*
 * Reads a local model file, collects every "PCF-" entry in it, and picks which of two series tags
 * in a local series file lists the first model followed by a slash. The returned struct then
 * drives a four-step URL lookup: a server URL from a local file, a second URL parsed from that
 * page, a model-list URL found between the chosen series tags, and finally the text between tags
 * named after the first model. Each step runs only when the previous one returned non-null, so the
 * struct from the first method must be built before the lookup.
 */
using System;
using System.Collections;
using TextUtility = ToolSupport;

namespace PriusUpdate.Mdi
{
    //==========================================
    //プリウスアップデート MDISCRIH解析処理クラス
    //==========================================
    public class ModelListLoader
    {
        //---------------------
        //構造体
        //---------------------
        //MDISCRIH情報構造体
        public struct mdiscrih_info
        {
            public string strPath;                      //パス
            public string strData;                      //MDISCRIHデータ
            /// <summary>
            /// Filled in file order by the parsing loop; it stays empty when the model file is
            /// absent or unreadable, and then no series is chosen.
            /// </summary>
            public System.Collections.ArrayList alist_ModelName;   //モデル名配列
            /// <summary>
            /// Stays empty when neither series section lists the first model, which later makes the
            /// model-list step return null.
            /// </summary>
            public string strDeli_Series;               //車種情報区切り文字
        }

        //---------------------
        //定数でファイル管理
        //---------------------
        static private string m_strPath_MDISCRIH   = "C:\\mdiscrih.dat";                                        //MDISCRIH設置場所
        static private string m_strPath_SERIES     = "C:\\Program Files\\Draviria\\PriusUpdate\\pup_modellist.dat";  //車種に対応したURL情報を記載したテキストファイル
        static private string m_strPath_ServerInfo = "C:\\Program Files\\Draviria\\PriusUpdate\\pup_serverurl.dat";  //サーバURL情報を記載したテキストファイル
        /// <summary>
        /// This tag encloses the URL in both the local server file and the downloaded page; its
        /// closing tag is derived by TS_Get_EndDelimiter.
        /// </summary>
        static private string m_strDelimiter_Server   = "<server>";         //サーバ情報区切り文字
        static private string m_strDelimiter_SeriesV  = "<series_v_2007>";  //車種名区切り文字（V版）
        static private string m_strDelimiter_SeriesU  = "<series_u_2007>";  //車種名区切り文字（U版）

        //----------------------------------------
        //●MDISCRIH情報取得
        //----------------------------------------
        static public mdiscrih_info Ts_Get_ModelName_From_MDISCRIH(bool bShowMessage)
        {
            mdiscrih_info mdii;

            //初期化
            mdii.strPath = "";
            mdii.strData = "";
            // Every field is set before the first early return, so a missing file yields empty
            // strings and an empty list instead of unassigned fields.
            mdii.alist_ModelName = new ArrayList(10);
            mdii.strDeli_Series = "";

            // A missing model file returns the struct with an empty path and no models.
            if (System.IO.File.Exists(m_strPath_MDISCRIH) == false) return mdii;
            
            //ファイルから値取得 
            mdii.strPath = m_strPath_MDISCRIH;
            mdii.strData = TextUtility.TS_Read_File(m_strPath_MDISCRIH, false, bShowMessage);
            // A failed read returns with the path set but no models.
            if (mdii.strData == null) return mdii;

            //車種情報解析（複数取得）
            TextUtility.string_int sub;
            // The first search starts at position 0; the loop below stops once strSI comes back
            // null.
            sub = TextUtility.TS_Get_SubString(mdii.strData, "PCF-", "\r\n", 0, true, bShowMessage);
            while(sub.strSI != null)
            {
                mdii.alist_ModelName.Add(sub.strSI);                    //モデル名格納
                // Searching resumes one past the previous match position, so each "PCF-" entry up
                // to a line end (CR LF) is collected once, in file order, until no further match is
                // found.
                sub = TextUtility.TS_Get_SubString(mdii.strData, "PCF-", "\r\n", sub.Index + 1, true, bShowMessage);    //次のモデル名へ移動
            }
            // Without models there is nothing to look up in the series file, so strDeli_Series
            // stays empty.
            if (mdii.alist_ModelName.Count <= 0) return mdii;

            //区切り文字取得
            string strfile = TextUtility.TS_Read_File(m_strPath_SERIES, true, bShowMessage);
            // Only the first model is used, and the trailing slash makes the match exact at its
            // end: a model "ABC" matches "ABC/" but not "ABCD/".
            string strS = mdii.alist_ModelName[0].ToString() + "/";
            string strV = m_strDelimiter_SeriesV;
            string strE = TextUtility.TS_Get_EndDelimiter(strV, bShowMessage);
            sub = TextUtility.TS_Get_SubString(strfile, strV, strE, 0, false, bShowMessage);
            // The V section is tested first, so if both sections list the model, the V tag wins;
            // the comparison uses the current thread culture's IndexOf.
            if (sub.strSI != null && System.Threading.Thread.CurrentThread.CurrentCulture.CompareInfo.IndexOf(sub.strSI, strS, 0) >= 0)
            {
                mdii.strDeli_Series = strV;
            }
            else
            {
                // The U section is tried only when the V section is missing or does not contain
                // the model.
                string strU = m_strDelimiter_SeriesU;
                string strE2 = TextUtility.TS_Get_EndDelimiter(strU, bShowMessage);
                sub = TextUtility.TS_Get_SubString(strfile, strU, strE2, 0, false, bShowMessage);
                if (sub.strSI != null && System.Threading.Thread.CurrentThread.CurrentCulture.CompareInfo.IndexOf(sub.strSI, strS, 0) >= 0)
                {
                    mdii.strDeli_Series = strU;
                }
            }
            //これで完了
            return mdii;
        }


        //------------------------------------------------------------
        //●モデル名情報取得
        //------------------------------------------------------------
        static public TextUtility.string_int Ts_Get_URL_InfoList(System.Net.WebClient web, mdiscrih_info mdii, bool bShowMessage)
        {
            // These initial values are partly replaced: strSI is overwritten with strMtdID at the
            // end and Index is set in every branch below.
            TextUtility.string_int result = new TextUtility.string_int();
            result.strSI = "";
            result.Index = 0;

            // Each later call is made only if this one produced a URL.
            string strURL = Ts_Get_URL_1stServer(bShowMessage);
            string strURL2 = null;
            string strMtdModelList = null;
            string strMtdID = null;
            if (strURL != null)
            {
                strURL2 = Ts_Get_URL_2ndServer(web, strURL, bShowMessage);
                if (strURL2 != null)
                {
                    strMtdModelList = Ts_Get_URL_ModelInfoList(web, strURL2, mdii, bShowMessage);
                    if (strMtdModelList != null)
                    {
                        strMtdID = Ts_Get_URL_IDInfoList(web, strMtdModelList, mdii, bShowMessage);
                        if (strMtdID != null)
                        {
                            // Index reports how many lookup steps succeeded: 0 means no server URL
                            // in the local file, 1 means the second server failed, 2 the model
                            // list, 3 the ID entry, and 4 means all four steps succeeded.
                            result.Index = 4;
                        }
                        else
                        {
                            result.Index = 3;
                        }
                    }
                    else
                    {
                        result.Index = 2;
                    }
                }
                else
                {
                    result.Index = 1;
                }
            }
            else
            {
                result.Index = 0;
            }

            //これで完了。
            result.strSI = strMtdID;
            // strSI carries the ID text only when Index is 4; in every other case strMtdID was
            // never assigned and strSI is null.
            return result;
        }


        //----------------------
        //1.サーバファイルに記載されたサーバURLを取得する
        //----------------------
        static private string Ts_Get_URL_1stServer(bool bShowMessage)
        {
            // A null read leaves strURL null, which makes the caller report Index 0.
            string strMtdServer = TextUtility.TS_Read_File(m_strPath_ServerInfo, true, bShowMessage);
            string strURL = null;
            if (strMtdServer != null)
            {
                string strSearchS = m_strDelimiter_Server;
                string strSearchE = TextUtility.TS_Get_EndDelimiter(strSearchS, true);
                strURL = TextUtility.TS_Get_SubString(strMtdServer, strSearchS, strSearchE, 0, false, bShowMessage).strSI;
            }
            return strURL;
        }


        //----------------------
        //2.アップロードサーバ情報を解析する（モデル一覧データを載せたページのURLを解析する）
        //----------------------
        static private string Ts_Get_URL_2ndServer(System.Net.WebClient web, string strURL, bool bShowMessage)
        {
            string strWebData = null;
            // Any exception during download or parsing is caught, so this step signals every
            // failure by returning null.
            string strResult = null;
            try
            {
                strWebData = TextUtility.TS_Get_String_FromWebFile(web, strURL, bShowMessage);
                // A successful download is parsed for the text between the server tag and its
                // closing tag.
                if (strWebData != null)
                {
                    string strSearchS = m_strDelimiter_Server;
                    string strSearchE = TextUtility.TS_Get_EndDelimiter(strSearchS, true);
                    strResult = TextUtility.TS_Get_SubString(strWebData, strSearchS, strSearchE, 0, false, bShowMessage).strSI;
                }
                else if (System.IO.File.Exists(strURL))
                {
                    //サーバに接続できず、ファイルがPC上に存在するなら、そこから情報を取ってくる。
                    strWebData = TextUtility.TS_Read_File(strURL, false, bShowMessage);
                    // When the download fails but the URL names an existing local file, the same
                    // tag parsing is applied to that file instead.
                    strResult = TextUtility.TS_Get_SubString(strWebData, m_strDelimiter_Server, TextUtility.TS_Get_EndDelimiter(m_strDelimiter_Server, true), 0, false, bShowMessage).strSI;
                }
            }
            catch
            {
            }
            return strResult;
        }


        //----------------------
        //3.モデル一覧情報を解析する（車種名ID情報のURLを取得する）
        //----------------------
        static private string Ts_Get_URL_ModelInfoList(System.Net.WebClient web, string strURL, mdiscrih_info mdii, bool bShowMessage)
        {
            string strWebData = null;
            string strMtdModelList = null;
            try
            {
                strWebData = TextUtility.TS_Get_String_FromWebFile(web, strURL, bShowMessage);
                // The series tag must be non-empty; otherwise no search is made and null is
                // returned, giving Index 2 in the caller.
                if (strWebData != null && mdii.strDeli_Series.ToString() != null && mdii.strDeli_Series.ToString() != "")
                {
                    string strSearchS = mdii.strDeli_Series;
                    string strSearchE = TextUtility.TS_Get_EndDelimiter(strSearchS, true);
                    strMtdModelList = TextUtility.TS_Get_SubString(strWebData, strSearchS, strSearchE, 0, false, bShowMessage).strSI;
                }
            }
            catch
            {
            }
            // Exceptions inside the try block are swallowed here too, so a download error also
            // ends as null.
            return strMtdModelList;
        }


        //----------------------
        //4.車種IDファイルをWebから読み込み、モデルID情報を解析する
        //----------------------
        static private string Ts_Get_URL_IDInfoList(System.Net.WebClient web, string strURL, mdiscrih_info mdii, bool bShowMessage)
        {
            string strWebData = null;
            string strMtdID = null;
            try
            {
                strWebData = TextUtility.TS_Get_String_FromWebFile(web, strURL, bShowMessage);
                // The model count is checked again because the struct passed in may hold no
                // models.
                if (strWebData != null && mdii.alist_ModelName.Count > 0)
                {
                    // The tag is built from the first model name, so a model "ABC" searches
                    // between "<ABC>" and the closing tag derived from it.
                    string strSearchS = string.Concat("<", mdii.alist_ModelName[0], ">");
                    string strSearchE = TextUtility.TS_Get_EndDelimiter(strSearchS, true);
                    strMtdID = TextUtility.TS_Get_SubString(strWebData, strSearchS, strSearchE, 0, false, bShowMessage).strSI;
                }
            }
            catch
            {
            }
            // A null here, from failed download, missing tag or exception, becomes Index 3 in the
            // caller.
            return strMtdID;
        }


    }
}
