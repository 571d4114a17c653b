/*
 * Tests the lookup library. ModelListLoader reads the model names from the PC's model file and
 * picks the series whose list in pup_modellist.dat holds them. Ts_Get_URL_InfoList follows the
 * address file to the series list, then to the ID page, and then to the model's entry on that
 * page. ToolSupport's file, string, path, registry and web helpers are tested one by one.
 */
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Win32;
using PriusUpdate.Mdi;
using Xunit;

public class ModelListLoaderTests
{
    [Theory]
    [InlineData("MDISCRIH\r\nPCF-B\r\nPCF-A\r\n", "PCF-B,PCF-A", "<series_v_2007>")]
    [InlineData("MDISCRIH\r\nPCF-C\r\n", "PCF-C", "<series_u_2007>")]
    [InlineData("MDISCRIH\r\nPCF-D\r\n", "PCF-D", "")]
    [InlineData("MDISCRIH\r\n", "", "")]
    public void ModelNamesAndSeriesComeFromTheModelFile(string mdiscrih, string names, string series)
    {
        Host.Scratch();
        PriusUpdateTests.Lay(mdiscrih, "");
        ModelListLoader.mdiscrih_info mdii = ModelListLoader.Ts_Get_ModelName_From_MDISCRIH(false);
        // When the model file exists, its fixed path is reported.
        Assert.Equal(@"C:\mdiscrih.dat", mdii.strPath);
        Assert.Equal(names, string.Join(",", mdii.alist_ModelName.ToArray()));
        // Lay's list holds PCF-A and PCF-B under the V series and PCF-C under the U series. PCF-D
        // is in neither, so no series is found.
        Assert.Equal(series, mdii.strDeli_Series);
    }

    [Fact]
    public void NoModelFileGivesAnEmptyPathAndList()
    {
        Host.Scratch();
        ModelListLoader.mdiscrih_info mdii = ModelListLoader.Ts_Get_ModelName_From_MDISCRIH(false);
        Assert.Equal("", mdii.strPath);
        Assert.Empty(mdii.alist_ModelName);
    }

    /// <summary>Index counts the lookup steps that succeeded; with all four, strSI is the model's ID entry.</summary>
    [Theory]
    [InlineData("PCF-A", "up", 4, "\n10001\n10002\n")]
    [InlineData("PCF-A", "local file", 4, "\n10001\n10002\n")]
    [InlineData("PCF-A", "no server file", 0, null)]
    [InlineData("PCF-A", "down", 1, null)]
    [InlineData("PCF-C", "up", 2, null)]
    [InlineData("PCF-B", "up", 3, null)]
    public void InfoListCountsTheStepsThatSucceeded(string model, string server, int steps, string ids)
    {
        Host.Scratch();
        using (Pages pages = new Pages("<PCF-A>\n10001\n10002\n</PCF-A>"))
        {
            // When the server is down, the address points at a free port where nothing listens.
            string address = pages.Server(server == "up");
            if (server == "local file")
            {
                // An address that the web client can't open but that names a file on the PC: the file is read instead.
                address = Host.Install + "server%41.txt";
                File.WriteAllText(address, "<server>" + pages.Url + "list.txt</server>");
            }
            PriusUpdateTests.Lay("MDISCRIH\r\n" + model + "\r\n", address);
            // Deleting the address file after Lay stops the lookup before its first step.
            if (server == "no server file") File.Delete(Host.Install + "pup_serverurl.dat");
            ToolSupport.string_int result = ModelListLoader.Ts_Get_URL_InfoList(new WebClient(), ModelListLoader.Ts_Get_ModelName_From_MDISCRIH(false), false);
            // The steps fail in order. Step 1 fails when the address file is missing. Step 2 fails
            // when the server is down. Step 3 fails for PCF-C, because list.txt names only the V
            // series. Step 4 fails for PCF-B, because ids.txt has no PCF-B entry.
            Assert.Equal(steps, result.Index);
            // Only the full lookup returns the text between <PCF-A> and </PCF-A>.
            Assert.Equal(ids, result.strSI);
        }
    }
}

public class ToolSupportTests
{
    [Fact]
    public void CodedFilesReadBackAsWrittenAndHoldTheCodedText()
    {
        string path = Path.Combine(Host.Scratch(), "coded.dat");
        const string text = "<server>http://127.0.0.1:8765/server.txt</server>";
        Assert.True(ToolSupport.TS_Write_File(text, path, true, false, false));
        Assert.Equal(text, ToolSupport.TS_Read_File(path, true, false));
        // The bytes on disk equal TS_Code_String's output and differ from the plain text, so the
        // write really coded the text.
        Assert.Equal(ToolSupport.TS_Code_String(text, false), File.ReadAllText(path, Encoding.UTF8));
        Assert.NotEqual(text, File.ReadAllText(path, Encoding.UTF8));
    }

