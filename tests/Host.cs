using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

// The programs read the current folder and the test host's own folder, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Where the programs' Windows paths point on this host, and their private members.
/// "C:\...\x" is a file with backslashes in the current folder; "exe folder\x" is beside the test
/// host's folder.
/// </summary>
static class Host
{
    public const string Install = @"C:\Program Files\Draviria\PriusUpdate\";
    public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static string ExeDir { get { return Path.GetDirectoryName(Application.ExecutablePath); } }

    public static string Beside(string name) { return ExeDir + "\\" + name; }

    public static string Scratch()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        return dir;
    }

    public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

    public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

    public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

    /// <summary>
    /// Waits for a program of that name to run, then does what its user would and closes it;
    /// tells whether it ran within 20 s.
    /// </summary>
    public static Task<bool> EndOnceRunning(string name, Action user)
    {
        return Task.Run(() =>
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(100))
            {
                foreach (string proc in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (!int.TryParse(Path.GetFileName(proc), out pid)) continue;
                    try
                    {
                        if (!File.ReadAllText(proc + "/cmdline").Contains(name)) continue;
                        if (user != null) user();
                        Process.GetProcessById(pid).Kill();
                        return true;
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            return false;
        });
    }

    /// <summary>A string of the Center's resources.</summary>
    public static string Text(string name)
    {
        return new System.Resources.ResourceManager("PriusUpdateCenter.Properties.Resources", typeof(PriusUpdateCenter.PriusUpdateCenter).Assembly).GetString(name);
    }
}

/// <summary>
/// Puts programs of the tests' folder where the Center runs them: Mono checks "exe folder/x" and
/// runs "exe folder\x" from the exe folder's parent, where it also looks for the libraries.
/// </summary>
sealed class BesideHost : IDisposable
{
    readonly List<string> placed = new List<string>();

    public BesideHost(params string[] programs)
    {
        string parent = Path.GetDirectoryName(Host.ExeDir);
        foreach (string name in programs)
        {
            Place(name, Path.Combine(Host.ExeDir, name));
            Place(name, Host.Beside(name));
        }
        Place("ts_dll.dll", Path.Combine(parent, "ts_dll.dll"));
        Place("pu_mdi.dll", Path.Combine(parent, "pu_mdi.dll"));
    }

    void Place(string name, string path)
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), path, true);
        placed.Add(path);
    }

    public void Dispose() { foreach (string path in placed) File.Delete(path); }
}
