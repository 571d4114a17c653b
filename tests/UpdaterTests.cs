/*
 * Tests the start and exit buttons of Form1 by calling their handlers and reading the label and
 * the progress bar. Update installs "old" copies of the seven rows and puts "new" copies beside
 * the test host. A row whose install path is a folder makes its copy fail. The checks cover an
 * empty install, a missing update file, a full update, and a run that stops at a failing row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using prius_update_update;
using Xunit;

public class UpdaterTests
{
    static readonly string[] Rows = { "PriusUpdateCenter.exe", "PriusUpdate.exe", "PriusUpdateSetting.exe", "prius_wfdts.exe", "ts_dll.dll", "pu_mdi.dll", "pup_serverurl.dat" };

    static string Start(Form1 form)
    {
        Host.Click(form, "button1_Click");
        return Host.Get<Label>(form, "label1").Text;
    }

    [Fact]
    public void StartStopsWhenNothingIsInstalled()
    {
        Host.Scratch();
        // A new scratch folder has none of the programs installed.
        Assert.StartsWith("対象プログラムがインストールされていません。", Start(new Form1()));
    }

    [Fact]
    public void StartStopsWhenAnUpdateFileIsMissing()
    {
        Host.Scratch();
        File.WriteAllText(Host.Install + Rows[0], "old");
        // Only the first row is installed, and every update file beside the host is removed.
        foreach (string row in Rows) File.Delete(Host.Beside(row));
        Assert.StartsWith("アップデートプログラムが存在しません。", Start(new Form1()));
    }

    /// <summary>Runs 開始 with the seven files installed and the update set beside the exe; a failing row's install name is a folder.</summary>
    static void Update(int failingRow, Action<Form1, string> check)
    {
        Host.Scratch();
        try
        {
            for (int i = 0; i < Rows.Length; i++)
            {
                // A folder at a file's install path makes the copy onto that path fail.
                if (i == failingRow) Directory.CreateDirectory(Host.Install + Rows[i]);
                else File.WriteAllText(Host.Install + Rows[i], "old");
                File.WriteAllText(Host.Beside(Rows[i]), "new " + Rows[i]);
            }
            Form1 form = new Form1();
            check(form, Start(form));
        }
        finally
        {
            // The files beside the host are outside the scratch folder, so they are deleted even
            // when a check fails.
            foreach (string row in Rows) File.Delete(Host.Beside(row));
        }
    }

    [Fact]
    public void StartReplacesEveryInstalledFile()
    {
        Update(-1, (form, label) =>
        {
            Assert.StartsWith("［Prius アップデート］を最新版に更新しました。", label);
            foreach (string row in Rows) Assert.Equal("new " + row, File.ReadAllText(Host.Install + row));
            Assert.Equal(14, Host.Get<ProgressBar>(form, "progressBar1").Value);
        });
    }

    [Fact]
    public void StartStopsAtACopyThatFailsAndShowsItsMessage()
    {
        Update(2, (form, label) =>
        {
            Assert.DoesNotContain("更新しました", label);
            Assert.NotEqual("", label);
            // The rows before the failing one are replaced, and the rows after it keep their old
            // content.
            Assert.Equal("new " + Rows[1], File.ReadAllText(Host.Install + Rows[1]));
            Assert.Equal("old", File.ReadAllText(Host.Install + Rows[3]));
            Assert.Equal(9, Host.Get<ProgressBar>(form, "progressBar1").Value);
        });
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Form1 form = new Form1();
        form.Show();
        Host.Click(form, "button2_Click");
        Assert.True(form.IsDisposed);
    }
}
