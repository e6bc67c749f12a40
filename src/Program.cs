using System.Threading;

namespace PictoRoam;

internal static class Program
{
    /// <summary>
    /// One instance per user: a second start tells the user where the first one is and ends.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        using var mutex = new Mutex(true, $"PictoRoam.SingleInstance.{Environment.UserName}", out bool createdNew);
        if (!createdNew)
        {
            MessageBox.Show(Localization.AlreadyRunningMessage, "PictoRoam", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        StartupService.RepairIfNeeded();
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
