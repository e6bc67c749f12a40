using System.Reflection;

namespace PictoRoam;

/// <summary>
/// Menu, About: the program's name, version (and Store edition), copyright and an OK button.
/// </summary>
public class AboutForm : Form
{
    public AboutForm()
    {
        Text = Localization.AboutDialogTitle;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ClientSize = new Size(320, 150);
        Icon = IconGenerator.CreatePictogramIcon(32);

        var version = Assembly.GetExecutingAssembly().GetName().Version!.ToString(3);
        string versionText = $"{Localization.AboutVersion} {version}";
        if (LicenseService.IsStoreApp)
            versionText += " " + Localization.AboutStoreEdition;

        Controls.Add(new Label { Text = "PictoRoam", Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), Location = new Point(20, 15), AutoSize = true });
        Controls.Add(new Label { Text = versionText, Location = new Point(20, 50), AutoSize = true });
        Controls.Add(new Label { Text = Localization.AboutCopyright, Location = new Point(20, 75), AutoSize = true });

        var okButton = new Button
        {
            Text = Localization.AboutOK,
            Location = new Point(225, 110),
            Size = new Size(80, 28),
            DialogResult = DialogResult.OK
        };
        Controls.Add(okButton);
        AcceptButton = okButton;
        CancelButton = okButton;
    }
}
