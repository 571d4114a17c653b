/*
 * Runs PriusUpdate.exe as its own process in a scratch folder and compares the Shift-JIS files it
 * writes for /modelname and /infonum. Lay and Read are shared with the other test classes, and Lay
 * writes the model file and the two coded lookup files that the programs read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

public class PriusUpdateTests
{
    /// <summary>Lays out the PC's model file, the series list and the server address in the current folder.</summary>
    internal static void Lay(string mdiscrih, string serverUrl)
    {
        // Passing null leaves no model file, which gives the "no model found" text.
        if (mdiscrih != null) File.WriteAllText(@"C:\mdiscrih.dat", mdiscrih);
        // The list and the address are written coded, as the loader reads them.
        ToolSupport.TS_Write_File("<series_v_2007>PCF-A/PCF-B/</series_v_2007><series_u_2007>PCF-C/</series_u_2007>", Host.Install + "pup_modellist.dat", true, false, false);
        ToolSupport.TS_Write_File("<server>" + serverUrl + "</server>", Host.Install + "pup_serverurl.dat", true, false, false);
    }

    /// <summary>
    /// The program writes its output with TS_Write_File_SHIFTJIS, so the file is read back in that
    /// encoding.
    /// </summary>
    internal static string Read(string file) { return File.ReadAllText(Host.Install + file, Encoding.GetEncoding("shift_jis")); }

    /// <summary>Runs PriusUpdate.exe with the argument in the current folder, as the Center does, and reads what it wrote.</summary>
    static string Run(string arg, string file)
    {
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PriusUpdate.exe"), arg);
        start.UseShellExecute = false;
        // The program finds its files through the current folder, so it must run in the scratch
        // folder.
        start.WorkingDirectory = Environment.CurrentDirectory;
        // The program is waited on, so the file is complete before it is read.
        Process.Start(start).WaitForExit();
        return Read(file);
    }

    [Fact]
    public void ModelNameWritesEveryModelOfTheModelFile()
    {
        Host.Scratch();
        Lay("MDISCRIH\r\nPCF-A\r\nPCF-B\r\n", "");
        Assert.Equal("<modelinfo_text>お使いのモデル：PCF-A、PCF-B</modelinfo_text>", Run("/modelname", "pup_modelinfo.dat"));
    }

    [Fact]
    public void ModelNameWithoutModelFileSaysNoneWasFound()
    {
        Host.Scratch();
        Lay(null, "");
        Assert.Equal("<modelinfo_text>お使いのモデルが見つかりませんでした。</modelinfo_text>", Run("/modelname", "pup_modelinfo.dat"));
    }

    [Theory]
    [InlineData("PCF-A", true, "<infoserverstate>2</infoserverstate><getinfoserverurl>true</getinfoserverurl><infonum_sum>3</infonum_sum><infonum_text>お使いのモデルのアップデート情報が 3 件あります。クリックすると Prius アップデートを起動します。</infonum_text>")]
    [InlineData("PCF-A", false, "<infoserverstate>1</infoserverstate><getinfoserverurl>false</getinfoserverurl><infonum_sum>0</infonum_sum>")]
    [InlineData("PCF-B", true, "<infoserverstate>0</infoserverstate><getinfoserverurl>false</getinfoserverurl><infonum_sum>0</infonum_sum>")]
    public void InfoNumWritesTheLookupsState(string model, bool serverUp, string expected)
    {
        Host.Scratch();
        using (Pages pages = new Pages("<PCF-A>\n10001\n10002\n\n10003\n</PCF-A>"))
        {
            Lay("MDISCRIH\r\n" + model + "\r\n", pages.Server(serverUp));
            // StartsWith lets the expected text leave out the trailing text tag. The ID entry has
            // three non-empty lines, so PCF-A counts 3. A server that is down gives state 1. PCF-B
            // has no entry, so it stops at step 3 and gives state 0.
            Assert.StartsWith(expected, Run("/infonum", "pup_infocount.dat"));
        }
    }
}
