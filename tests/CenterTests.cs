using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class CenterTests
{
    /// <summary>Creates and loads the Center as Program does, in the current folder.</summary>
    internal static PriusUpdateCenter.PriusUpdateCenter Load(string icsetting)
    {
        // The single-instance mutex of an earlier test's Center is let go first.
        Mutex mutex = (Mutex)typeof(PriusUpdateCenter.PriusUpdateCenter).GetField("m_mutex", Host.Any).GetValue(null);
        // m_mutex is static, so it outlives an earlier, disposed Center. It is null before the
        // first load.
        if (mutex != null) mutex.Close();
        // Passing null leaves the scratch folder without icsetting.dat, so the Center starts
        // without settings.
        if (icsetting != null) WriteIcsetting(icsetting);
        PriusUpdateCenter.PriusUpdateCenter center = new PriusUpdateCenter.PriusUpdateCenter();
        // The first Show raises the Load event, as Application.Run does in Program.
        center.Show();
        return center;
    }

    /// <summary>
    /// The settings hold Japanese units such as 分, so the file is written in Shift-JIS.
    /// </summary>
    internal static void WriteIcsetting(string text) { File.WriteAllText(Host.Install + "icsetting.dat", text, Encoding.GetEncoding("shift_jis")); }

    internal static string Shown(Form center) { return Host.Get<TextBox>(center, "textBox1").Text; }

    internal static System.Windows.Forms.Timer Timer(Form center, string name) { return Host.Get<System.Windows.Forms.Timer>(center, name); }

    [Fact]
    public void StartWithoutSettingsRunsOnlyTheBootTimer()
    {
        Host.Scratch();
        using (var center = Load(null))
        {
            Assert.True(Timer(center, "timer_Boot").Enabled);
            Assert.False(Timer(center, "timer_AutoMessageShow").Enabled);
        }
    }

    /// <summary>The interval rules, as the Center reads icsetting.dat at its start; where the code falls back, one week.</summary>
    [Theory]
    [InlineData("<intervaltime>30分</intervaltime>", 1800000)]
    [InlineData("<intervaltime>2時間</intervaltime>", 7200000)]
    [InlineData("<intervaltime>3日</intervaltime>", 259200000)]
    [InlineData("<intervaltime>1週間</intervaltime>", 604800000)]
    [InlineData("<intervaltime>5</intervaltime>", 604800000)]
    [InlineData("<intervaltime>0分</intervaltime>", 604800000)]
    [InlineData("<intervaltime>4週間</intervaltime>", 604800000)]
    [InlineData("", 604800000)]
    public void StartWithIntervalSettingRunsTheIntervalTimer(string intervaltime, int interval)
    {
        Host.Scratch();
        using (var center = Load("<intervalconnect>true</intervalconnect>" + intervaltime))
        {
            // 30分 gives 30 × 60 × 1000 = 1,800,000 ms, 2時間 gives 7,200,000 ms, 3日 gives
            // 259,200,000 ms and 1週間 gives 604,800,000 ms. A number without a unit, zero, 4週間 and
            // a missing value all give the one-week fallback.
            Assert.True(Timer(center, "timer_AutoMessageShow").Enabled);
            Assert.Equal(interval, Timer(center, "timer_AutoMessageShow").Interval);
        }
    }

    /// <summary>The recorder's and the updater's mutexes stay free for their owners once the Center has checked them.</summary>
    [Theory]
    [InlineData("TS_InfoStatus_Check_Navistation_NotRecording", @"Global\PRIUSEPG_REC_MUTEX_NAME")]
    [InlineData("TS_InfoStatus_Check_PriusUpdate_NotRunning", @"Global\PriusUpdate")]
    public void ChecksLeaveTheMutexFree(string check, string name)
    {
        Host.Scratch();
        using (var center = Load(null))
        {
            Assert.True((bool)Host.Call(center, check));
            // The attempt runs on another thread because a mutex held by this thread could be
            // taken again by this same thread. Only a different thread shows whether the mutex is
            // really free.
            Assert.True(Task.Run(() =>
            {
                using (Mutex mutex = new Mutex(false, name))
                {
                    bool taken = mutex.WaitOne(0, false);
                    // The mutex is released at once, so the next test and its real owner can take
                    // it.
                    if (taken) mutex.ReleaseMutex();
                    return taken;
                }
            }).Result);
        }
    }
}

public class CenterInfoTests
{
    /// <summary>
    /// Runs one of the Center's information checks in the test host's folder, where the Center
    /// runs PriusUpdate.exe, with the model in the PC's model file and the pages served.
    /// </summary>
    static string Check(string model, bool serverUp, string handler, Action<Form> then = null)
    {
        // The Center starts PriusUpdate.exe with this folder as the current folder, so the files
        // that both programs read are created here.
        Environment.CurrentDirectory = Host.ExeDir;
        // These files are written outside any scratch folder, so the finally block deletes them to
        // keep them out of later tests.
        string[] files = { @"C:\mdiscrih.dat", Host.Install + "pup_modellist.dat", Host.Install + "pup_serverurl.dat", Host.Install + "pup_infocount.dat", Host.Install + "pup_modelinfo.dat" };
        try
        {
            using (new BesideHost("PriusUpdate.exe"))
            using (Pages pages = new Pages("<PCF-A>\n10001\n</PCF-A>"))
            using (var center = CenterTests.Load(null))
            {
                // The files are laid out after the Center loads, so they are in place before the
                // check runs.
                PriusUpdateTests.Lay("MDISCRIH\r\n" + model + "\r\n", pages.Server(serverUp));
                Host.Click(center, handler);
                // The text is read before the callback runs, so the result reflects only the
                // check.
                string shown = CenterTests.Shown(center);
                if (then != null) then(center);
                return shown;
            }
        }
        finally
        {
            foreach (string file in files) File.Delete(file);
        }
    }

    [Fact]
    public void UserCheckShowsTheInformationText()
    {
        Assert.Equal("お使いのモデルのアップデート情報が 1 件あります。クリックすると Prius アップデートを起動します。",
            Check("PCF-A", true, "ToolStripMenuItem_CheckUpdate_Click"));
    }

    [Fact]
    public void ModelCheckShowsTheModelNames()
    {
        Assert.Equal("お使いのモデル：PCF-A", Check("PCF-A", true, "ToolStripMenuItem_Model_Click"));
    }

    [Fact]
    public void ClickOnTheInformationTextOpensPriusUpdate()
    {
        Check("PCF-A", true, "ToolStripMenuItem_CheckUpdate_Click", center =>
        {
            Task<bool> opened = Host.EndOnceRunning("PriusUpdate.exe", null);
            Host.Click(center, "textBox1_Click");
            Assert.True(opened.Result);
            Assert.False(center.Visible);
        });
    }

    [Theory]
    [InlineData("PCF-A", false, "ToolStripMenuItem_CheckUpdate_Click", "d_strMessage_InternetConnect_Error")]
    [InlineData("PCF-A", false, "timer_AutoMessageShow_Tick", null)]
    [InlineData("PCF-B", true, "ToolStripMenuItem_CheckUpdate_Click", "d_strMessage_GettingInfoNum_None")]
    public void ChecksWithoutInformationShowTheirMessage(string model, bool serverUp, string handler, string message)
    {
        // A check run by the timer with the server down shows no text. An unknown model shows the
        // message for no information.
        Assert.Equal(message == null ? "" : Host.Text(message), Check(model, serverUp, handler));
    }
}
