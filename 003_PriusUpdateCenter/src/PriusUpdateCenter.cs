/*
 * Runs a borderless, normally invisible notification window with a tray icon. At start-up, on a
 * timer, or on user request, it launches a sibling update executable with an argument, waits for
 * it to exit, polls for a result file and shows values cut from tagged text in that file. Start-up
 * runs through the constructor (paths and an off-screen placement) and then the Load event, where
 * a named mutex allows only one instance. If the mutex is acquired, the admin command-line flag
 * and two setting files decide which timers run. Every visible message goes through
 * TS_Control_textbox_SetAndShow_Text, which fills textBox1, fades the window in at the lower right
 * of the primary screen and restarts a 90-second hide timer. Before a check starts, other named
 * mutexes and a window search tell whether a recording, a Windows Media Center window or the
 * update program is active.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using PriusUpdateCenter.Properties;

namespace PriusUpdateCenter
{
    /// <summary>
    /// The form is also the tray application. The designer makes it borderless, hidden from the
    /// taskbar and fully transparent (Opacity 0), and treats white as transparent, so only the
    /// non-white parts of the background image and the controls are drawn once it is shown.
    /// </summary>
    public class PriusUpdateCenter : Form
    {
        /// <summary>
        /// Folder of the running executable, found once in the constructor. It is the working
        /// directory for every launched program and the base of the three paths below.
        /// </summary>
        string m_strPath_Dir_Module = "";
        /// <summary>
        /// Full path of the update executable. It is launched with different arguments for the info
        /// count, the model name and the detail screen.
        /// </summary>
        string m_strPath_PriusUpdate = "";
        /// <summary>
        /// Full path of the settings executable. The Setting menu item launches it and waits for it
        /// before the automatic timer is reloaded.
        /// </summary>
        string m_strPath_PriusUpdateSetting = "";
        /// <summary>
        /// Full path of a third sibling executable; here only its file version is read, in the
        /// Version menu handler.
        /// </summary>
        string m_strPath_PriusWfdts = "";
        /// <summary>
        /// Single-instance mutex. It is created in the Load handler under "Global\" plus the form's
        /// Name, tried with a zero wait, and closed in TS_Close. Keeping it in a static field holds
        /// the handle open for the whole run.
        /// </summary>
        static Mutex m_mutex = null;
        /// <summary>
        /// Set only by TS_AdminMode_Set, when the first command-line argument equals the admin
        /// argument resource. TS_PriusUpdate_ShowForm then passes that argument on to the update
        /// program.
        /// </summary>
        bool m_bRun_Admin = false;
        /// <summary>
        /// True while the text box holds the resource message that invites starting the update
        /// program. TS_PriusUpdate_ShowStatus_Check recomputes it on every show and every text box
        /// click.
        /// </summary>
        bool m_bShow_PriusUpdate = false;
        bool m_bRun = false;
        int m_iInfoNum = 0;
        /// <summary>
        /// Gap in pixels between the form's right edge and the right edge of the screen; with the
        /// 260-pixel width, the left edge lands 390 pixels from the right.
        /// </summary>
        static int c_iRightDistance = 130;
        /// <summary>
        /// Gap in pixels between the form's bottom edge and the bottom of the monitor or of the
        /// working area, depending on which method places the form.
        /// </summary>
        static int c_iBottomDistance = 20;
        /// <summary>
        /// Form width and height; they match the designer's ClientSize and MaximumSize of 260 by
        /// 130, so SetBounds never asks for more than the form allows.
        /// </summary>
        static int c_iFormWidth = 260;
        static int c_iFormHeight = 130;
        /// <summary>
        /// Number of 500 ms polls for a result file after the update program has exited, so the
        /// extra wait is at most 120 × 0.5 s = 60 seconds.
        /// </summary>
        static int c_iTimeOut = 120;
        // IDから画面表示、終了をさせる命令を送るのに用いる
        private const int WM_APP = 0x8000;
        /// <summary>
        /// Private window message 0x8011 (WM_APP 0x8000 plus 0x11). When another process sends it
        /// to this window, WndProc runs TS_Close and the application exits.
        /// </summary>
        private const int VP_CLOSE = WM_APP + 0x11;     // 終了
        /// <summary>
        /// Private window message 0x8015; WndProc runs TS_Form_Show_Hide on it, fading the message
        /// out without closing the application.
        /// </summary>
        private const int VP_SHOW = WM_APP + 0x15;      // 非表示
        /// <summary>
        /// Result pair returned by TS_Get_SubString: the cut-out text and the index where the start
        /// tag was found, or null and -1 when nothing was cut.
        /// </summary>
        public struct string_int
        {
            public string strSI;
            public int iSI;
        };

        // コントロール
        private IContainer components;
        /// <summary>
        /// Tray icon. Its context menu carries the commands, and a double-click starts a
        /// user-requested information check that reports why a check cannot run.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private PictureBox pictureBox_Icon;
        /// <summary>
        /// Fixed read-only title above the message area.
        /// </summary>
        private TextBox textBox_Title;
        /// <summary>
        /// Read-only message area. Its text is what textBox1_Click and
        /// TS_PriusUpdate_ShowStatus_Check act on, and TS_Form_Show_Hide clears it on every hide.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Close picture in the top-right corner; a click fades the message out at once instead of
        /// waiting for the hide timer.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Shared by the tray icon and pictureBox_Icon. Its detail item, ToolStripMenuItem_Main,
        /// starts hidden and disabled and is enabled only in admin mode.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_Exit;
        private ToolStripMenuItem ToolStripMenuItem_Setting;
        private ToolTip toolTip1;
        /// <summary>
        /// Fires 90,000 ms (90 seconds) after a message is shown and fades the window out; every
        /// show restarts it from zero.
        /// </summary>
        private System.Windows.Forms.Timer timer_MessageHide;
        private ToolStripMenuItem ToolStripMenuItem_Model;
        private ToolStripMenuItem ToolStripMenuItem_CheckUpdate;
        private ToolStripMenuItem ToolStripMenuItem_Main;
        /// <summary>
        /// Fires once, 300,000 ms (5 minutes) after start-up, for a first automatic check, and then
        /// stops itself; it is started only when automatic connection is on.
        /// </summary>
        private System.Windows.Forms.Timer timer_Boot;
        private ToolStripMenuItem ToolStripMenuItem_Version;
        /// <summary>
        /// Repeating automatic check. The designer interval of 604,800,000 ms is one week; the
        /// interval-setting file replaces it whenever that file turns the check on.
        /// </summary>
        private System.Windows.Forms.Timer timer_AutoMessageShow;

        // ウィンドウの検索
        [DllImport("USER32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// The path fields must be filled here, before the Load handler, because nothing else sets
        /// them and every launch and version lookup uses them.
        /// </summary>
        public PriusUpdateCenter()
        {
            #region Form初期化

            // Formの初期化
            InitializeComponent();

            // 処理関数の初期化
            TS_Initialize_SetPath();
            // Parks the form at size 0 just past the bottom-right corner of the primary monitor,
            // so nothing can flash on screen before the Load handler sets the real bounds.
            TS_ShowSetting_Initialize();

            #endregion
        }

        #region 初期化

        #region パス初期化関数

        // 関数名：TS_Initialize_SetPath()
        // 説明  ：パス関係を初期化する
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Initialize_SetPath()
        {
            // 実行ファイルのパスを保持する．

            #region フォルダ位置のパス初期化
            m_strPath_Dir_Module = TS_Get_Path_MyDirectory(false);
            // Each path is the module folder, a backslash and a file name from the resources. If
            // the folder lookup failed, the folder is an empty string and each path begins with a
            // bare backslash.
            m_strPath_PriusUpdate = m_strPath_Dir_Module + @"\" + Resources.d_strPath_PriusUpdateExe;
            m_strPath_PriusUpdateSetting = m_strPath_Dir_Module + @"\" + Resources.d_strPath_SettingExe;
            m_strPath_PriusWfdts = m_strPath_Dir_Module + @"\" + Resources.d_strPath_prius_wfdtsExe;
            #endregion

            return;
        }

        // 関数名：TS_Get_Path_MyDirectory()
        // 説明  ：自分自身のパスを取得する
        // 引数  ：bool型　bShowMessage
        // 戻り値：string型　ファイルパス
        // 作成日：不明
        // 更新日：2010/09/27
        private string TS_Get_Path_MyDirectory(bool bShowMessage)
        {
            // ファイルパスを格納する変数を作成
            string strPath = "";

            // ファイルパスの取得に失敗したかを判定する符合を初期化する．
            bool bErrorCheck_GetPath = false;

            // Path.GetDirectoryName returns the folder without a trailing separator, which is why
            // the callers add the backslash themselves.
            try
            {
                // ファイルパスの取得
                strPath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            catch
            {
                // ファイルパスの取得に失敗した場合
                bErrorCheck_GetPath = true;
            }

            // The constructor passes false, so a failure here is silent and only shows up as the
            // empty result.
            if (bShowMessage)
            {
                // エラーメッセージを表示
                if (bErrorCheck_GetPath)
                {
                    MessageBox.Show("ファイルパスの取得に失敗しました。",
                            "ファイルパス取得エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // ファイルパスを返却
            return strPath;
        }
        #endregion

        #region Form初期化関数

        // 関数名：TS_ShowSetting_Initialize()
        // 説明  ：Formの初期設定を行う
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_ShowSetting_Initialize()
        {
            // Formの表示位置を設定する
            // この時点では画面外に置いておく．
            WindowState = FormWindowState.Normal;
            Size = new Size(0, 0);
            this.Visible = false;
            // The location equals the monitor's width and height, for example (1920, 1080) on a
            // 1920 by 1080 screen, which is just outside the visible area.
            Location = new Point(SystemInformation.PrimaryMonitorSize.Width,
                                        SystemInformation.PrimaryMonitorSize.Height);
            this.Refresh();
        }
        #endregion

        #region フォーム画面のロード時のイベント

        // 関数名：PriusUpdateCenter_Load()
        // 説明  ：画面ロード時の処理を行う．
        // 引数  ：Control sender
        // 　　　　イベント発信元
        // 引数  ：EventArgs e
        // 　　　　イベント引数
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void PriusUpdateCenter_Load(object sender, EventArgs e)
        {
            // Formの表示設定を行う
            TS_ShowSetting_Load();

            // プログラムが立ち上がるかをチェックして、プロジェクトを立ち上げる処理
            try
            {
                // ミューテックスを用いて格納／開放の順序を統合する
                // ミューテックスを取得する．
                m_mutex = new Mutex(false, @"Global\" + this.Name);

                // ミューテックスが所有されているかどうか取得する．
                if (m_mutex.WaitOne(0, false))
                {
                    // プロジェクトを立ち上げる．
                    TS_Load();
                }
                else
                {
                    // アプリケーションを終了させる
                    TS_Close();
                }
            }
            catch
            {
                // アプリケーションを終了させる
                TS_Close();
            }
        }

        // 関数名：TS_Load()
        // 説明  ：画面ロード時の処理を行う．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Load()
        {
            // アドミニストレーターモードへの切り替えをチェックする
            TS_AdminMode_Check();

            // タイマーの起動
            TS_Control_Timer_Load();
        }

        // 関数名：PriusUpdateCenter_Shown()
        // 説明  ：画面ロード時の処理を行う．
        // 引数  ：Control sender
        // 　　　　イベント発信元
        // 引数  ：EventArgs e
        // 　　　　イベント引数
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void PriusUpdateCenter_Shown(object sender, EventArgs e)
        {
            // 初期表示は一時的に非表示にする．
            this.Visible = false;
            // Hides the form right after its first display; from here on it becomes visible only
            // through TS_Form_Show_Opacity.
            this.Refresh();

        }

        // 関数名：TS_ShowSetting_Load()
        // 説明  ：Formの初期設定を行う
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_ShowSetting_Load()
        {
            // Formを表示させない．
            this.Visible = false;

            // 画面をフルスクリーンに変更  
            Size m_size = SystemInformation.PrimaryMonitorSize;

            // フルスクリーンににする．
            // 描画領域を指定
            int iSetX = m_size.Width - c_iFormWidth - c_iRightDistance;
            // With the full monitor size, for example 1920 by 1080, the form goes to X = 1920 -
            // 260 - 130 = 1530 and Y = 1080 - 130 - 20 = 930. TS_Form_Set_Position later uses the
            // working area instead, which leaves out the taskbar.
            int iSetY = m_size.Height - c_iFormHeight - c_iBottomDistance;
            // BoundsSpecified.All applies the location and the size in one call, so the form is
            // never briefly at the new position with its old size.
            this.SetBounds(iSetX, iSetY, c_iFormWidth, c_iFormHeight, BoundsSpecified.All);
            this.Refresh();
        }
        #endregion

        #endregion

        #region 終了関係関数

        // 関数名：TS_Close()
        // 説明  ：画面終了時の終了処理を書く．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Close()
        {
            // 透明度が０以上なら、透明にする
            if (Opacity > 0.0)
            {
                // The fade-out runs only when something is showing. A form that was never shown
                // keeps the designer's Opacity of 0 and goes straight to cleanup.
                TS_Form_Show_Hide();
            }

            // The icon is hidden and then disposed before Application.Exit, so it leaves the
            // notification area at once.
            notifyIcon1.Visible = false;

            // 使用終了
            notifyIcon1.Dispose();

            // ミューテックスを解放する（作成に失敗した場合は無い）
            if (m_mutex != null)
            {
                // Null when the Mutex constructor threw in the Load handler. A second instance,
                // which never owned its mutex, also comes here and just closes its handle.
                m_mutex.Close();
            }

            // WindowsFormを終了する
            Application.Exit();
        }

        #endregion

        #region 画面表示／非表示

        // 関数名：TS_Form_Show_Opacity()
        // 説明  ：画面表示関数
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Form_Show_Opacity()
        {
            // 再表示するために、一度画面位置を変更する．
            TS_Form_Set_Position();

            // 画面を表示させる．
            this.Visible = true;

            // Visible is set while Opacity may still be 0. The window only becomes seen at the
            // full-opacity step below, after it is placed, top-most and focused.
            this.Refresh();
            // Focus
            TopMost = true;
            // TopMost keeps the message above other windows until TS_Form_Show_Hide clears it.
            this.Focus();
            // Clearing ActiveControl leaves neither text box focused, so no caret or selection
            // appears in the read-only text.
            ActiveControl = null;

            // 全表示
            Opacity = 1.0;
            // Showing jumps straight to full opacity; only hiding is faded step by step.
            this.Refresh();

            // タイマー再開
            TS_Control_Timer_MessageHide_Restart();

        }

        // 関数名：TS_Form_Show_Hide()
        // 説明  ：画面非表示関数
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Form_Show_Hide()
        {
            // TopMost is cleared first so the fading window no longer covers other windows while
            // it disappears.
            TopMost = false;

            // テキスト表示を空欄に
            textBox1.Text = "";

            
            // 透明度を下げる
            double dMove = 0.1;
            // Steps the opacity down from 1.0 by 0.1 with a 10 ms sleep each time, about ten steps
            // or roughly 0.1 s, on the UI thread. Because 0.1 is not exact in binary, the last
            // value can be a tiny positive number, so Opacity is set to exactly 0.0 after the
            // loop.
            for (double i = 1.0; i >= 0; i -= dMove)
            {
                Opacity = i;
                this.Refresh();
                Thread.Sleep(10);
            }

            // 背景を透明に
            Opacity = 0.0;

            // 非表示
            this.Visible = false;

            // 最小化
            WindowState = FormWindowState.Minimized;
            // Minimizing after hiding means the next show must reset WindowState to Normal, which
            // TS_Form_Set_Position does before placing the form.
            this.Refresh();

            // タイマー終了
            timer_MessageHide.Stop();
        }

        #endregion

        #region 画面表示位置関連

        // 関数名：TS_Form_Set_Position()
        // 説明  ：表示位置変更関数
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Form_Set_Position()
        {
            // Formをノーマルモードにする
            WindowState = FormWindowState.Normal;

            int iScreenWidth;
            int iScreenHeight;
            int iSetX;
            int iSetY;

            // WorkingArea excludes the taskbar. On a 1920 by 1080 screen with a 40-pixel bottom
            // taskbar, the working height is 1040, so the form lands at X = 1530 and Y = 1040 -
            // 130 - 20 = 890.
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            iScreenWidth = rect.Width;
            iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            // 描画領域を指定
            iSetX = iScreenWidth - c_iFormWidth - c_iRightDistance;
            iSetY = iScreenHeight - c_iFormHeight - c_iBottomDistance;
            // Placing the form again on every show follows any change of resolution or taskbar
            // since the previous message.
            this.SetBounds(iSetX, iSetY, c_iFormWidth, c_iFormHeight, BoundsSpecified.All);
            this.Refresh();
        }

        #endregion

        #region アドミンモード関係

        // 関数名：TS_AdminMode_Check()
        // 説明  ：起動引数がアドミンモードで起動するかを確認する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_AdminMode_Check()
        {
            // 起動引数を取得して、アドミンモードで起動するかを判定する．
            try
            {
                // GetCommandLineArgs puts the program path at index 0, so index 1 is the first
                // real argument. Only that argument is compared with the admin resource, exactly
                // and case-sensitively; later arguments are ignored.
                if (Environment.GetCommandLineArgs().Length > 1)
                {
                    string strArg = Environment.GetCommandLineArgs()[1];
                    if (strArg == Resources.d_strArg_Admin)
                    {
                        TS_AdminMode_Set();
                    }
                }
            }
            catch
            {

            }
        }

        // 関数名：TS_AdminMode_Set()
        // 説明  ：アドミンモードで起動するかを確認する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_AdminMode_Set()
        {
            // アドミンモードで起動する．
            m_bRun_Admin = true;

            // ツールメニューを使用可能にする。
            // ツールメニューを表示させる．
            ToolStripMenuItem_Main.Enabled = true;
            // The designer creates the detail menu item disabled and hidden; this is the only
            // place that turns it on.
            ToolStripMenuItem_Main.Visible = true;
        }

        #endregion

        #region タイマー処理

        // 関数名：TS_Control_Timer_Load()
        // 説明  ：アプリケーションの起動タイマー、接続タイマーを作動させる．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Control_Timer_Load()
        {
            // 設定の取得
            if (TS_File_Read_AutoConnectSetting_from_acsetting_dat())
            {
                // 自動接続の起動タイマーを作動させる．
                timer_Boot.Start();

                // 判定
                if (TS_File_Read_IntervalConnectSetting_from_icsetting_dat())
                {
                    // 自動確認のタイマーを作動させる．
                    timer_AutoMessageShow.Start();
                }
            }
        }

        // 関数名：timer_Boot_Tick()
        // 説明  ：自動接続の起動タイマーイベントハンドラ．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void timer_Boot_Tick(object sender, EventArgs e)
        {
            // TS_InfoCheck_Start_for_Load passes true, so a refused start-up check shows nothing.
            // The Stop after it makes this timer fire only once per run.
            TS_InfoCheck_Start_for_Load();

            // タイマー終了
            timer_Boot.Stop();
        }

        // 関数名：timer_AutoMessageShow_Tick()
        // 説明  ：自動接続のイベントハンドラ．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void timer_AutoMessageShow_Tick(object sender, EventArgs e)
        {
            // Each tick runs the same quiet check as start-up. The timer keeps repeating at the
            // interval taken from the interval-setting file until a settings reload stops it.
            TS_InfoCheck_Start_for_Load();
        }

        // 関数名：timer_MessageHide_Tick()
        // 説明  ：メッセージを消すイベントハンドラ．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void timer_MessageHide_Tick(object sender, EventArgs e)
        {
            // TS_Form_Show_Hide already stops this timer; stopping a stopped timer has no effect.
            TS_Form_Show_Hide();

            //タイマー終了
            timer_MessageHide.Stop();
        }

        #region タイマー処理 ： timer_AutoMessageShow 関連の制御

        // 関数名：TS_Control_Timer_AutoMessageShow_Set_IntervalTime()
        // 説明  ：自動接続のインターバルタイマーをセットする．
        // 引数  ：string型　strIntervalTime
        // 　　　　インターバル時間
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Control_Timer_AutoMessageShow_Set_IntervalTime(string strIntervalTime)
        {
            // インターバルタイム初期化
            int iIntervalTime = 60 * 60 * 24 * 7 * 1000;

            // The default and the fallback in the catch are 604,800,000 ms, one week, the same
            // value the designer gives the timer. A string with no known unit keeps this default.
            // A null string throws at IndexOf, and a time too long for an int throws, so these also
            // end up as one week; so does a time that is not a whole number above 0.
            try
            {
                //------------------------
                // 時間のフォーマットチェック

                // 定数テーブル
                int iTimeZoneTableNum = 4;
                // Unit suffixes are tried in this order and the first one found wins. For example,
                // "3日" matches index 2, is reduced to "3" and gives 3 × 86,400,000 = 259,200,000
                // ms, while "90分" gives 90 × 60,000 = 5,400,000 ms.
                string[] strTimeTable = new string[iTimeZoneTableNum];
                strTimeTable[0] = "分";
                strTimeTable[1] = "時間";
                strTimeTable[2] = "日";
                strTimeTable[3] = "週間";

                for (int i = 0; i < iTimeZoneTableNum; i++)
                {
                    // Only the matched suffix is removed. "1時間30分" matches "分" first and leaves
                    // "1時間30", which fails conversion and gives -1, so the one-week fallback below
                    // applies.
                    if (strIntervalTime.IndexOf(strTimeTable[i]) >= 0)
                    {
                        // ２つ以上時間が含まれていることはない．

                        // 数字のみにする
                        strIntervalTime = strIntervalTime.Replace(strTimeTable[i], "");

                        // 数字の文字列を数値変換
                        int iTime = TS_Int_Get_from_String(strIntervalTime);

                        // 数値に変換した時間から、ミリ秒に変換する．
                        if (i == 0)
                        {
                            // The products are checked int arithmetic. They fit only up to 35791
                            // minutes, 596 hours, 24 days or 3 weeks; for example, 3 weeks is
                            // 1,814,400,000 ms, and 4 weeks would pass 2,147,483,647 and throw.
                            iIntervalTime = checked(iTime * 60 * 1000);   // 分
                            // Each break ends the search, so at most one unit is applied to the
                            // interval.
                            break;
                        }
                        else if (i == 1)
                        {
                            iIntervalTime = checked(iTime * 60 * 60 * 1000); // 時間
                            break;
                        }
                        else if (i == 2)
                        {
                            iIntervalTime = checked(iTime * 60 * 60 * 24 * 1000); // 日
                            break;
                        }
                        else if (i == 3)
                        {
                            iIntervalTime = checked(iTime * 60 * 60 * 24 * 7 * 1000); // 週間
                            break;
                        }
                    }
                }

            }
            catch
            {
                // エラーが出ていた場合は 一週間間隔タイマーを付ける．
                iIntervalTime = 60 * 60 * 24 * 7 * 1000;    // 週間
            }

            // ０以下の時間（数字でない場合は -1）の場合も 一週間間隔タイマーを付ける．
            if (iIntervalTime <= 0)
            {
                iIntervalTime = 60 * 60 * 24 * 7 * 1000;    // 週間
            }

            // インターバルタイマーを決定
            timer_AutoMessageShow.Interval = iIntervalTime;

            // タイマー終了
            timer_AutoMessageShow.Stop();
            // The method ends with the timer stopped, so callers must start it after reading the
            // setting, as TS_Control_Timer_Load and TS_Control_Timer_AutoMessageShow_Restart do.
            // The new interval counts from that Start.
            return;
        }
        #endregion

        #region タイマー処理 ： timer_MessageHide 関連の制御

        // 関数名：TS_Control_Timer_AutoMessageShow_Restart()
        // 説明  ：設定を読み込んで、timer_AutoMessageShow タイマーの再起動．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Control_Timer_AutoMessageShow_Restart()
        {
            // 自動接続設定があるかを確認する．
            if (TS_File_Read_AutoConnectSetting_from_acsetting_dat())
            {
                // 自動確認設定があるかを確認する．
                if (TS_File_Read_IntervalConnectSetting_from_icsetting_dat())
                {
                    // タイマー終了
                    timer_AutoMessageShow.Stop();
                    // The setting read above already stopped the timer; starting it here begins a
                    // full new interval. After the settings program closes, the next automatic
                    // check is therefore one whole interval away.
                    timer_AutoMessageShow.Start();
                }
                else
                {
                    // タイマー終了
                    timer_AutoMessageShow.Stop();
                }
            }
            else
            {
                // タイマー終了
                timer_AutoMessageShow.Stop();
            }
        }

        // 関数名：TS_Control_Timer_MessageHide_Restart()
        // 説明  ：再表示してタイマーを再起動する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Control_Timer_MessageHide_Restart()
        {
            // タイマー停止
            timer_MessageHide.Stop();
            // タイマー再開
            timer_MessageHide.Start();
        }
        #endregion

        #endregion

        #region 画面表示制御
        // 関数名：TS_Control_Textbox_SetAndShow_Text()
        // 説明  ：メイン画面のテキストボックスに表示する文字列を決定して、画面を表示させる
        // 　　　　画面表示時間を更新する．
        // 引数  ：string型　strText
        // 　　　　文字列
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Control_textbox_SetAndShow_Text(string str)
        {
            // テキストボックス１への表示
            textBox1.Text = str;
            // Order matters: TS_PriusUpdate_ShowStatus_Check reads textBox1.Text, so the new text
            // must be set before that check and before the fade-in.
            textBox1.Refresh();

            // 表示の判定
            TS_PriusUpdate_ShowStatus_Check();

            // 透明度を１にして表示させる．
            TS_Form_Show_Opacity();

            // タイマーを再スタートする．
            TS_Control_Timer_MessageHide_Restart();
        }

        #endregion

        #region 設定値取得
        // 関数名：TS_File_Read_AutoConnectSetting_from_acsetting_dat()
        // 説明  ：自動接続の設定ファイルから設定ファイルを取得する
        // 　　　　設定が "false" の場合のみ、自動接続の設定は false とする．
        // 引数  ：なし
        // 戻り値：bool型　bResult
        // 　　　　true 自動接続 on / false 自動接続 off
        // 作成日：不明
        // 更新日：2010/09/27
        private bool TS_File_Read_AutoConnectSetting_from_acsetting_dat()
        {
            // 変数初期化
            bool bResult = true;

            // ファイルパスを抽出
            string strPath = Resources.d_strPath_AutoConnectSetting;
            // The file is read as UTF-8 with the byte step of TS_String_Get_from_File, then the
            // tag's content is lowercased. Only the exact result "false" turns automatic
            // connection off, so a missing file, a missing tag or any other value leaves it on.
            string strStart = Resources.d_strDelimiter_AutoConnect;

            // ファイルから抽出
            string strText = TS_GetSubString_from_File(strPath, strStart, false, true, true, false);

            // 文字列による判定
            if (strText == "false")
            {
                bResult = false;
            }

            // 戻り値を返却
            return bResult;
        }

        // 関数名：TS_File_Read_IntervalConnectSetting_from_icsetting_dat()
        // 説明  ：インターバル接続の設定ファイルから設定ファイルを取得する
        // 　　　　ファイルが存在しなければ、インターバル接続の設定は false とする．
        // 引数  ：なし
        // 戻り値：bool型　bResult
        // 　　　　true インターバル接続 on / false インターバル接続 off
        // 作成日：不明
        // 更新日：2010/09/27
        private bool TS_File_Read_IntervalConnectSetting_from_icsetting_dat()
        {
            // 変数初期化
            bool bResult = false;

            // ファイルパスを抽出
            string strPath = Resources.d_strPath_IntervalConnectSetting;
            // Both values come from the same Shift-JIS file with no byte step. The on/off value is
            // lowercased; the interval text keeps its case.
            string strStart1 = Resources.d_strDelimiter_IntervalConnect;
            string strStart2 = Resources.d_strDelimiter_IntervalTime;

            // ファイルから抽出
            string strText1 = TS_GetSubString_from_File(strPath, strStart1, true, false, true, false);
            // The interval text is read every time but applied only when the switch reads "true".
            // Applying it sets the timer's interval and leaves the timer stopped for the caller to
            // start.
            string strText2 = TS_GetSubString_from_File(strPath, strStart2, true, false, false, false);

            // 文字列判定
            if (strText1 == "true")
            {
                // インターバル接続を ON にする．
                bResult = true;
            
                // タイマーのインターバル間隔を設定する．
                TS_Control_Timer_AutoMessageShow_Set_IntervalTime(strText2);
            }

            // 戻り値を返却
            return bResult;
        }

        // 関数名：TS_Int_Get_from_String()
        // 説明  ：数値に変換可能な文字列から数値に変換する．
        // 　　　　-1 は 数値変換失敗 もしくは 空白の文字列
        // 引数  ：string 型　str
        // 　　　　変換対象文字列
        // 戻り値：int型　iResult
        // 　　　　変換後の値（-1 は 数値変換失敗）
        // 作成日：不明
        // 更新日：2010/09/27
        private int TS_Int_Get_from_String(string str)
        {
            // 変数初期化
            int iResult = -1;

            // Convert.ToInt32 turns "12" into 12 and throws for "" or "abc", which become -1. A
            // null string gives 0 without throwing, so callers that test for >= 1 treat null as no
            // items.
            try
            {
                iResult = Convert.ToInt32(str);
            }
            catch
            {
                iResult = -1;
            }

            return iResult;
        }

        // 関数名：TS_Get_SubString()
        // 説明  ：指定した文字列の位置から部分文字列を取得する
        // 引数  ：string型　strText
        // 　　　　対象の文字列
        // 引数  ：string型　strStart
        // 　　　　部分文字列の開始文字列
        // 引数  ：string型　strEnd
        // 　　　　部分文字列の終了文字列
        // 引数  ：int型　iStartPos
        // 　　　　抽出開始位置
        // 引数  ：bool型　bInStartString
        // 　　　　文字抽出に開始文字列を含める含めないの判別
        // 戻り値：部分文字列が取得できなかった場合
        //               null ( strSI ) / -1 ( iSI )
        // 　　　　取得可能だった場合
        //               取得できた文字列 ( strSI )
        //               開始文字列の塊の初期文字の位置( iSI )
        // 作成日：不明
        // 更新日：2010/09/27
        public static string_int TS_Get_SubString(string strText
                                                , string strStart
                                                , string strEnd
                                                , int iStartPos
                                                , bool bInStartString
                                                , bool bShowMessage)
        {
            // Cuts out the text between the first strStart at or after iStartPos and the next
            // strEnd. For example, "<a>xyz</a>" with "<a>" and "</a>" gives start 0, end 6 and the
            // text "xyz" from index 3 with length 3, or "<a>xyz" when bInStartString is true; iSI
            // is the start tag's index.
            string_int result;
            result.strSI = null;
            result.iSI = -1;
            
            // エラー符合
            bool bErrorCheck = false;

            try
            {
                // Null arguments, or a start position at or past the end of the text, keep the
                // not-found result without searching.
                if (strText == null
                    || strStart == null
                    || strEnd == null
                    || iStartPos >= strText.Length)
                {
                }
                else
                {
                    // 開始文字列塊の初期文字の位置を格納
                    int iStartSting = strText.IndexOf(strStart, iStartPos);

                    // 終了文字列塊の初期文字の位置を格納
                    int iEndSting = strText.IndexOf(strEnd, (iStartSting + 1));

                    // The end search begins one character past the start of the start tag, so the
                    // start tag can never match itself as the end. An end found inside or right
                    // after the start tag also counts as not found: "<a></a>" gives end 3, which
                    // equals 0 + 3, so empty content returns null rather than "".
                    if (iStartSting < 0)
                    {
                        // 抽出する文字列がなかった場合の戻り値が保持されている．
                    }
                    else if (iEndSting <= (iStartSting + strStart.Length))
                    {
                        // 開始文字列と終了文字列が重なっているのは指定した文字列
                        // ではない可能性が高い．
                        // 検索ヒットなしは抽出する文字列がなかった場合の戻り値が保持されている．
                    }
                    else
                    {
                        // 戻り値を変更
                        result.iSI = iStartSting;

                        int iSubStringTopPos = 0;
                        int iSubStringLength = 0;

                        if (!bInStartString)
                        {
                            //「含めない」場合
                            iSubStringTopPos = iStartSting + strStart.Length;
                            iSubStringLength = iEndSting - iSubStringTopPos;
                        }
                        else
                        {
                            //「含める」場合
                            iSubStringTopPos = iStartSting;
                            iSubStringLength = iEndSting - iSubStringTopPos;
                        }

                        // If Substring threw, iSI would already hold the start index while strSI
                        // stayed null. The catch then shows a message box only when bShowMessage
                        // is true.
                        result.strSI = strText.Substring(iSubStringTopPos
                                                                    , iSubStringLength);
                    }
                }
            }
            catch
            {
                // エラー符合変更
                bErrorCheck = true;
            }

            // メッセージの表示
            if (bShowMessage)
            {
                // エラーメッセージの表示
                if (bErrorCheck)
                {
                    MessageBox.Show("部分文字列抽出に失敗しました。",
                            "部分文字列抽出エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        // 関数名：TS_Get_EndDelimiter()
        // 説明  ：部分文字列を取得するための終了文字列を生成する
        // 引数  ：string型　strText
        // 　　　　目的の部分文字列の開始文字列
        // 引数  ：bool型　bShowMessage
        // 　　　　メッセージを表示するかどうか
        // 戻り値：生成できた時
        // 　　　　　開始文字列 "<～>" ⇒ 終了文字列 "</～>"
        // 　　　　生成できなかった時
        // 　　　　　null
        // 作成日：不明
        // 更新日：2010/09/27
        public static string TS_Get_EndDelimiter(string strText
                                                            , bool bShowMessage)
        {
            bool bErrorCheck = false;

            string strResult = null;

            // Builds the end tag by replacing every '<' with "</", so "<Auto>" becomes "</Auto>",
            // and a string with several '<' gets a slash after each. Null or empty input returns
            // null, which TS_Get_SubString treats as not found.
            if (strText != null && strText != "")
            {
                try
                {
                    strResult = strText.Replace("<", "</");
                }
                catch
                {
                    bErrorCheck = true;
                }

                if (bShowMessage)
                {
                    // エラーメッセージの表示
                    if (bErrorCheck)
                    {
                        MessageBox.Show("文字列の置換に失敗しました。",
                                "文字列置換エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            return strResult;
        }

        // 関数名：TS_GetSubString_from_File()
        // 説明  ：指定したパスから部分文字列を取得する
        // 引数  ：string型　strPath
        // 　　　　参照するファイルパス
        // 引数  ：string型　strStartText
        // 　　　　部分文字列の開始文字列
        // 引数  ：bool型　bInStartString
        // 　　　　文字抽出に開始文字列を含める含めないの判別
        // 戻り値：アドレスが取得できなかった場合
        //               空欄
        // 　　　　アドレスが取得できた場合
        //               取得したアドレス
        // 作成日：不明
        // 更新日：2010/09/27
        private string TS_GetSubString_from_File(string strPath
                                                    , string strStart
                                                    , bool bShiftJIS
                                                    , bool bCodeChange
                                                    , bool bLower
                                                    , bool bShowMessage)
        {
            // 戻り値
            string strResult = "";

            // The whole file is read on every call, so a caller that needs four values reads the
            // same file four times.
            try
            {
                // ファイルが存在するか
                if (File.Exists(strPath))
                {
                    // ファイルを読み込む

                    if (!bShiftJIS)
                    {
                        // UTF8 のファイル
                        strResult = TS_File_Read_Format_UTF8(strPath, bCodeChange, bShowMessage);
                    }
                    else
                    {
                        // SHIT_JIS のファイル
                        strResult = TS_File_Read_Format_SHIFTJIS(strPath, bShowMessage);
                    }

                    // An empty or null read becomes "" and skips the tag search.
                    if (strResult != null && strResult != "")
                    {
                        // On a missing tag the two branches differ. The lowercase branch calls
                        // ToLower on a null strSI, which throws, and the catch returns "". The
                        // other branch returns null. Callers compare with ==, so both fail the
                        // same tests.
                        if (bLower)
                        {
                            // 文字列抽出
                            strResult = (TS_Get_SubString(strResult, strStart
                                                                        , TS_Get_EndDelimiter(strStart, true)
                                                                        , 0
                                                                        , false, false).strSI).ToLower();
                        }
                        else
                        {
                            // 文字列抽出
                            strResult = TS_Get_SubString(strResult, strStart
                                                                        , TS_Get_EndDelimiter(strStart, true)
                                                                        , 0
                                                                        , false, false).strSI;
                        }
                    }
                    else
                    {
                        strResult = "";
                    }
                }
            }
            catch
            {
                // エラーメッセージを入れる
                strResult = "";
            }

            // 戻り値を返却
            return strResult;
        }
        #endregion

        #region ファイル読み込み

        // 関数名：TS_File_Read_Format_UTF8()
        // 説明  ：指定したパスから UTF8 アドレスを取得する
        // 引数  ：string型　strPath
        // 　　　　参照するファイルパス
        // 戻り値：アドレスが取得できなかった場合
        //               空欄
        // 　　　　アドレスが取得できた場合
        //               取得したアドレス
        // 作成日：不明
        // 更新日：2010/09/27
        private string TS_File_Read_Format_UTF8(string strPath, bool bCodeChange, bool bShowMessage)
        {
            // ファイルを読み込む
            string strText = TS_String_Get_from_File(strPath, false, bCodeChange);

            // エラー判定とエラーメッセージの表示
            TS_ErrorCheck_File_Read(bShowMessage, strText);

            // TS_ErrorCheck_File_Read shows a box only when asked and the text is empty; every
            // call path in this file passes false.
            return strText;
        }

        // 関数名：TS_File_Read_Format_SHIFTJIS()
        // 説明  ：指定したパスから SHIFTJIS アドレスを取得する
        // 引数  ：string型　strPath
        // 　　　　参照するファイルパス
        // 戻り値：アドレスが取得できなかった場合
        //               空欄
        // 　　　　アドレスが取得できた場合
        //               取得したアドレス
        // 作成日：不明
        // 更新日：2010/09/27
        private string TS_File_Read_Format_SHIFTJIS(string strPath, bool bShowMessage)
        {
            // ファイルを読み込む
            string strText = TS_String_Get_from_File(strPath, true, false);

            // エラー判定とエラーメッセージの表示
            TS_ErrorCheck_File_Read(bShowMessage, strText);

            return strText;
        }

        /// <summary>
        /// 指定したパスのファイルから文字列を取得する．
        /// </summary>
        /// <param name="strPath">ファイルパス</param>
        /// <param name="bShiftJIS">文字コードが ShiftJIS ならば true 文字コードが UTF-8 ならば false</param>
        /// <param name="bCodeChange"> true は UTF-8 用のフォーマットで読み込んだテキストをコード変換する </param>
        /// <returns>ファイルから抽出した文字列</returns>
        private string TS_String_Get_from_File(string strPath
                        , bool bShiftJIS
                        , bool bCodeChange)
        {
            // ファイルの読み込み
            string strText = "";
            // The reader is declared outside the try so the finally block can close it when
            // reading throws. Closing it again after the normal Close has no effect.
            StreamReader sr = null;

            try
            {
                if (bShiftJIS)
                {
                    sr = new StreamReader(strPath, Encoding.GetEncoding("shift_jis"));
                }
                else
                {
                    sr = new StreamReader(strPath, Encoding.UTF8);
                }

                if (sr != null)
                {
                    strText = sr.ReadToEnd();
                    sr.Close();
                }

                if (!bShiftJIS)
                {
                    if (bCodeChange)
                    {
                        // When bCodeChange is set, the decoded text is encoded back into UTF-8
                        // bytes, each byte is XORed with 60, and the bytes are decoded as UTF-8
                        // again. Only the automatic-connection setting read asks for this, and
                        // Shift-JIS reads skip it.
                        byte[] buffer = Encoding.UTF8.GetBytes(strText);

                        for (int i = 0; i < buffer.Length; i++)
                        {
                            buffer[i] ^= 60;
                        }

                        strText = Encoding.UTF8.GetString(buffer);
                    }
                }
            }
            catch
            {
                // エラーメッセージを入れる
                strText = "";
            }
            finally
            {
                // 失敗した場合も閉じる
                if (sr != null)
                {
                    sr.Close();
                }
            }

            // Any failure, such as a missing or locked file or an encoding error, returns ""
            // rather than null.
            return strText;
        }

        // 関数名：TS_ErrorCheck_File_Read()
        // 説明  ：ファイル読み込み時のエラー処理
        // 引数  ：bool型　bShowMessage
        // 　　　　メッセージボックスを表示させるか
        // 引数  ：string型　str
        // 　　　　探索文字列
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_ErrorCheck_File_Read(bool bShowMessage, string str)
        {
            // A box appears only when it was asked for and the read produced exactly "".
            if (bShowMessage)
            {
                // エラーメッセージ表示
                if (str != null && str == "")
                {
                    TS_Message_Show_Error_File_Read();
                }
            }
        }

        // 関数名：TS_Message_Show_Error_File_Read()
        // 説明  ：ファイル読み込み時のエラーが起こったことを通知する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_Message_Show_Error_File_Read()
        {
            // エラーメッセージの表示
            MessageBox.Show("ファイル読み込みエラー",
                "PriusUpdateCenter",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region アプリ状態チェック関数

        // 関数名：TS_InfoCheck_Start_for_Load()
        // 説明  ：インターネット接続情報を取得して、エラーメッセージを返す．
        // 　　　　接続動作の無いようエラーメッセージを表示しない．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_InfoCheck_Start_for_Load()
        {
            // 情報取得
            TS_InfoCheck_Start(true);
        }

        // 関数名：TS_InfoCheck_Start_for_UserAction()
        // 説明  ：インターネット接続情報を取得して、エラーメッセージを返す．
        //  　　　 エラー時はその旨を返す．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_InfoCheck_Start_for_UserAction()
        {
            // 情報の取得
            TS_InfoCheck_Start(false);
        }

        // 関数名：TS_InfoCheck_Start()
        // 説明  ：ユーザーからの任意の接続か否かを判定して、エラーが無い場合は情報取得を行う．
        // 引数  ：bool型　bLoad
        // 　　　　起動時に情報取得しているか
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_InfoCheck_Start(bool bLoad)
        {
            // アプリケーションの起動状態からエラーメッセージ
            //  （現在録画中、現在プリウスアップデートプログラム起動中、現在MCE起動中）
            // メッセージの表示
            bool bNavi = TS_InfoStatus_Check_Navistation_NotRecording(); // ナビ録画中
            // On the start-up and timer path (bLoad true), a check runs only when no recording
            // mutex is held, no Windows Media Center window exists and the update program's mutex
            // is free. Otherwise nothing is shown.
            bool bMce = TS_InfoStatus_Check_MediaCenter_NotRunning(); // MCE 起動中
            // All three probes run on both paths, but the user path below looks only at bPup. It
            // shows a message for each refusal: automatic connection off, or the update program
            // running.
            bool bPup = TS_InfoStatus_Check_PriusUpdate_NotRunning(); // PUP 起動中

            // ロード時
            if (bLoad)
            {
                // 各エラーメッセージを表示するか
                if (bNavi && bMce && bPup)// 共にエラーメッセージを表示しない。
                {
                    // 接続や情報取得を行う．
                    TS_InfoCount_Get_for_Load();
                }
            }
            else
            {
                // 接続のされていない時
                if (!TS_File_Read_AutoConnectSetting_from_acsetting_dat())
                {
                    // オープン設定ではない状態で手動チェック起動した際の表示
                    TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_InternetConnect);
                    // Returning here skips the fetch when automatic connection is off. Clicking
                    // that exact message later starts TS_InfoCount_Get_for_UserAction directly
                    // through textBox1_Click.
                    return;
                }
                else if (bPup)
                {
                    // 接続のあるような設定の時にプロバイダーに接続しているか判定する．
                    TS_InfoCount_Get_for_UserAction();
                }
                else
                {
                    // Prius アップデートが起動中であるその旨を伝える．
                    TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_PriusUpdateRunning);
                }
            }
        }

        // 関数名：TS_InfoCount_Get_for_Load()
        // 説明  ：アプリケーション起動時にネット接続を行う．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_InfoCount_Get_for_Load()
        {
            // Prius アップデートプログラムが起動していないか
            if (TS_InfoStatus_Check_PriusUpdate_NotRunning())
            {
                // ここでインフォメーション情報の取得を行う．
                TS_File_Read_Info_from_pup_infocount_DAT(false);
            }
        }

        // 関数名：TS_InfoCount_Get_for_UserAction()
        // 説明  ：手動で応答でネット接続を行う．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_InfoCount_Get_for_UserAction()
        {
            // Prius アップデートプログラムが起動していないか
            if (TS_InfoStatus_Check_PriusUpdate_NotRunning())
            {
                // 「情報取得中」と表示させる．
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingInfoNum);

                // ここでインフォメーション情報の取得を行う．
                TS_File_Read_Info_from_pup_infocount_DAT(true);
            }
            else
            {
                // 「プリウスアップデート起動中」と表示
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_PriusUpdateRunning);
            }
        }

        // 関数名：TS_File_Read_Info_from_pup_infocount_DAT()
        // 説明  ：PriusUpdate.exe に引数を与えて、接続での情報を取得する．
        // 引数  ：bool型　bShowMessage_NoInfo
        // 　　　　情報が無い場合やエラー時にメッセージを表示するか
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_File_Read_Info_from_pup_infocount_DAT(bool bShowMessage_NoInfo)
        {
            // Process クラスを使用して「Web 掲示板情報の取得」をするプロセスを起動する．
            bool bExecPUP = TS_Exec_OtherForm(m_strPath_PriusUpdate
                                                            , m_strPath_Dir_Module
                                                            , Resources.d_strArg_InfoNum
                                                            , true, false);

            // プロセスが起動したらファイル指定参照を始める．
            if (bExecPUP)
            {
                // 参照するファイルパス
                string strPath = Resources.d_strPath_InfoNum;

                // The launch above waits for the update program to exit; then this loop checks for
                // the result file up to 120 times, 500 ms apart, blocking the UI thread. After 60
                // seconds it stops waiting but still reads, and a missing file just yields empty
                // values.
                for (int i = 0; i < c_iTimeOut; i++)
                {
                    // ファイルが存在するか

                    try
                    {
                        if (File.Exists(strPath))
                        {
                            // for文から抜けて、ファイルを読みに行く。
                            break;
                        }
                    }
                    catch
                    {
                        // エラーを無視する。
                    }

                    // 指定したファイルが無ければ、処理を相手に受け渡してWaitをかけて回避する
                    Thread.Sleep(500);
                }

                // 部分文字列を抽出するための文字列
                string strDel_Text = Resources.d_strDelimiter_InfoNum_Text;
                // The four tags are looked up separately in the same Shift-JIS file. Only
                // strNetResult's value is lowercased, so it matches "true" in any letter case.
                string strDel_Num = Resources.d_strDelimiter_InfoNum_Sum;
                string strDel_Net = Resources.d_strDelimiter_GetInfoServerURL;
                string strDel_ConnectState = Resources.d_strDelimiter_InfoServerState;

                // ファイルから抽出
                string strTextResult = TS_GetSubString_from_File(strPath
                                                                                , strDel_Text
                                                                                , true, false, false, false);
                string strNumResult = TS_GetSubString_from_File(strPath
                                                                                , strDel_Num
                                                                                , true, false, false, false);
                string strNetResult = TS_GetSubString_from_File(strPath
                                                                                , strDel_Net
                                                                                , true, false, true, false);
                string strConectState = TS_GetSubString_from_File(strPath
                                                                                , strDel_ConnectState
                                                                                , true, false, false, false);

                // 接続判定
                if (strConectState != null && strConectState == "1")
                {
                    // 通信エラーの発生を通知する．
                    // ロード時接続エラーは表示しない．
                    // マニュアル接続は、接続エラーは表示する。

                    if (bShowMessage_NoInfo)
                    {
                        // State "1" is reported as a connection error only for user requests. On
                        // the start-up path it falls through, so state "1" with a net value of
                        // "true" and a count of 1 or more still shows the text.
                        TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_InternetConnect_Error);
                        return;
                    }
                }

                if (strConectState != null && strConectState == "0")
                {
                    if (bShowMessage_NoInfo)
                    {
                        // 取得できる情報がないことを通知する．
                        TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingInfoNum_None);
                        // State "0" ends a user request with the nothing-to-show message; the
                        // start-up path again falls through to the checks below.
                        return;
                    }
                }

                // Trace: net "true" with count "3" shows the text value on both paths. Net "true"
                // with count "0", or with a missing count (0 or -1), shows the none message only
                // for a user request. Any other net value is handled the same way as no items.
                if (strNetResult != null && strNetResult == "true")
                {
                    // 取得できる情報がない場合は表示しない（Load 時判定）
                    if (TS_Int_Get_from_String(strNumResult) >= 1)
                    {
                        // 表示する．
                        TS_Control_textbox_SetAndShow_Text(strTextResult);
                    }
                    else
                    {
                        if (bShowMessage_NoInfo)
                        {
                            // エラーメッセージ
                            TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingInfoNum_None);
                        }
                    }
                }
                else
                {
                    // エラー時は表示
                    if (bShowMessage_NoInfo)
                    {
                        // エラーメッセージ
                        TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingInfoNum_None);
                    }
                }
            }
        }

        // 関数名：TS_PriusUpdate_ShowStatus_Check()
        // 説明  ：Prius アップデートプログラムを起動する要素があるか判定する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_PriusUpdate_ShowStatus_Check()
        {
            // Prius アップデートを開始する必要があるかチェックする．
            try
            {
                // IndexOf is a substring test, so the flag is set when the invitation appears
                // anywhere in the text, for instance inside a longer fetched message.
                if (textBox1.Text.IndexOf(Resources.d_strMessage_ShowPriusUpdate) >= 0)
                {
                    // Prius アップデートのボタンを押せるようにする．
                    m_bShow_PriusUpdate = true;
                }
                else
                {
                    // Prius アップデートのボタンを押せないようにする  
                    m_bShow_PriusUpdate = false;

                }
            }
            catch
            {
                // Prius アップデートのボタンを押せないようにする  
                m_bShow_PriusUpdate = false;
            }
        }

        // 関数名：TS_InfoStatus_Check_Navistation_NotRecording()
        // 説明  ：Prius ナビによる録画が行われていないかを知らせる．
        // 引数  ：なし
        // 戻り値：bool 型 bResult
        // 　　　　録画中 / 録画なし
        // 作成日：不明
        // 更新日：2010/09/27
        private bool TS_InfoStatus_Check_Navistation_NotRecording()
        {
            // 録画中に取得した場合に、falseを返却
            bool bResult = true;

            // A named mutex is opened or created and tried with a zero wait. Acquiring it means no
            // other process holds it, so it is released at once and true is returned, while a
            // failed try returns false. Any exception, an abandoned mutex included, leaves the
            // result true.
            try
            {
                // ミューテックス を取得する．
                Mutex mutexNavi = new Mutex(false, @"Global\PRIUSEPG_REC_MUTEX_NAME");

                // ミューテックス が所有されているかどうかを取得する．
                if (!mutexNavi.WaitOne(0, false))
                {
                    // すでにナビ録画ミューテックスが取得されている場合
                    bResult = false;
                }
                else
                {
                    // 取得したミューテックスを手放す
                    mutexNavi.ReleaseMutex();
                }

                // ミューテックスを解放
                mutexNavi.Close();

            }
            catch
            {
            }

            return bResult;
        }

        // 関数名：TS_InfoStatus_Check_MediaCenter_NotRunning()
        // 説明  ：WindowsMediaCenter の起動を確認できるか判定する．
        // 引数  ：なし
        // 戻り値：bool 型 bResult
        // 　　　　起動中 / 未起動
        // 作成日：不明
        // 更新日：2010/10/06
        private bool TS_InfoStatus_Check_MediaCenter_NotRunning()
        {
            bool bResult = true;

            // 初期化
            IntPtr hWnd = IntPtr.Zero;

            // WMC 起動の確認
            hWnd = FindWindow("eHome Render Window", "Windows Media Center");
            // FindWindow needs both the window class and the title to match exactly; IntPtr.Zero
            // means no such window exists.
            if (hWnd != IntPtr.Zero)
            {
                bResult = false;
            }

            return bResult;

        }

        // 関数名：TS_InfoStatus_Check_PriusUpdate_NotRunning()
        // 説明  ：Prius アップデートプログラムが起動していないかを判定する．
        // 引数  ：なし
        // 戻り値：bool 型 bResult
        // 　　　　起動中 / 未起動
        // 作成日：不明
        // 更新日：2010/10/06
        private bool TS_InfoStatus_Check_PriusUpdate_NotRunning()
        {
            bool bResult = true;

            // Same zero-wait probe as the recording check, on the Global\PriusUpdate mutex. True
            // means no other process holds it.
            try
            {
                // ミューテックス オブジェクトを作成する．
                Mutex mutexPrius = new Mutex(false, @"Global\PriusUpdate");

                // ミューテックス が所有されているかどうかを取得する．
                if (!mutexPrius.WaitOne(0, false))
                {
                    // すでに Prius アップデートのミューテックスが取得されている場合
                    bResult = false;
                }
                else
                {
                    // 取得したミューテックスを手放す
                    mutexPrius.ReleaseMutex();
                }

                // ミューテックスを解放
                mutexPrius.Close();
            }
            catch
            {
            }

            return bResult;
        }
        #endregion

        #region モデル情報確認

        // 関数名：TS_File_Read_ModelInfo_from_pup_modelinfo_DAT()
        // 説明  ：PriusUpdate.exeに引数を与えて、モデル情報を取得する．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_File_Read_ModelInfo_from_pup_modelinfo_DAT()
        {

            // Process クラスを使用して「Prius アップデート」を起動する．
            bool bExecPUP = TS_Exec_OtherForm(m_strPath_PriusUpdate
                                                            , m_strPath_Dir_Module
                                                            , Resources.d_strArg_Get_ModelName
                                                            , true, false);

            // カウントの初期化
            int iCnt = 0;

            // プロセスが起動したらファイル指定参照を始める．
            if (bExecPUP)
            {
                // 参照するファイルパス
                string strPath = Resources.d_strPath_ModelInfo;

                // iCnt is declared outside the loop so the test after it can detect a timeout: it
                // reaches 120 only when the file never appeared.
                for (iCnt = 0; iCnt < c_iTimeOut; iCnt++)
                {
                    // ファイルが存在するか

                    try
                    {
                        if (File.Exists(strPath))
                        {
                            // for文から抜けて、ファイルを読みに行く。
                            break;
                        }
                    }
                    catch
                    {
                        // エラーを無視する。
                    }

                    // 指定したファイルが無ければ、処理を相手に受け渡してWaitをかけて回避する
                    Thread.Sleep(500);
                }

                // 部分文字列を抽出するための文字列
                string strDel_Text = Resources.d_strDelimiter_ModelInfo_Text;

                // ファイルから抽出
                string strTextResult = TS_GetSubString_from_File(strPath
                                                                                , strDel_Text
                                                                                , true, false, false, false);

                // The cut text is shown even after a timeout. In that case the box first gets
                // empty text, and the error message below then replaces it.
                TS_Control_textbox_SetAndShow_Text(strTextResult);
            }

            // Also covers a failed launch, where iCnt stays 0 but bExecPUP is false.
            if (iCnt >= c_iTimeOut || !bExecPUP)
            {
                // エラーメッセージ
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingMoelName_Error);
            }
        }

        #endregion

        #region メニュー : 右クリックコンテキストメニュー

        /// <summary>
        /// Double-clicking the tray icon runs the user path, which checks the automatic-connection
        /// setting first and explains any refusal.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Info 情報取得
            TS_InfoCheck_Start_for_UserAction();
        }

        // バージョン情報ファイル
        private void ToolStripMenuItem_Version_Click(object sender, EventArgs e)
        {
            // バージョン情報初期化
            string strVersionInfo = "";

            try
            {
                // Each line is a file-name resource, a full-width colon and a product version.
                // This program's own version comes from Application.ProductVersion.
                strVersionInfo = Resources.d_strPath_PriusUpdateCenterExe + "：" + Application.ProductVersion.ToString() + "\r\n";
                // FileVersionInfo.GetVersionInfo throws for a missing file. The remaining lines
                // are then skipped, and the catch appends the error text after the lines already
                // built.
                strVersionInfo = strVersionInfo + Resources.d_strPath_PriusUpdateExe + "：" + FileVersionInfo.GetVersionInfo(m_strPath_PriusUpdate).ProductVersion.ToString() + "\r\n";
                strVersionInfo = strVersionInfo + Resources.d_strPath_SettingExe + "：" + FileVersionInfo.GetVersionInfo(m_strPath_PriusUpdateSetting).ProductVersion.ToString() + "\r\n";
                strVersionInfo = strVersionInfo + Resources.d_strPath_prius_wfdtsExe + "：" + FileVersionInfo.GetVersionInfo(m_strPath_PriusWfdts).ProductVersion.ToString() + "\r\n";

            }
            catch
            {
                strVersionInfo = strVersionInfo + Resources.d_strMessage_GettingVersion_Error;
            }

            // バージョン情報表示
            TS_Control_textbox_SetAndShow_Text(strVersionInfo);

        }


        // アップデート情報の確認
        private void ToolStripMenuItem_CheckUpdate_Click(object sender, EventArgs e)
        {
            // Info 情報取得
            TS_InfoCount_Get_for_UserAction();
        }

        // モデル情報の確認
        private void ToolStripMenuItem_Model_Click(object sender, EventArgs e)
        {
            // Prius アップデートプログラムが起動していないか
            if (TS_InfoStatus_Check_PriusUpdate_NotRunning())
            {
                // 「モデル情報取得中...」と表示させる．
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_GettingModelName);

                // ここでインフォメーション情報の取得を行う．
                TS_File_Read_ModelInfo_from_pup_modelinfo_DAT();
            }
            else
            {
                // 「プリウスアップデート起動中」と表示
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_PriusUpdateRunning);
            }
        }

        // 設定
        private void ToolStripMenuItem_Setting_Click(object sender, EventArgs e)
        {
            // 非表示にする
            this.Visible = false;

            // 設定プログラムを起動して、終了するまで待機する。
            TS_Exec_OtherForm(m_strPath_PriusUpdateSetting, m_strPath_Dir_Module, null, true, false);

            // 設定プログラム 終了後の処理
            // タイマーを再開する。
            TS_Control_Timer_AutoMessageShow_Restart();
        }

        // 終了
        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            TS_Close();
        }

        // 詳細表示
        private void ToolStripMenuItem_Main_Click(object sender, EventArgs e)
        {
            // Prius アップデートプログラムが起動していないか
            if (TS_InfoStatus_Check_PriusUpdate_NotRunning())
            {
                // Prius アップデートプログラムを起動する．
                TS_Exec_OtherForm(m_strPath_PriusUpdate, m_strPath_Dir_Module, Resources.d_strArg_Admin, false, false);
            }
            else
            {
                // 「プリウスアップデート起動中」と表示
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_PriusUpdateRunning);
            }
        }

        // メッセージ原因処理
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Clicking the close picture fades the message out at once instead of waiting for the
            // 90-second timer.
            TS_Form_Show_Hide();
        }

        /// <summary>
        /// Clicking the text acts on what it says. The exact automatic-connection-off message
        /// starts a user fetch; text containing the start invitation hides the window and launches
        /// the update program; any other text does nothing.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            // Prius アップデートを開始する必要があるなら、Prius アップデートを開始させる．
            TS_PriusUpdate_ShowStatus_Check();

            // Prius アップデートのボタンを押せる状態かどうか
            if (textBox1.Text == Resources.d_strMessage_InternetConnect)
            {
                // Prius アップデートの状態を取得する
                TS_InfoCount_Get_for_UserAction();

            }
            else if (m_bShow_PriusUpdate)
            {
                // 隠れて表示をミスらない用にする．
                TS_Form_Show_Hide();

                // Prius アップデートを起動する．
                TS_PriusUpdate_ShowForm();

            }

        }

        // 関数名：TS_PriusUpdate_ShowForm()
        // 説明  ：Prius アップデートを開始する．
        //               ただし Prius アップデートが起動中なら、そのことを伝える．
        // 引数  ：なし
        // 戻り値：なし
        // 作成日：不明
        // 更新日：2010/09/27
        private void TS_PriusUpdate_ShowForm()
        {
            // ナビ録画中かどうかをチェックする．
            bool bNaviCheck = TS_InfoStatus_Check_Navistation_NotRecording();
            // Both states are read before deciding. The program is launched only when no recording
            // is active and it is not already running.
            bool bPriuUpdateCheck = TS_InfoStatus_Check_PriusUpdate_NotRunning();

            // ナビ録画中でないかどうか
            if(bNaviCheck)
            {
                // Prius アップデートを起動中でないかどうか。
                if (bPriuUpdateCheck)
                {
                    // Prius_update 起動
                    if (m_bRun_Admin)
                    {
                        // In admin mode the admin argument is passed, which also makes
                        // TS_Exec_OtherForm turn UseShellExecute off. Neither launch waits for the
                        // program to exit.
                        TS_Exec_OtherForm(m_strPath_PriusUpdate
                                                 , m_strPath_Dir_Module
                                                 , Resources.d_strArg_Admin, false, false);
                    }
                    else
                    {
                        // Without an argument, a launch failure is reported in a message box
                        // because bShowMessage is true.
                        TS_Exec_OtherForm(m_strPath_PriusUpdate
                                                 , m_strPath_Dir_Module
                                                 , null, false, true);
                    }
                    return;
                }
            }

            // When a recording is active and the update program is not running, nothing is shown;
            // the running message appears whenever the update program holds its mutex.
            if(!bPriuUpdateCheck)
            {
                // Prius アップデートをしていることを伝える．
                TS_Control_textbox_SetAndShow_Text(Resources.d_strMessage_PriusUpdateRunning);
            }
        }

        #endregion

        #region Windowsメッセージ受信

        // ウインドウメッセージを受信した時に呼ばれる
        protected override void WndProc(ref Message m)
        {
            // 自分で設定したメッセージを受け取る
            if (m.Msg == VP_CLOSE)
            {
                // 終了処理
                TS_Close();
            }
            else if (m.Msg == VP_SHOW)
            {
                // 非表示処理
                TS_Form_Show_Hide();
            }
            else if (m.Msg == 798		//WM_DWMCOMPOSITIONCHANGED
                || m.Msg == 799		//WM_DWMNCRENDERINGCHANGED
                || m.Msg == 800		//WM_DWMCOLORIZATIONCOLORCHANGED
                || m.Msg == 801)	//WM_DWMWINDOWMAXIMIZEDCHANGE
            {
                // 描画状態が変わった場合は再表示する．
                this.Refresh();
            }

            // 変更した機能以外はデフォルトのものを使用するようにしておく。
            // ウインドウメッセージを受信する
            base.WndProc(ref m);
        }

        #endregion

        #region プロセス起動処理

        // 関数名：TS_Exec_OtherForm()
        // 説明  ：外部アプリケーションの起動
        // 引数  ：string 型　strPath
        // 　　　　プロセス起動ファイルパス
        // 引数  ：string 型　strDir
        // 　　　　プロセス起動ファイルの作業用フォルダ
        // 引数  ：string 型　strArg
        // 　　　　起動引数
        // 引数  ：bool 型　bWaitForExit
        // 　　　　終了するまで待機 ： ON/ OFF
        // 戻り値：bool 型　bResult
        // 　　　　起動 ： True／ 失敗 ： False
        // 作成日：不明
        // 更新日：2010/09/27
        private bool TS_Exec_OtherForm(string strPath, string strDir, string strArg, bool bWaitForExit, bool bShowMessage)
        {
            // 変数初期化
            bool bNaviError = false;

            // ファイル起動
            Process proc = new Process();

            // ファイル名
            proc.StartInfo.FileName = strPath;

            // Null or empty strings leave the working directory and the arguments at their
            // ProcessStartInfo defaults.
            if (strDir != null && strDir != "")
            {
                // 作業フォルダ
                proc.StartInfo.WorkingDirectory = strDir;
            }

            // UseShellExecute is turned off only when there is an argument. A launch without one,
            // such as the settings program, keeps the default.
            if (strArg != null && strArg != "")
            {
                // 起動引数あり

                // 作業ディレクトリを指定して起動するための設定
                // これを設定しないと、作業ディレクトリを指定できなくなる
                proc.StartInfo.UseShellExecute = false;

                // 起動時引数
                proc.StartInfo.Arguments = strArg;
            }

            // エラーメッセージを格納する
            string strErrorMessage = "";

            try
            {
                // ファイル存在チェック
                if (File.Exists(proc.StartInfo.FileName))
                {
                    // プログラムを起動する。
                    if (proc.StartInfo.FileName != null && proc.StartInfo.FileName != "")
                    {
                        // bNaviError becomes true only after Start returns without throwing, and
                        // it is the method's return value.
                        proc.Start();
                        bNaviError = true;
                    }
                    else
                    {
                        strErrorMessage = "ファイル名がありません。";
                    }
                }
                else
                {
                    // The existence check comes first, so a missing program produces this message
                    // instead of an exception from Start.
                    strErrorMessage = "[" + proc.StartInfo.FileName.ToString() + "]ファイルがありません。";
                }
            }
            catch
            {
                strErrorMessage = "アプリケーションの実行に失敗しました。";
            }

            // エラー表示
            if (bShowMessage && !bNaviError)
            {
                // エラーメッセージを表示
                MessageBox.Show(strErrorMessage,
                        "ファイル実行エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // WaitForExit blocks the UI thread until the launched program ends. For the info and
            // model checks and the settings program, this is what lets the following steps read
            // result files or reload settings.
            if (bNaviError)
            {
                // 起動できたら

                if (bWaitForExit)
                {
                    // 終了を待つ。
                    proc.WaitForExit();
                }
                // タスク 開放
                proc.Dispose();

            }

            return bNaviError;

        }

        #endregion

        #region 画面デザイン

        // 使用中のリソースをすべてクリーンアップする．
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the tray icon, the menu, the
            // tool tip and the three timers, so they stop together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 画面のコントロールを初期化する．
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriusUpdateCenter));
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Version = new ToolStripMenuItem();
            this.ToolStripMenuItem_CheckUpdate = new ToolStripMenuItem();
            this.ToolStripMenuItem_Model = new ToolStripMenuItem();
            this.ToolStripMenuItem_Setting = new ToolStripMenuItem();
            this.ToolStripMenuItem_Exit = new ToolStripMenuItem();
            this.ToolStripMenuItem_Main = new ToolStripMenuItem();
            this.pictureBox_Icon = new PictureBox();
            this.textBox_Title = new TextBox();
            this.textBox1 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.timer_MessageHide = new System.Windows.Forms.Timer(this.components);
            this.timer_Boot = new System.Windows.Forms.Timer(this.components);
            this.timer_AutoMessageShow = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "ただいま新着情報はありません。";
            this.notifyIcon1.BalloonTipTitle = "Prius アップデートプログラムのお知らせ";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Prius アップデート";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem_Version,
                this.ToolStripMenuItem_CheckUpdate,
                this.ToolStripMenuItem_Model,
                this.ToolStripMenuItem_Setting,
                this.ToolStripMenuItem_Exit,
                this.ToolStripMenuItem_Main});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(209, 158);
            // 
            // ToolStripMenuItem_Version
            // 
            this.ToolStripMenuItem_Version.Name = "ToolStripMenuItem_Version";
            this.ToolStripMenuItem_Version.Size = new Size(208, 22);
            this.ToolStripMenuItem_Version.Text = "バージョン情報";
            this.ToolStripMenuItem_Version.Click += new EventHandler(this.ToolStripMenuItem_Version_Click);
            // 
            // ToolStripMenuItem_CheckUpdate
            // 
            this.ToolStripMenuItem_CheckUpdate.Name = "ToolStripMenuItem_CheckUpdate";
            this.ToolStripMenuItem_CheckUpdate.Size = new Size(208, 22);
            this.ToolStripMenuItem_CheckUpdate.Text = "アップデート情報の確認";
            this.ToolStripMenuItem_CheckUpdate.Click += new EventHandler(this.ToolStripMenuItem_CheckUpdate_Click);
            // 
            // ToolStripMenuItem_Model
            // 
            this.ToolStripMenuItem_Model.Name = "ToolStripMenuItem_Model";
            this.ToolStripMenuItem_Model.Size = new Size(208, 22);
            this.ToolStripMenuItem_Model.Text = "モデル情報の確認";
            this.ToolStripMenuItem_Model.Click += new EventHandler(this.ToolStripMenuItem_Model_Click);
            // 
            // ToolStripMenuItem_Setting
            // 
            this.ToolStripMenuItem_Setting.Name = "ToolStripMenuItem_Setting";
            this.ToolStripMenuItem_Setting.Size = new Size(208, 22);
            this.ToolStripMenuItem_Setting.Text = "設定";
            this.ToolStripMenuItem_Setting.Click += new EventHandler(this.ToolStripMenuItem_Setting_Click);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Size = new Size(208, 22);
            this.ToolStripMenuItem_Exit.Text = "終了";
            this.ToolStripMenuItem_Exit.Click += new EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // ToolStripMenuItem_Main
            // 
            this.ToolStripMenuItem_Main.Enabled = false;
            this.ToolStripMenuItem_Main.Name = "ToolStripMenuItem_Main";
            this.ToolStripMenuItem_Main.Size = new Size(208, 22);
            this.ToolStripMenuItem_Main.Text = "詳細画面表示";
            this.ToolStripMenuItem_Main.Visible = false;
            this.ToolStripMenuItem_Main.Click += new EventHandler(this.ToolStripMenuItem_Main_Click);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.BackColor = Color.Maroon;
            this.pictureBox_Icon.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox_Icon.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_Icon.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox_Icon.Image = Resources.PriusUpdate;
            this.pictureBox_Icon.Location = new Point(224, 94);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new Size(31, 31);
            this.pictureBox_Icon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox_Icon.TabIndex = 0;
            this.pictureBox_Icon.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox_Icon, "右クリックするとメニューを表示します。");
            // 
            // textBox_Title
            // 
            this.textBox_Title.BackColor = Color.Yellow;
            this.textBox_Title.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_Title.Font = new Font("ＭＳ Ｐゴシック", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.textBox_Title.ForeColor = Color.Green;
            this.textBox_Title.Location = new Point(12, 8);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.ReadOnly = true;
            this.textBox_Title.Size = new Size(166, 26);
            this.textBox_Title.TabIndex = 1;
            this.textBox_Title.TabStop = false;
            this.textBox_Title.Text = "Prius アップデート";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.LemonChiffon;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(12, 30);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(236, 89);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Click += new EventHandler(this.textBox1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = Resources.closeimage;
            this.pictureBox1.Location = new Point(230, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(18, 18);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "メッセージを終了します。");
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // timer_MessageHide
            // 
            this.timer_MessageHide.Interval = 90000;
            this.timer_MessageHide.Tick += new EventHandler(this.timer_MessageHide_Tick);
            // 
            // timer_Boot
            // 
            this.timer_Boot.Interval = 300000;
            this.timer_Boot.Tick += new EventHandler(this.timer_Boot_Tick);
            // 
            // timer_AutoMessageShow
            // 
            this.timer_AutoMessageShow.Interval = 604800000;
            this.timer_AutoMessageShow.Tick += new EventHandler(this.timer_AutoMessageShow_Tick);
            // 
            // PriusUpdateCenter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.PriusUpdate_Info;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(260, 130);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox_Title);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(260, 130);
            this.MinimizeBox = false;
            this.Name = "PriusUpdateCenter";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TransparencyKey = Color.White;
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.PriusUpdateCenter_Shown);
            this.Load += new EventHandler(this.PriusUpdateCenter_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

}
