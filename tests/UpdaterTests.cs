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
        Assert.StartsWith("対象プログラムがインストールされていません。", Start(new Form1()));
    }

    [Fact]
    public void StartStopsWhenAnUpdateFileIsMissing()
    {
        Host.Scratch();
        File.WriteAllText(Host.Install + Rows[0], "old");
        foreach (string row in Rows) File.Delete(Host.Beside(row));
        Assert.StartsWith("アップデートプログラムが存在しません。", Start(new Form1()));
    }

    [Fact]
    public void StartReplacesEveryInstalledFile()
    {
        Host.Scratch();
        try
        {
            foreach (string row in Rows)
            {
                File.WriteAllText(Host.Install + row, "old");
                File.WriteAllText(Host.Beside(row), "new " + row);
            }
            Form1 form = new Form1();
            Assert.StartsWith("［Prius アップデート］を最新版に更新しました。", Start(form));
            foreach (string row in Rows) Assert.Equal("new " + row, File.ReadAllText(Host.Install + row));
            Assert.Equal(14, Host.Get<ProgressBar>(form, "progressBar1").Value);
        }
        finally
        {
            foreach (string row in Rows) File.Delete(Host.Beside(row));
        }
    }
}
