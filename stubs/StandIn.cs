// Stand-in for PriusUpdateSetting.exe and prius_wfdts.exe, programs of the suite that are not in
// this code: a window titled with the product name that the updater's rows give, and the program
// ends when it is closed. The setting files are the user's; this edits none.
using System;
using System.Windows.Forms;

static class StandIn
{
    [STAThread]
    static void Main()
    {
        Application.Run(new Form { Text = Application.ProductName });
    }
}
