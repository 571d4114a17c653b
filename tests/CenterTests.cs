using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class CenterTests
{
    /// <summary>Creates and loads the Center as Program does, in a scratch current folder.</summary>
    internal static PriusUpdateCenter.PriusUpdateCenter Load(string icsetting)
    {
        Host.Scratch();
        if (icsetting != null) File.WriteAllText(Host.Install + "icsetting.dat", icsetting, Encoding.GetEncoding("shift_jis"));
        PriusUpdateCenter.PriusUpdateCenter center = new PriusUpdateCenter.PriusUpdateCenter();
        center.Show();
        return center;
    }

    internal static Timer Timer(Form center, string name) { return Host.Get<Timer>(center, name); }

    [Fact]
    public void StartWithoutSettingsRunsOnlyTheBootTimer()
    {
        using (var center = Load(null))
        {
            Assert.True(Timer(center, "timer_Boot").Enabled);
            Assert.False(Timer(center, "timer_AutoMessageShow").Enabled);
        }
    }

    [Fact]
    public void StartWithIntervalSettingRunsTheIntervalTimer()
    {
        using (var center = Load("<intervalconnect>true</intervalconnect><intervaltime>2時間</intervaltime>"))
        {
            Assert.True(Timer(center, "timer_AutoMessageShow").Enabled);
            Assert.Equal(7200000, Timer(center, "timer_AutoMessageShow").Interval);
        }
    }
}