    [Fact]
    public void WriteOnAFullDiskFails()
    {
        // Writing to /dev/full fails for lack of space, and the helper returns false instead of
        // throwing.
        Assert.False(ToolSupport.TS_Write_File("<autoconnect>true</autoconnect>", "/dev/full", true, false, false));
    }

    [Fact]
    public void ShiftJisFilesKeepJapanese()
    {
        string path = Path.Combine(Host.Scratch(), "sjis.dat");
        Assert.True(ToolSupport.TS_Write_File_SHIFTJIS("<intervaltime>1週間</intervaltime>", path, false, false));
        Assert.Equal("<intervaltime>1週間</intervaltime>", ToolSupport.TS_Read_File_SHIFTJIS(path, false));
    }

    [Fact]
    public void SubStringsAndDelimiters()
    {
        ToolSupport.string_int without = ToolSupport.TS_Get_SubString("ab<a>xy</a>", "<a>", "</a>", 0, false, false);
        Assert.Equal("xy", without.strSI);
        // Index is the position of the start delimiter, which is 2 in "ab<a>xy</a>".
        Assert.Equal(2, without.Index);
        Assert.Equal("<a>xy", ToolSupport.TS_Get_SubString("ab<a>xy</a>", "<a>", "</a>", 0, true, false).strSI);
        // Without an end delimiter no text is returned. Empty text between the delimiters gives
        // Index -1.
        Assert.Null(ToolSupport.TS_Get_SubString("<a>xy", "<a>", "</a>", 0, false, false).strSI);
        Assert.Equal(-1, ToolSupport.TS_Get_SubString("<a></a>", "<a>", "</a>", 0, false, false).Index);
        // Each tag of a combined start delimiter gets its own closing tag, in the same order.
        Assert.Equal("</a></b>", ToolSupport.TS_Get_EndDelimiter("<a><b>", false));
        Assert.Null(ToolSupport.TS_Get_EndDelimiter(null, false));
        Assert.Equal("f.txt", ToolSupport.TS_Get_FileName_From_URL("http://h/d/f.txt", false).strSI);
        // A URL that ends with a slash names no file.
        Assert.Null(ToolSupport.TS_Get_FileName_From_URL("http://h/d/", false).strSI);
        Assert.Equal(12, ToolSupport.TS_Get_Int_From_String("12", false));
        // Only a string of digits parses, so "12分" gives 0.
        Assert.Equal(0, ToolSupport.TS_Get_Int_From_String("12分", false));
    }

    [Fact]
    public void DirectoryAndPaths()
    {
        string dir = Path.Combine(Host.Scratch(), "a", "b");
        ToolSupport.TS_Create_Directory(dir, false);
        Assert.True(Directory.Exists(dir));
        // The path splits into the folder, the name without its extension, and the extension with
        // its dot.
        ToolSupport.string_path_list paths = ToolSupport.TS_Get_File_Paths(Path.Combine(dir, "c.txt"), false);
        Assert.Equal(dir, paths.strDirPath);
        Assert.Equal("c", paths.strFileName);
        Assert.Equal(".txt", paths.strFileExt);
    }

    /// <summary>A value that the key lacks reads as null.</summary>
    [Fact]
    public void RegistryReadsTheCurrentUsersValue()
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\PriusUpdateTests"))
        {
            key.SetValue("Start Page", "http://127.0.0.1/");
        }
        // The empty HKLM key lets the HKLM read reach a value that is missing, not a key that is
        // missing.
        Registry.LocalMachine.CreateSubKey(@"Software\PriusUpdateTests").Close();
        try
        {
            Assert.Equal("http://127.0.0.1/", ToolSupport.TS_Get_Registry_HKCU_String(@"Software\PriusUpdateTests", "Start Page", false));
            Assert.Null(ToolSupport.TS_Get_Registry_HKCU_String(@"Software\PriusUpdateTests", "Home Page", false));
            Assert.Null(ToolSupport.TS_Get_Registry_HKLM_String(@"Software\PriusUpdateTests", "Home Page", false));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\PriusUpdateTests");
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\PriusUpdateTests");
        }
    }

    [Fact]
    public void WebFilesReadAsTextOrNull()
    {
        using (Pages pages = new Pages("<PCF-A>\n1\n</PCF-A>"))
        {
            Assert.Equal("<PCF-A>\n1\n</PCF-A>", ToolSupport.TS_Get_String_FromWebFile(new WebClient(), pages.Url + "ids.txt", false));
            // A free port has no listener, so the download fails and returns null.
            Assert.Null(ToolSupport.TS_Get_String_FromWebFile(new WebClient(), "http://127.0.0.1:" + Pages.FreePort() + "/ids.txt", false));
        }
    }
}
