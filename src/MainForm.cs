/*
 * Runs the app from an invisible, off-screen 1×1 tool window that owns the tray icon, its context
 * menu, one CharacterForm per character and a wire overlay. The constructor loads settings, spawns
 * the saved number of characters and starts a 20 ms timer. Each tick first applies idle-only mode
 * and, only while characters are shown, passes the cursor position to every character form and
 * then updates the wires. Menu choices change the count or idle settings and save them at once;
 * settings are also saved when the form closes and when the session ends.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PictoRoam;

public class MainForm : Form
{
    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    [DllImport("user32.dll")]
    private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

    /// <summary>
    /// GWL_EXSTYLE selects the extended-style word; WS_EX_TOOLWINDOW keeps the window off the
    /// taskbar and out of Alt+Tab.
    /// </summary>
    private const int GWL_EXSTYLE = -20;
    private const int WS_EX_TOOLWINDOW = 0x80;

    private readonly WindowEnumerator _windowEnumerator;
    private readonly System.Windows.Forms.Timer _updateTimer;
    /// <summary>
    /// Kept in step with _allCharacters: index i of one matches index i of the other, and both
    /// shrink and grow from the end.
    /// </summary>
    private readonly List<CharacterForm> _characterForms = [];
    /// <summary>
    /// Shared list reference handed to each new character and to the wire overlay, so it is changed
    /// in place and never replaced.
    /// </summary>
    private readonly List<PictogramCharacter> _allCharacters = [];
    private readonly ContextMenuStrip _contextMenu;
    private readonly NotifyIcon _notifyIcon;
    private readonly WireOverlayForm _wireOverlay;
    /// <summary>
    /// Count that was last requested, not the number of live forms; SaveSettings persists this
    /// value.
    /// </summary>
    private int _targetCharacterCount = 1;
    private readonly Settings _settings;
    /// <summary>
    /// True while idle-only mode has hidden every character form and the overlay; changed only in
    /// ApplyIdleVisibilityState.
    /// </summary>
    private bool _idleHidden;
    /// <summary>
    /// cbSize must hold the struct size before GetLastInputInfo is called; it is set once here and
    /// the instance is reused on every tick.
    /// </summary>
    private LASTINPUTINFO _lastInputInfo = new() { cbSize = (uint)Marshal.SizeOf<LASTINPUTINFO>() };

    public MainForm()
    {
        // Opacity 0, a 1×1 size and a location of (-100,-100) keep this host window unseen while
        // it still has a handle and a message loop.
        FormBorderStyle = FormBorderStyle.None;
        ShowInTaskbar = false;
        Opacity = 0;
        Size = new Size(1, 1);
        StartPosition = FormStartPosition.Manual;
        Location = new Point(-100, -100);
        Icon = IconGenerator.CreatePictogramIcon(32);
        // Load runs only when the form is first shown, so the extended style is applied again
        // there on top of CreateParams.
        Load += (s, e) =>
        {
            SetupWindowStyle();
            if (LicenseService.IsStoreApp)
            {
                StorePromptService.RunAsync(new StorePromptHost(
                    this,
                    "YOUR_STORE_PRODUCT_ID",
                    System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LormeRia", "PictoRoam"),
                    "PictoRoam",
                    () => System.Globalization.CultureInfo.CurrentUICulture.Name));
            }
        };

        // Order matters: settings must load before their count is read, and the sprite cache must
        // be ready before SetCharacterCount creates characters.
        LicenseService.Initialize();
        _settings = Settings.Load();
        _targetCharacterCount = _settings.CharacterCount;
        SpriteCache.Initialize();
        // Reading Handle here forces the window to be created, which is when CreateParams supplies
        // the tool-window style.
        _windowEnumerator = new WindowEnumerator(Handle);
        _wireOverlay = new WireOverlayForm();
        _wireOverlay.Show();

        _contextMenu = CreateContextMenu();

        _notifyIcon = new NotifyIcon
        {
            Icon = CreateTrayIcon(),
            Text = "PictoRoam",
            Visible = true,
            ContextMenuStrip = _contextMenu
        };
        // Double-clicking the tray icon calls Surprise on every live character.
        _notifyIcon.DoubleClick += (s, e) =>
        {
            foreach (var form in _characterForms)
                form.Character.Surprise();
        };

        // SetCharacterCount shows each new form because _idleHidden is still false; the next call
        // hides them at once if idle-only mode says the user is not idle yet.
        SetCharacterCount(_targetCharacterCount);
        _wireOverlay.UpdateCharacters(_allCharacters);
        ApplyIdleVisibilityState();

        _updateTimer = new System.Windows.Forms.Timer { Interval = 20 };
        _updateTimer.Tick += OnUpdate;
        _updateTimer.Start();

        SystemEvents.SessionEnding += OnSessionEnding;
    }

    private void OnSessionEnding(object sender, SessionEndingEventArgs e)
    {
        // Exceptions are caught and ignored so that a failed save cannot throw out of the system
        // event handler.
        try { SaveSettings(); } catch { }
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Settings are saved before the base handler runs.
        try { SaveSettings(); } catch { }
        base.OnFormClosing(e);
    }

    private ContextMenuStrip CreateContextMenu()
    {
        var menu = new ContextMenuStrip();

        var countMenu = new ToolStripMenuItem(Localization.MenuCount);
        var count1 = new ToolStripMenuItem(Localization.MenuCount1);
        var count2 = new ToolStripMenuItem(Localization.MenuCount2);
        var count3 = new ToolStripMenuItem(Localization.MenuCount3);
        var count5 = new ToolStripMenuItem(Localization.MenuCount5);
        var count10 = new ToolStripMenuItem(Localization.MenuCount10);
        var count20 = new ToolStripMenuItem(Localization.MenuCount20);
        var count50 = new ToolStripMenuItem(Localization.MenuCount50);
        var count100 = new ToolStripMenuItem(Localization.MenuCount100);
        var count200 = new ToolStripMenuItem(Localization.MenuCount200);

        count1.Click += (s, e) => SetManualCount(1);
        count2.Click += (s, e) => SetManualCount(2);
        count3.Click += (s, e) => SetManualCount(3);
        count5.Click += (s, e) => SetManualCount(5);
        count10.Click += (s, e) => SetManualCount(10);
        count20.Click += (s, e) => SetManualCount(20);
        count50.Click += (s, e) => SetManualCount(50);
        count100.Click += (s, e) => SetManualCount(100);
        count200.Click += (s, e) => SetManualCount(200);

        // Only a starting state; the Opening handler below recalculates every check mark each time
        // the menu opens.
        count1.Checked = true;
        countMenu.DropDownItems.AddRange([count1, count2, count3, count5, count10, count20, count50, count100, count200]);
        menu.Items.Add(countMenu);

        menu.Items.Add(new ToolStripSeparator());

        var idleMenu = new ToolStripMenuItem(Localization.MenuIdleOnly);
        var idleOff = new ToolStripMenuItem(Localization.MenuIdleOff);
        var idle1 = new ToolStripMenuItem(Localization.MenuIdle1Min);
        var idle3 = new ToolStripMenuItem(Localization.MenuIdle3Min);
        var idle5 = new ToolStripMenuItem(Localization.MenuIdle5Min);
        var idle10 = new ToolStripMenuItem(Localization.MenuIdle10Min);
        var idle30 = new ToolStripMenuItem(Localization.MenuIdle30Min);

        // Turning idle mode off keeps the stored threshold, so the current value is written back
        // unchanged.
        idleOff.Click += (s, e) => SetIdleMode(false, _settings.IdleThresholdSeconds);
        idle1.Click += (s, e) => SetIdleMode(true, 60);
        idle3.Click += (s, e) => SetIdleMode(true, 180);
        idle5.Click += (s, e) => SetIdleMode(true, 300);
        idle10.Click += (s, e) => SetIdleMode(true, 600);
        idle30.Click += (s, e) => SetIdleMode(true, 1800);

        idleMenu.DropDownItems.AddRange([
            idleOff,
            new ToolStripSeparator(),
            idle1, idle3, idle5, idle10, idle30
        ]);
        menu.Items.Add(idleMenu);

        var startupMenuItem = new ToolStripMenuItem(Localization.MenuStartup);
        // The handler is async, so the menu returns at once and the result box appears when
        // registration finishes.
        startupMenuItem.Click += async (s, e) => await ToggleStartupAsync();
        menu.Items.Add(startupMenuItem);

        if (!LicenseService.IsStoreApp)
        {
            var licenseMenu = new ToolStripMenuItem(Localization.MenuLicense);
            licenseMenu.Click += (s, e) => ShowLicenseDialog();
            menu.Items.Add(licenseMenu);
        }

        var aboutItem = new ToolStripMenuItem(Localization.MenuAbout);
        aboutItem.Click += (s, e) =>
        {
            using var dlg = new AboutForm();
            dlg.ShowDialog();
        };
        menu.Items.Add(aboutItem);

        menu.Items.Add(new ToolStripSeparator());

        var exitItem = new ToolStripMenuItem(Localization.MenuExit);
        exitItem.Click += (s, e) => System.Windows.Forms.Application.Exit();
        menu.Items.Add(exitItem);

        // Rebuilds check marks and enabled states on every open so the menu matches the current
        // count, idle settings, license state and startup registration.
        menu.Opening += (s, e) =>
        {
            bool isLicensed = LicenseService.IsLicensed;

            count1.Checked = _targetCharacterCount == 1;
            count2.Checked = _targetCharacterCount == 2;
            count3.Checked = _targetCharacterCount == 3;
            count5.Checked = _targetCharacterCount == 5;
            count10.Checked = _targetCharacterCount == 10;
            count20.Checked = _targetCharacterCount == 20;
            count50.Checked = _targetCharacterCount == 50;
            count100.Checked = _targetCharacterCount == 100;
            count200.Checked = _targetCharacterCount == 200;

            // Counts of 5 and more are disabled without a license, matching the "count > 3" check
            // in SetManualCount.
            count5.Enabled = isLicensed;
            count10.Enabled = isLicensed;
            count20.Enabled = isLicensed;
            count50.Enabled = isLicensed;
            count100.Enabled = isLicensed;
            count200.Enabled = isLicensed;

            idleOff.Checked = !_settings.IdleOnlyEnabled;
            idle1.Checked = _settings.IdleOnlyEnabled && _settings.IdleThresholdSeconds == 60;
            idle3.Checked = _settings.IdleOnlyEnabled && _settings.IdleThresholdSeconds == 180;
            idle5.Checked = _settings.IdleOnlyEnabled && _settings.IdleThresholdSeconds == 300;
            idle10.Checked = _settings.IdleOnlyEnabled && _settings.IdleThresholdSeconds == 600;
            idle30.Checked = _settings.IdleOnlyEnabled && _settings.IdleThresholdSeconds == 1800;

            startupMenuItem.Checked = StartupService.IsRegistered;
        };

        return menu;
    }

    private async Task ToggleStartupAsync()
    {
        (bool success, string message)result;
        if (StartupService.IsRegistered)
            result = await StartupService.UnregisterAsync();
        else
            result = await StartupService.RegisterAsync();

        MessageBox.Show(result.message, Localization.StartupTitle, MessageBoxButtons.OK,
            result.success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
    }

    private void ShowLicenseDialog()
    {
        // Builds a modal dialog in code; disposing it with using also disposes the controls added
        // to it.
        using var dlg = new Form
        {
            Text = Localization.LicenseDialogTitle,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false,
            MinimizeBox = false,
            StartPosition = FormStartPosition.CenterParent,
            Size = new Size(400, 220),
            ShowInTaskbar = false
        };

        bool isLicensed = LicenseService.IsLicensed;

        var infoLabel = new Label
        {
            Text = Localization.LicenseDialogLabel,
            Location = new Point(15, 20),
            Size = new Size(360, 20),
            ForeColor = isLicensed ? Color.Gray : SystemColors.ControlText
        };
        dlg.Controls.Add(infoLabel);

        var textBox = new TextBox
        {
            Location = new Point(15, 45),
            Size = new Size(355, 25),
            Text = ""
        };
        dlg.Controls.Add(textBox);

        if (isLicensed)
        {
            var licensedLabel = new Label
            {
                Text = Localization.LicenseDialogRegistered,
                Location = new Point(15, 75),
                Size = new Size(360, 20),
                ForeColor = Color.Green
            };
            dlg.Controls.Add(licensedLabel);
        }
        else
        {
            var descLabel = new Label
            {
                Text = Localization.LicenseDialogDescription,
                Location = new Point(15, 80),
                Size = new Size(360, 40),
                ForeColor = Color.Gray
            };
            dlg.Controls.Add(descLabel);
        }

        var registerButton = new Button
        {
            Text = Localization.LicenseDialogRegister,
            Location = new Point(200, 140),
            Size = new Size(80, 28),
            DialogResult = DialogResult.OK,
            Enabled = false
        };
        dlg.Controls.Add(registerButton);

        var cancelButton = new Button
        {
            Text = Localization.LicenseDialogCancel,
            Location = new Point(290, 140),
            Size = new Size(80, 28),
            DialogResult = DialogResult.Cancel
        };
        dlg.Controls.Add(cancelButton);

        // Register stays disabled until the box holds a non-whitespace character, so Enter
        // (AcceptButton) cannot submit an empty key.
        textBox.TextChanged += (s, e) => registerButton.Enabled = !string.IsNullOrWhiteSpace(textBox.Text);
        dlg.AcceptButton = registerButton;
        dlg.CancelButton = cancelButton;

        if (dlg.ShowDialog() == DialogResult.OK)
        {
            // The text is passed exactly as typed, without trimming.
            var result = LicenseService.RegisterLicense(textBox.Text);
            MessageBox.Show(result.Message, Localization.LicenseDialogTitle, MessageBoxButtons.OK,
                result.Success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }

    private void SetManualCount(int count)
    {
        // Without a license only 1, 2 or 3 characters are allowed; larger requests show a message
        // and change nothing.
        if (!LicenseService.IsLicensed && count > 3)
        {
            MessageBox.Show(Localization.FeatureRestrictionMessage, Localization.FeatureRestrictionTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        SetCharacterCount(count);
        SaveSettings();
    }

    /// <summary>
    /// Removes surplus forms from the end, then creates new characters up to count; existing
    /// characters keep their positions.
    /// </summary>
    private void SetCharacterCount(int count)
    {
        _targetCharacterCount = count;

        while (_characterForms.Count > count)
        {
            var form = _characterForms[^1];
            _allCharacters.Remove(form.Character);
            _characterForms.RemoveAt(_characterForms.Count - 1);
            // Each removed character also leaves _allCharacters, so later neighbour lists and
            // wires no longer include it.
            form.Close();
            form.Dispose();
        }

        var screenBounds = Screen.PrimaryScreen!.Bounds;
        var rnd = Random.Shared;
        int countToAdd = count - _characterForms.Count;
        for (int i = 0; i < countToAdd; i++)
        {
            var character = new PictogramCharacter(_windowEnumerator);

            int idx = _characterForms.Count;
            // Splits the primary screen width minus 100 px into count sections of at least 50 px.
            // On a 1920-px screen with count 3, section = 1820 / 3 = 606, so idx 1 spawns at 50 +
            // 606 plus a random 0–201 px.
            int section = Math.Max((screenBounds.Width - 100) / Math.Max(count, 1), 50);
            float distributedX = 50 + (idx % count) * section + rnd.Next(Math.Max(section / 3, 20));
            character.SpawnFromTopDistributed(distributedX, idx, count);
            
            // The new character gets the shared list before it is added to it.
            character.SetOtherCharacters(_allCharacters);
            _allCharacters.Add(character);

            var form = new CharacterForm(character, OnCharacterRightClick);
            _characterForms.Add(form);
            // Forms created while idle-hidden stay hidden until ApplyIdleVisibilityState shows all
            // forms again.
            if (!_idleHidden)
                form.Show();
        }
    }

    private void OnCharacterRightClick(CharacterForm form, MouseEventArgs e)
    {
        // Right-clicking a character opens the tray's context menu at the cursor, relative to that
        // character's form.
        _contextMenu.Show(form, e.Location);
    }

    private void SetupWindowStyle()
    {
        // Reads the current extended style, adds the tool-window bit and writes it back so other
        // style bits are kept.
        int exStyle = GetWindowLong(Handle, GWL_EXSTYLE);
        exStyle |= WS_EX_TOOLWINDOW;
        SetWindowLong(Handle, GWL_EXSTYLE, exStyle);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // Adds the tool-window bit when the handle is created; SetupWindowStyle applies it
            // again on Load.
            cp.ExStyle |= WS_EX_TOOLWINDOW;
            return cp;
        }
    }

    private void OnUpdate(object? sender, EventArgs e)
    {
        // While the characters are idle-hidden the tick does nothing: no movement and no wire
        // update.
        if (!ApplyIdleVisibilityState())
        {
            return;
        }

        var mousePos = Cursor.Position;
        foreach (var form in _characterForms)
        {
            form.UpdateCharacter(mousePos);
        }

        _wireOverlay.UpdateWires();
    }

    /// <summary>
    /// Returns true when characters should animate. With idle mode off it always shows them; with
    /// it on they show only after the user has been idle for the threshold. Forms are toggled only
    /// when the state changes, not on every tick.
    /// </summary>
    private bool ApplyIdleVisibilityState()
    {
        if (!_settings.IdleOnlyEnabled)
        {
            if (_idleHidden)
            {
                SetAllFormsVisible(true);
                _idleHidden = false;
            }

            return true;
        }

        // The threshold is multiplied as a long, so 1800 s becomes 1,800,000 ms without int
        // arithmetic.
        bool shouldBeVisible = GetIdleMilliseconds() >= _settings.IdleThresholdSeconds * 1000L;

        if (shouldBeVisible && _idleHidden)
        {
            SetAllFormsVisible(true);
            _idleHidden = false;
        }
        else if (!shouldBeVisible && !_idleHidden)
        {
            SetAllFormsVisible(false);
            _idleHidden = true;
        }

        return !_idleHidden;
    }

    private long GetIdleMilliseconds()
    {
        GetLastInputInfo(ref _lastInputInfo);
        // Both ticks wrap around, so the subtraction is done unchecked and then cast to uint to
        // get the true gap. Example: TickCount = 5 just after wrapping and dwTime = 4294967290
        // (int −6) give 5 − (−6) = 11 ms.
        return unchecked((uint)(Environment.TickCount - (int)_lastInputInfo.dwTime));
    }

    private void SetAllFormsVisible(bool visible)
    {
        foreach (var form in _characterForms)
        {
            form.Visible = visible;
        }

        // The wire overlay is shown and hidden together with the characters.
        _wireOverlay.Visible = visible;
    }

    private void SetIdleMode(bool enabled, int seconds)
    {
        _settings.IdleOnlyEnabled = enabled;
        _settings.IdleThresholdSeconds = seconds;
        // Saved at once; the next timer tick applies the new visibility.
        SaveSettings();
    }

    private void SaveSettings()
    {
        // Copies the requested count into settings first, so a count cancelled by the license
        // check is never stored.
        _settings.CharacterCount = _targetCharacterCount;
        _settings.Save();
    }

    /// <summary>
    /// Field order and types follow the Win32 LASTINPUTINFO layout: size, then the tick of the last
    /// input.
    /// </summary>
    private struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }

    private Icon CreateTrayIcon()
    {
        return IconGenerator.CreatePictogramIcon(32);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // SystemEvents is static and holds a reference to this form until the handler is
            // removed.
            try { SystemEvents.SessionEnding -= OnSessionEnding; } catch { }

            // The timer stops before the forms are disposed, so no tick runs on a disposed form.
            _updateTimer?.Stop();
            _updateTimer?.Dispose();

            foreach (var form in _characterForms)
            {
                form.Close();
                form.Dispose();
            }
            _characterForms.Clear();

            _wireOverlay?.Close();
            _wireOverlay?.Dispose();

            // The tray icon is hidden before disposal so it is removed from the notification area
            // at once.
            if (_notifyIcon != null) _notifyIcon.Visible = false;
            _notifyIcon?.Dispose();
            _contextMenu?.Dispose();
        }
        base.Dispose(disposing);
    }
}
