/*
 * Finds the PC's model names, asks the information server how many information IDs list those
 * models, and then reports the result. The first argument picks the output. "/modelname" writes a
 * Shift-JIS file holding only the model text, and returns before any web lookup. "/infonum" writes
 * the lookup state, whether the lookup finished, the count and the text to another file. Any other
 * start shows both texts in a message box. Each written value is wrapped by Tag between a start
 * delimiter and the end delimiter derived from it.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PriusUpdate.Mdi;
using PriusUpdate.Properties;

namespace PriusUpdate
{
    static class Program
    {
        /// <summary>
        /// Holds the Global\PriusUpdate mutex while it runs. /modelname writes the model names and
        /// /infonum the information count for the Center; any other start shows both texts.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            using (new Mutex(true, @"Global\PriusUpdate"))
            {
                // Only the first argument counts, and no argument reads as an empty string.
                string strArg = args.Length > 0 ? args[0] : "";

                ModelListLoader.mdiscrih_info mdii = ModelListLoader.Ts_Get_ModelName_From_MDISCRIH(false);
                // For models PCF-A and PCF-B this gives the prefix followed by the two names, with
                // the separator resource between them.
                string strModelText = mdii.alist_ModelName.Count > 0
                    ? Resources.d_strBalloon_ModelName + string.Join(Resources.d_strBalloon_ModelName_Add, mdii.alist_ModelName.ToArray())
                    : Resources.d_strBalloon_ModelName_None;
                // This is checked before the web lookup, so this start contacts no server.
                if (strArg == Resources.d_strArg_ModelName)
                {
                    ToolSupport.TS_Write_File_SHIFTJIS(Tag(Resources.d_strDelimiter_ModelInfo_Text, strModelText), Resources.d_strPath_ModelInfo, false, false);
                    return;
                }

                // Index is the number of lookup steps that succeeded; the ID entry holds one
                // information ID a line.
                ToolSupport.string_int info = ModelListLoader.Ts_Get_URL_InfoList(new WebClient(), mdii, false);
                // Blank lines are dropped, so "\n10001\n10002\n\n10003\n" counts 3, and a null
                // entry counts 0.
                int iNum = info.strSI == null ? 0 : info.strSI.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
                // Index 0 or 1 gives "1", and Index 2 or 3 gives "0". Index 4 gives "2" when IDs
                // were counted and "0" when none were.
                string strState = info.Index <= 1 ? "1" : (info.Index < 4 || iNum == 0 ? "0" : "2");
                string strInfoText = string.Format(Resources.d_strBalloon_NewInfo, iNum) + Resources.d_strBalloon_Click;
                if (strArg == Resources.d_strArg_InfoNum)
                {
                    // The URL flag is true only when all four steps succeeded.
                    ToolSupport.TS_Write_File_SHIFTJIS(Tag(Resources.d_strDelimiter_InfoServerState, strState)
                        + Tag(Resources.d_strDelimiter_GetInfoServerURL, info.Index == 4 ? Resources.d_strResult_TRUE : Resources.d_strResult_FALSE)
                        + Tag(Resources.d_strDelimiter_InfoNum_Sum, iNum.ToString())
                        + Tag(Resources.d_strDelimiter_InfoNum_Text, strInfoText), Resources.d_strPath_InfoNum, false, false);
                    return;
                }

                MessageBox.Show(strModelText + "\r\n" + strInfoText, Resources.d_strMessage_Title);
            }
        }

        /// <summary>
        /// For example, with "&lt;a&gt;" as the start delimiter and "xy" as the text, this returns
        /// "&lt;a&gt;xy&lt;/a&gt;".
        /// </summary>
        static string Tag(string strStart, string strText)
        {
            return strStart + strText + ToolSupport.TS_Get_EndDelimiter(strStart, false);
        }
    }
}
