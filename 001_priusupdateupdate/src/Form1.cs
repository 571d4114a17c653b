/*
 * Replaces seven installed files with the copies that sit beside this program's own executable,
 * then starts the first of them again. The constructor fills a table with one entry per file, and
 * the start button's handler walks it in order. It checks that the installed target exists, then
 * that every source file exists. For each entry it then closes any running process of that name
 * and copies the file over, stopping at the first copy error. One progress bar of 14 steps covers
 * both passes, and all work runs on the UI thread, so the helpers repaint controls themselves.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;         //SendMessageを使用するのに必要
using System.Diagnostics;
using System.Threading;


namespace prius_update_update
{
    public partial class Form1 : Form
    {
        //************************************************************
        //
        //  Prius アップデートの自動アップデートクラス
        //  アップデートプログラムの起動時に最初にチェックされる
        //
        //************************************************************

        //*************************************************************************
        //
        //  定　数　ま　た　は　定　義　付　き　定　数
        //
        //*************************************************************************

        private static int ms_iNum = 7;
        /// <summary>
        /// Working directory used when the refreshed entry-0 executable is started after a
        /// successful update.
        /// </summary>
        private static string ms_strPath_WorkDir    = "C:\\Program Files\\Draviria\\PriusUpdate";
        /// <summary>
        /// The install check in button1_Click looks only at this one file; if it is absent, nothing
        /// is checked, closed or copied.
        /// </summary>
        private static string ms_strPath_Target     = "C:\\Program Files\\Draviria\\PriusUpdate\\PriusUpdateCenter.exe";

        #region DLL関係

        /// <summary>
        /// Sends synchronously: each call returns only after the target window's procedure has
        /// handled the message, so the close requests are processed before the process checks that
        /// follow.
        /// </summary>
        [DllImport("USER32.dll")]
        static extern uint SendMessage(
            IntPtr window,
            int msg,   //メッセージ番号
            IntPtr wParam,
            IntPtr lParam
            );

        /// <summary>
        /// Returns IntPtr.Zero when no top-level window matches; passing null for either argument
        /// makes that argument match any value.
        /// </summary>
        [DllImport("USER32.dll")]
        private static extern IntPtr FindWindow(
            string lpClassName,   //ウィンドウクラス名
            string lpWindowName   //ウィンドウ名
            );

        #endregion // DLL関係

        //*************************************************************************
        //
        //  変　数
        //
        //*************************************************************************

        //[0]PriusUpdateインストールフォルダ上のパス
        //[1]PriusUpdateアップデートデータのパス
        //[2]対象アプリケーションのアプリケーション名
        //[3]対象アプリケーションのウィンドウクラス名
        //[4]対象アプリケーションのウィンドウ名
        ArrayList[] m_alistSendSetting = new ArrayList[ms_iNum];

        /// <summary>
        /// Builds the table that every other method indexes by entry number, with slot 0 as the
        /// install path, slot 1 as the source beside this executable, slot 2 as the process name,
        /// and slots 3 and 4 as window class and title. The literal string "null" marks a slot with
        /// no value.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Gives the bar two steps per entry, 7 × 2 = 14. TS_Check_Exist_UpdateFile fills steps
            // 1 to 7 and the copy loop fills steps 8 to 14.
            progressBar1.Maximum = ms_iNum * 2;

            try
            {
                // Entries are processed in this order later, so entry 0 is closed and copied first
                // and is also the one relaunched at the end.
                for (int i = 0; i < ms_iNum; i++ )
                {
                    m_alistSendSetting[i] = new ArrayList();

                    if (i == 0)
                    {
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\PriusUpdateCenter.exe");
                        // The source is taken from the folder of the running executable, so the
                        // new files must be shipped next to this program.
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\PriusUpdateCenter.exe");
                        m_alistSendSetting[i].Add("PriusUpdateCenter");
                        // Entries 0 to 3 have no class name but do have a window title, so
                        // TS_SEND_MESSAGE_CLOSE searches for them by title alone.
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("Prius アップデート");
                    }
                    else if (i == 1)
                    {
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\PriusUpdate.exe");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\PriusUpdate.exe");
                        m_alistSendSetting[i].Add("PriusUpdate");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("Prius アップデート");
                    }
                    else if (i == 2)
                    {
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\PriusUpdateSetting.exe");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\PriusUpdateSetting.exe");
                        m_alistSendSetting[i].Add("PriusUpdateSetting");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("Prius アップデート 設定");
                    }
                    else if (i == 3)
                    {
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\prius_wfdts.exe");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\prius_wfdts.exe");
                        m_alistSendSetting[i].Add("prius_wfdts");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("PriusDownloader");
                    }
                    else if (i == 4)
                    {
                        // Entries 4 and 5 are libraries with no window; their process-name slot is
                        // still checked by GetProcessesByName before the copy.
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\ts_dll.dll");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\ts_dll.dll");
                        m_alistSendSetting[i].Add("ts_dll");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("null");
                    }
                    else if (i == 5)
                    {
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\pu_mdi.dll");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\pu_mdi.dll");
                        m_alistSendSetting[i].Add("pu_mdi");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("null");
                    }
                    else if (i == 6)
                    {
                        // A data file, so every lookup slot holds the "null" marker and only the
                        // two paths are used.
                        m_alistSendSetting[i].Add("C:\\Program Files\\Draviria\\PriusUpdate\\pup_serverurl.dat");
                        m_alistSendSetting[i].Add(Path.GetDirectoryName(Application.ExecutablePath) + "\\pup_serverurl.dat");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("null");
                        m_alistSendSetting[i].Add("null");
                    }
                }
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// Runs the whole update synchronously in the click handler. First the install check, then
        /// the source check, then a close-and-copy for each entry, then the relaunch. Every stage
        /// reports through label1, and an earlier failure skips all later stages.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //ボタンを非表示にする
            TS_SET_BUTTON1_INVISIBLE();

            //ラベルのテキストを表示する
            TS_SET_LABELTEXT("対象プログラムがインストール済みか確認しています・・・。\r\n確認が終わるまで暫くお待ちください。");

            //対象プログラム（PriusUpdateCenter.exe）がインストールされているか確認する
            if (File.Exists(ms_strPath_Target))
            {
                //ラベルのテキストを表示する
                TS_SET_LABELTEXT("アップデートプログラムの有無を確認しています・・・。\r\n確認が終わるまで暫くお待ちください。");

                //アップデートプログラムの有無チェック
                if (TS_Check_Exist_UpdateFile())
                {
                    //ラベルのテキストを表示する
                    TS_SET_LABELTEXT("アップデートしています・・・。\r\nアップデートが終わるまで暫くお待ちください。");

                    //アップデートが成功したかどうか
                    bool bSuccUpdate = true;

                    //プログラム（7つ）をアップデートする
                    for (int i = 0; i < ms_iNum; i++)
                    {
                        //プロセス名を取得
                        string strProcessName = m_alistSendSetting[i][2].ToString();

                        //プロセス名を取得できているかどうか
                        if (strProcessName != null)
                        {
                            //アプリケーションが起動中かどうかチェック
                            if (TS_Check_Exist_Process(strProcessName))
                            {
                                //（アプリケーションが起動していたら）閉じさせる
                                try
                                {
                                    //ウィンドウに[WM_CLOSE]を送る
                                    TS_SEND_MESSAGE_CLOSE(i);

                                    //プロセスを通常終了させる
                                    TS_CLOSE_PROCESS_NORMAL(strProcessName);

                                    //プロセスを強制終了させる
                                    TS_CLOSE_PROCESS_KILL(strProcessName);
                                }
                                catch
                                {

                                }
                            }

                            //アップデートフォルダへファイルをコピー
                            string strMessage = "";
                            // Copies from slot 1 (beside this program) to slot 0 (install folder).
                            // A non-empty result ends the loop, and files already replaced for
                            // earlier entries stay replaced.
                            try
                            {
                                //アップデートフォルダへコピー
                                strMessage = TS_Copy_Exe(m_alistSendSetting[i][1].ToString(), m_alistSendSetting[i][0].ToString());
                            }
                            catch
                            {

                            }

                            //エラーがあった場合
                            if (strMessage != "")
                            {
                                //ラベルのテキストを表示する
                                try
                                {
                                    // Shows the exception text from TS_Copy_Exe in place of a
                                    // fixed message, so the user sees which copy failed and why.
                                    TS_SET_LABELTEXT(strMessage);
                                }
                                catch
                                {

                                }

                                //アップデート失敗
                                bSuccUpdate = false;

                                //ループから抜ける
                                break;
                            }
                        }
                        else
                        {
                            //ラベルのテキストを表示する
                            TS_SET_LABELTEXT("対象プログラムの確認が行えません。\r\n本プログラムが正常に取得できていない可能性があります。");

                            //アップデート失敗
                            bSuccUpdate = false;

                            //ループから抜ける
                            break;
                        }

                        //Progressbarバーを表示する
                        TS_SET_PROGRESS(i + 1 + ms_iNum);
                    }


                    //アップデートに成功したかどうか判定
                    if (bSuccUpdate)
                    {
                        //PriusUpdateCenterを起動する
                        TSB_Exec_PUSetting(false);     //true→失敗したらメッセージを表示 false→失敗してもメッセージを表示しない

                        //ラベルのテキストを表示する
                        TS_SET_LABELTEXT("［Prius アップデート］を最新版に更新しました。\r\n本プログラムを終了してください。");
                    }
                }
                else
                {
                    //ラベルのテキストを表示する
                    TS_SET_LABELTEXT("アップデートプログラムが存在しません。\r\n本プログラムが正常に取得できていない可能性があります。");
                }

            }
            else
            {
                //ラベルのテキストを表示する
                TS_SET_LABELTEXT("対象プログラムがインストールされていません。\r\n［Prius アップデート（Priusツール）］をインストール後、\r\n本プログラムを実行してください。");
            }
        }

        /// <summary>
        /// Ends the message loop at any time, including before an update has started.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes every form and returns from Application.Run; it does not stop processes
            // started by TSB_Exec_PUSetting.
            Application.Exit();
        }

        //******************************************************
        //
        //  ボタンを非表示にする
        //
        //******************************************************
        private void TS_SET_BUTTON1_INVISIBLE()
        {
            // Hiding the button after the first click keeps the handler from being started again
            // while files are being replaced.
            button1.Enabled = false;
            button1.Visible = false;
            // Forces an immediate repaint, because the handler keeps the UI thread busy and would
            // otherwise delay painting until it returns.
            this.Refresh();
        }

        //******************************************************
        //
        //  ラベルのテキストを表示する
        //
        //******************************************************
        private void TS_SET_LABELTEXT(string str)
        {
            // Each call replaces the whole text; the label auto-sizes within its 300×100 maximum,
            // so longer messages wrap.
            label1.Text = str;
            // Repaints now so each stage's message is visible during the blocking work that
            // follows.
            label1.Refresh();
        }

        //******************************************************
        //
        //  ProgressBarのセットする
        //
        //******************************************************
        private void TS_SET_PROGRESS(int i)
        {
            // Setting Value outside Minimum..Maximum throws, so the input is clamped first. For
            // example, 15 against a maximum of 14 shows 14, and −1 shows 0.
            try
            {
                //最大値より大きい時は最大値、0より小さい時は0にする
                if (i > progressBar1.Maximum)
                {
                    progressBar1.Value = progressBar1.Maximum;
                }
                else if (i < 0)
                {
                    progressBar1.Value = 0;
                }
                else
                {
                    // In the copy loop, entry i = 2 arrives here as 2 + 1 + 7 = 10, i.e. 10 of 14
                    // steps.
                    progressBar1.Value = i;
                }

                //ProgressBarを再表示する
                progressBar1.Refresh();
            }
            catch
            {
            }
        }

        //******************************************************
        //
        //  Progressbarを表示する
        //
        //******************************************************
        private void TS_SET_PROGRESS_VISIBLE()
        {
            // Resets the bar to empty before showing it, so a previous run's value is not briefly
            // visible.
            try
            {
                //Progressbarを表示する
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                progressBar1.Refresh();
            }
            catch
            {

            }
        }

        //******************************************************
        //
        //  Progressbarを非表示にする
        //
        //******************************************************
        private void TS_SET_PROGRESS_INVISIBLE()
        {
            // Clears the value as well as hiding the bar, so a later show starts from zero.
            try
            {
                //Progressbarを非表示にする
                progressBar1.Value = 0;
                progressBar1.Visible = false;
                progressBar1.Refresh();
            }
            catch
            {

            }
        }

        //******************************************************
        //
        //  アップデートファイルチェック
        //
        //******************************************************
        private bool TS_Check_Exist_UpdateFile()
        {
            //アップデートファイルのチェック
            for (int i = 0; i < ms_iNum; i++)
            {
                // Checks only slot 1, the source beside this executable. The first missing file
                // returns false right away, leaving the bar at the count of files found so far.
                if (!File.Exists(m_alistSendSetting[i][1].ToString()))
                {
                    return false;
                }

                //Progressbarバーを表示する
                TS_SET_PROGRESS(i + 1);
            }

            //有った場合はtrue
            return true;
        }

        //************************************************************
        //
        //  プロセスチェック関数
        //
        //  第１引数：プロセス名
        //
        //  返　　値：プロセスが起動中なら true さもなくば false
        //
        //************************************************************
        private bool TS_Check_Exist_Process(string strName)
        {
            try
            {
                // Matching is by process name without the ".exe" extension, which is why slot 2
                // stores bare names.
                Process[] ps = Process.GetProcessesByName(strName);
                foreach (Process p in ps)
                {
                    // Only the handles are released; the array length used below is unaffected.
                    p.Dispose();
                }
                if (ps.Length > 0)
                {
                    return true;
                }
            }
            catch { }

            // Also reached when the lookup throws, so an error counts as "not running" and the
            // copy proceeds.
            return false;
        }

        //************************************************************
        //
        //  プロセスを通常終了させる関数
        //
        //  第１引数：プロセス名
        //
        //************************************************************
        private void TS_CLOSE_PROCESS_NORMAL(string strProcess)
        {
            // This is the second of the three close steps. It asks each matching process to close
            // its main window, which returns immediately without waiting for the process to exit.
            try
            {
                // Fetches a new process list instead of reusing the one from
                // TS_Check_Exist_Process, whose objects were already disposed.
                foreach (Process p in Process.GetProcessesByName(strProcess))
                {
                    p.CloseMainWindow();
                    p.Dispose();
                }
            }
            catch
            {
            }

            // Gives the processes 200 ms to respond to the close request before
            // TS_CLOSE_PROCESS_KILL runs.
            Thread.Sleep(200);
        }


        //************************************************************
        //
        //  プロセスを強制的にクローズさせる関数
        //
        //  第１引数：プロセス名
        //
        //************************************************************
        private void TS_CLOSE_PROCESS_KILL(string strProcess)
        {
            // Runs even when the earlier steps worked, but by then only processes still alive are
            // listed, so it terminates whatever ignored the polite requests.
            try
            {
                foreach (Process p in Process.GetProcessesByName(strProcess))
                {
                    // Kill is asynchronous; the 200 ms sleep below gives the process time to exit
                    // and release the file before TS_Copy_Exe deletes it.
                    p.Kill();
                    p.Dispose();
                }
            }
            catch
            {
            }

            // Without this pause, the delete in TS_Copy_Exe can hit a file that the dying process
            // still holds, causing an IOException.
            Thread.Sleep(200);
        }


        //************************************************************
        //
        //  WINDOWSに[WM_CLOSE]を送信し終了を促す函数
        //
        //************************************************************
        private void TS_SEND_MESSAGE_CLOSE(int i)
        {
            // Slot 3 holds the class name and slot 4 the title, both compared against the "null"
            // marker below.
            string strClassName = m_alistSendSetting[i][3].ToString();
            string strWindowName = m_alistSendSetting[i][4].ToString();

            //ハンドルを保存するための変数
            IntPtr hWnd = System.IntPtr.Zero;

            //対象Windowを見つける
            if (strClassName != null && strWindowName != null)
            {
                if (strClassName != "null" && strWindowName != "null")
                {
                    // Used when both class and title are given; neither entry in this table sets
                    // both.
                    hWnd = FindWindow(strClassName, strWindowName);
                }
                else if (strWindowName == "null")
                {
                    hWnd = FindWindow(strClassName, null);
                }
                else if (strClassName == "null")
                {
                    // The path taken for entries 0 to 3, which look up their window by title
                    // alone.
                    hWnd = FindWindow(null, strWindowName);
                }
            }
            else
            {
                // Reached only when a slot is a real null reference rather than the "null" marker
                // string.
                return;
            }

            // Sends nothing when no window was found, leaving the process-based close steps to do
            // the work.
            if (hWnd != System.IntPtr.Zero)
            {
                //ウィンドウにメッセージを送る（WM_CLOSE = 16）
                SendMessage(hWnd, 0x0010, System.IntPtr.Zero, System.IntPtr.Zero);

                //ウィンドウにメッセージを送る（32775）
                SendMessage(hWnd, 0x8007, System.IntPtr.Zero, System.IntPtr.Zero);

                //ウィンドウにメッセージを送る（32785）
                SendMessage(hWnd, 0x8011, System.IntPtr.Zero, System.IntPtr.Zero);
            }
        }


        //************************************************************
        //
        //  ファイルをコピーする函数
        //
        //  第１引数　：コピー元パス
        //  第２引数　：コピー先パス
        //
        //  返　　値　：成功時は空文字列
        //  　　　　　　失敗時はエラーメッセージ
        //
        //************************************************************
        private string TS_Copy_Exe(string strSource, string strDest)
        {
            // Stays empty on success; the caller treats any other value as a failed update.
            string strMessage = "";

            // The old file is deleted first because File.Copy without an overwrite flag throws
            // when the destination exists; deleting a missing file does not throw.
            try
            {
                //一旦Exeファイルを削除する
                File.Delete(strDest);

                //コピーする
                File.Copy(strSource, strDest);
            }
            catch (ArgumentNullException e)
            {
                // The more specific types must come before their base types here:
                // ArgumentNullException before ArgumentException, and the path and file exceptions
                // before IOException.
                strMessage = e.Message;
            }
            catch (ArgumentException e)
            {
                strMessage = e.Message;
            }
            catch (PathTooLongException e)
            {
                strMessage = e.Message;
            }
            catch (FileNotFoundException e)
            {
                strMessage = e.Message;
            }
            catch (UnauthorizedAccessException e)
            {
                strMessage = e.Message;
            }
            catch (DirectoryNotFoundException e)
            {
                strMessage = e.Message;
            }
            catch (IOException e)
            {
                strMessage = e.Message;
            }
            catch (NotSupportedException e)
            {
                strMessage = e.Message;
            }
            catch
            {
            }

            // Any exception not listed above falls to the empty catch, so the message stays empty
            // and the caller counts that entry as copied.
            return strMessage;
        }


        //************************************************************
        //
        //  PriusUpdate起動関数
        //
        //  第１引数　　：エラー時のメッセージ表示可否
        //
        //  返　　値　　：TRUE   = 成功
        //  　　　　　　：FALSE  = 失敗
        //
        //************************************************************
        private bool TSB_Exec_PUSetting(bool bShowMessage)
        {
            // Collects the error text from the catch blocks; an empty value after the try means
            // success.
            string sResultMsg = "";
            try
            {
                Process cmd = new Process();
                // Starts the installed file for entry 0, the one just copied into place.
                cmd.StartInfo.FileName = m_alistSendSetting[0][0].ToString();
                cmd.StartInfo.WorkingDirectory = ms_strPath_WorkDir;

                // A missing file starts nothing but raises no exception, so the method still
                // returns true.
                if (File.Exists(cmd.StartInfo.FileName))
                {
                    // The new process is not waited on, so this program can close while it runs.
                    cmd.Start();
                }
                else if (bShowMessage)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "[" + cmd.StartInfo.FileName.ToString() + "]ファイルがありません。",
                        "アプリケーション起動エラー",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }

                // Reached only when no exception was thrown, whether or not a process was started.
                sResultMsg = "";
            }
            catch (System.ObjectDisposedException ex)
            {
                // Each catch writes its own heading, a fixed Japanese explanation, and the
                // exception's message and source into one text block.
                sResultMsg = "■System.ObjectDisposedException\r\n";
                sResultMsg = sResultMsg + "[comment]:プロセス オブジェクトが既に破棄されています。\r\n";
                sResultMsg = sResultMsg + "[Message]:" + ex.Message + "\r\n" + "[Source]:" + ex.Source;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                sResultMsg = "■System.ComponentModel.Win32Exception\r\n";
                sResultMsg = sResultMsg + "[comment]:関連付けられたファイルを開くときにエラーが発生しました。\r\n";
                sResultMsg = sResultMsg + "[Message]:" + ex.Message + "\r\n" + "[Source]:" + ex.Source;

            }
            catch (System.InvalidOperationException ex)
            {
                sResultMsg = "■System.InvalidOperationException\r\n";
                sResultMsg = sResultMsg + "[comment]:[Process]コンポーネントの";
                sResultMsg = sResultMsg + "[StartInfo]でファイル名が指定されていません。";
                sResultMsg = sResultMsg + "または、[StartInfo]プロパティの[ProcessStartInfo.UseShellExecute]";
                sResultMsg = sResultMsg + "メンバが[true]で、[ProcessStartInfo.RedirectStandardInput]";
                sResultMsg = sResultMsg + "、[ProcessStartInfo.RedirectStandardOutput]、または";
                sResultMsg = sResultMsg + "[ProcessStartInfo.RedirectStandardError]が[true]です。\r\n";
                sResultMsg = sResultMsg + "[Message]:" + ex.Message + "\r\n" + "[Source]:" + ex.Source;
            }

            // Any exception other than the three caught above propagates to button1_Click, which
            // has no handler around this call.
            if (sResultMsg == "")
            {
                return true;
            }
            else
            {
                // The caller passes false, so start errors are reported only through the return
                // value, which it does not check.
                if (bShowMessage)
                {
                    System.Windows.Forms.MessageBox.Show(
                        sResultMsg,
                        "ファイル実行エラー",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }

                // When the start fails, the success message in button1_Click is still shown
                // afterwards.
                return false;
            }
        }
    }
}
