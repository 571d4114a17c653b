/*
 * Tests the Center's tray menu and popup by calling its private handlers through reflection on a
 * loaded Center, then reading the popup text box and the timers. Each test starts in a new scratch
 * folder. BesideHost copies the programs a handler launches to where the Center looks for them.
 * Host.EndOnceRunning is started before the click. It polls for the launched process, optionally
 * changes settings as its user would, kills the process, and reports whether the process was seen.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class CenterMenuTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void VersionShowsEachProgramsVersion(bool withDownloader)
    {
        Host.Scratch();
        // Without prius_wfdts.exe, only two program versions can be read.
        string[] programs = withDownloader ? new[] { "PriusUpdate.exe", "PriusUpdateSetting.exe", "prius_wfdts.exe" } : new[] { "PriusUpdate.exe", "PriusUpdateSetting.exe" };
        using (new BesideHost(programs))
        using (var center = CenterTests.Load(null))
        {
            Host.Click(center, "ToolStripMenuItem_Version_Click");
            // The version text has one line for each program, and empty lines are dropped.
            string[] lines = CenterTests.Shown(center).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.StartsWith("PriusUpdateCenter.exe：", lines[0]);
            Assert.Equal(programs.Select(program => program + "：1.0.0"), lines.Skip(1).Take(programs.Length));
            // The count is four in both cases. With the downloader it is the Center plus three
            // programs. Without it, the Center plus two programs plus the error line that takes
            // the third program's place.
            Assert.Equal(4, lines.Length);
            if (!withDownloader) Assert.Equal(Host.Text("d_strMessage_GettingVersion_Error"), lines[3]);
        }
    }

    [Fact]
    public void ModelCheckWithoutPriusUpdateShowsTheError()
    {
        Host.Scratch();
        using (var center = CenterTests.Load(null))
        {
            Host.Click(center, "ToolStripMenuItem_Model_Click");
            // No PriusUpdate.exe is placed beside the host, so the model lookup cannot run.
            Assert.Equal(Host.Text("d_strMessage_GettingMoelName_Error"), CenterTests.Shown(center));
        }
    }

    [Fact]
    public void DetailsRunsPriusUpdateWithTheAdminArgument()
    {
        Host.Scratch();
        using (new BesideHost("PriusUpdate.exe"))
        using (var center = CenterTests.Load(null))
        {
            // /proc cmdline separates arguments with NUL characters, so this matches
            // PriusUpdate.exe started with /admin as its argument.
            Task<bool> opened = Host.EndOnceRunning("PriusUpdate.exe\0/admin", null);
            Host.Click(center, "ToolStripMenuItem_Main_Click");
            Assert.True(opened.Result);
        }
    }

    [Theory]
    [InlineData("<intervalconnect>false</intervalconnect>", "<intervalconnect>true</intervalconnect><intervaltime>30分</intervaltime>", true)]
    [InlineData("<intervalconnect>true</intervalconnect><intervaltime>30分</intervaltime>", "<intervalconnect>false</intervalconnect>", false)]
    public void SettingReadsTheIntervalAgainOnceTheSettingsProgramEnds(string before, string after, bool running)
    {
        Host.Scratch();
        using (new BesideHost("PriusUpdateSetting.exe"))
        using (var center = CenterTests.Load(before))
        {
            // The settings file changes while the settings program runs, so the Center can only
            // see the new values if it reads the file again after the program ends.
            Task<bool> ended = Host.EndOnceRunning("PriusUpdateSetting.exe", () => CenterTests.WriteIcsetting(after));
            Host.Click(center, "ToolStripMenuItem_Setting_Click");
            Assert.True(ended.Result);
            Assert.Equal(running, CenterTests.Timer(center, "timer_AutoMessageShow").Enabled);
            // Each case has 30分 either before or after the change. That is 30 × 60 × 1000 =
            // 1,800,000 ms, and the interval keeps this value even when the timer is stopped.
            Assert.Equal(1800000, CenterTests.Timer(center, "timer_AutoMessageShow").Interval);
        }
    }

    [Fact]
    public void UserCheckWithAutoConnectOffAsksToConnectAndAClickOnThePromptChecks()
    {
        Host.Scratch();
        // With automatic connection off, the Center starts without the boot timer and asks before
        // it connects.
        ToolSupport.TS_Write_File("<autoconnect>false</autoconnect>", Host.Install + "acsetting.dat", true, false, false);
        using (var center = CenterTests.Load(null))
        {
            Assert.False(CenterTests.Timer(center, "timer_Boot").Enabled);
            Host.Click(center, "notifyIcon1_DoubleClick");
            Assert.Equal(Host.Text("d_strMessage_InternetConnect"), CenterTests.Shown(center));
            // A click on the prompt text starts the information check, whose first message is then
            // shown.
            Host.Click(center, "textBox1_Click");
            Assert.Equal(Host.Text("d_strMessage_GettingInfoNum"), CenterTests.Shown(center));
        }
    }

    static void Act(Form center, string how)
    {
        // Convert.ToInt32 with base 16 accepts the "0x" prefix. The value is sent straight to
        // WndProc as a window message with zero parameters.
        if (how.StartsWith("0x")) Host.Call(center, "WndProc", Message.Create(center.Handle, Convert.ToInt32(how, 16), IntPtr.Zero, IntPtr.Zero));
        else Host.Click(center, how);
    }

    [Theory]
    [InlineData("pictureBox1_Click")]
    [InlineData("timer_MessageHide_Tick")]
    [InlineData("0x8015")]
    public void PopupHides(string how)
    {
        Host.Scratch();
        using (var center = CenterTests.Load(null))
        {
            // The version popup is shown first, so there is a visible popup and a running hide
            // timer for each way of hiding to act on.
            Host.Click(center, "ToolStripMenuItem_Version_Click");
            Assert.True(center.Visible);
            Assert.True(CenterTests.Timer(center, "timer_MessageHide").Enabled);
            Act(center, how);
            // Every way of hiding has to clear the opacity, hide the form and stop the hide timer.
            Assert.Equal(0, center.Opacity);
            Assert.False(center.Visible);
            Assert.False(CenterTests.Timer(center, "timer_MessageHide").Enabled);
        }
    }

    [Theory]
    [InlineData("ToolStripMenuItem_Exit_Click")]
    [InlineData("0x8011")]
    public void ExitRemovesTheTrayIconAndCloses(string how)
    {
        Host.Scratch();
        using (var center = CenterTests.Load(null))
        {
            // Either the menu item or the window message must hide the tray icon before the form
            // is disposed.
            Act(center, how);
            Assert.False(Host.Get<NotifyIcon>(center, "notifyIcon1").Visible);
            Assert.True(center.IsDisposed);
        }
    }
}
