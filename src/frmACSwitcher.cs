/*
 * Builds a borderless, always-on-top strip of buttons, one per account listed in a text file in
 * the user's Documents folder, that brings matching game windows to the front. Load creates the
 * folder and a template file when missing, otherwise LoadConfigFile reads the saved position and
 * the account lines and ResizeButtons fits the form to them. MyButton_Click records the chosen
 * window title in currentWindowName, and the one-second timer repaints button borders from it
 * through HighlightButton. Themes come from the context menu, are saved in Settings and are pushed
 * to every control by ChangeControlsToTheme. Dragging the side buttons or the strip moves the
 * form, and the close button writes the new position back into the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AccountManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace AccountManager;

public partial class frmACSwitcher : RadForm
{
    /// <summary>
    /// Win32 ShowWindow command that restores a minimized window to its previous size and position.
    /// </summary>
    private const int SW_RESTORE = 9;
    private string configFilename = "ACSwitch.txt";
    private string entireConfigFile = string.Empty;
    /// <summary>
    /// Set by Load when a fresh template file was just written; Shown then exits instead of showing
    /// an empty strip.
    /// </summary>
    public bool stopProgram = false;
    private string tmpDocumentsPath = string.Empty;
    private string fullConfigPath = string.Empty;  //Path to the user config file.  (Documents/ACSwitcher)
    /// <summary>
    /// Kept as a field rather than a local so the catch blocks in Load, Refresh and LoadConfigFile
    /// can close it after a failed read.
    /// </summary>
    private StreamReader? fileToRead;  //This is the config file - Called ACSwitch.txt
    private int widthOfButtons = 0;
    private int theX = 0;         //Current X Location (Loaded from File)
    private int theY = 0;         //Current Y Location (Loaded from File)
    private RadButton? closeButton;
    /// <summary>
    /// Holds only the account buttons; the close button is kept apart in closeButton, though both
    /// sit in flpData.
    /// </summary>
    private readonly List<RadButton?> lstButtons; //Account buttons
    /// <summary>
    /// Upper-cased title of the window last brought forward; HighlightButton compares each button's
    /// account name against it.
    /// </summary>
    private string currentWindowName = string.Empty;
    /// <summary>
    /// Index into themeNames, restored from Settings on load and saved again whenever a theme is
    /// picked.
    /// </summary>
    private int currentThemeInt = 0;
    private static readonly string[] themeNames = { "CrystalDark", "Desert", "Aqua", "Crystal", "Material" };  //In the order of currentThemeInt
    private static readonly Font fntStandardButton = new Font(new FontFamily("Tahoma"), 9.25f);
    private static Font fntFocusedButton = new Font(new FontFamily("Tahoma"), 10.55f, FontStyle.Bold);
    /// <summary>
    /// Drag state shared by the three mouse handlers: set on press, read on move, cleared on
    /// release.
    /// </summary>
    private bool mouseIsDown = false;
    private Point firstPoint;

    public frmACSwitcher()
    {
        InitializeComponent();
        // These two menu items are wired here, while the other menu handlers are wired in
        // InitializeComponent.
        rmiEditConfig.Click += RmiEditConfig_Click;
        rmiRefresh.Click += RmiRefresh_Click;
        lstButtons = new List<RadButton?>();
        currentWindowName = "SWITCHER";
        // A Windows Forms timer ticks on the UI thread, so the first tick cannot run before the
        // form's message loop starts.
        tmrClock.Start();
    }

    protected override void OnLoad(EventArgs e)
    {
        // base.OnLoad raises Load, so frmACSwitcher_Load has already read the file and applied the
        // saved theme to each control before this line runs.
        base.OnLoad(e);
        ThemeResolutionService.ApplicationThemeName = "CrystalDark";
    }


    [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool SetForegroundWindow(IntPtr handle);

    [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool ShowWindow(IntPtr handle, int nCmdShow);

    [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool IsIconic(IntPtr handle);

    private void RmiRefresh_Click(object? sender, EventArgs e)
    {
        try
        {
            // Both the list and the panel are cleared before reloading, since LoadConfigFile only
            // adds buttons and would otherwise duplicate them; the old buttons are disposed so
            // their window handles are released.
            foreach (var ct in flpData.Controls.Cast<Control>().ToList())
                ct.Dispose();
            lstButtons.Clear();
            flpData.Controls.Clear();
            LoadConfigFile();
            // LoadConfigFile creates buttons with CrystalDark hard-coded, so the current theme
            // must be reapplied to them afterwards.
            ChangeControlsToTheme(currentThemeInt);
            // LoadConfigFile already calls ResizeButtons, but only at the end of its try block, so
            // a failed read would otherwise leave the old width.
            ResizeButtons();
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + " - Mouse Down", @"Mouse Down");
            fileToRead?.Close();
        }
    }

    // Allows you to edit the user config file
    private void RmiEditConfig_Click(object? sender, EventArgs e) => _ = Process.Start(fullConfigPath + @"\" + configFilename);

    //Show Form
    private void frmACSwitcher_Shown(object? sender, EventArgs e)
    {
        try
        {
            if (stopProgram)
            {
                Application.Exit();
                return;
            }

            // TopMost keeps the strip above the game windows it brings forward.
            TopMost = true;
            ResizeButtons();
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + " - frmMain_Shown", @"frmMain_Shown"); }
    }

    //Close button: save location and exit
    private void btnExit_Click(object? sender, EventArgs e)
    {
        try
        {
            // Must run before Exit so the file holds the latest position on the next start.
            SaveLocation();
            Application.Exit();
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + " - btnExit_Click", @"btnExit_Click"); }
    }

    //Set Up Form/Create Config file
    private void frmACSwitcher_Load(object? sender, EventArgs e)
    {
        try
        {
            var tempDocFolder =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal);  //Current users Documents folder path

            // Personal resolves to the user's Documents folder; every later file access appends
            // configFilename to this path.
            fullConfigPath = tempDocFolder + @"\ACSwitcher\";  //AC Switcher User Folder

            //Create the folder if it doesn't exist.
            if (!Directory.Exists(fullConfigPath))
            {
                // Checked again after creating, since CreateDirectory reporting no error is not
                // relied on here.
                _ = Directory.CreateDirectory(fullConfigPath);
                if (!Directory.Exists(fullConfigPath))
                {
                    _ = MessageBox.Show(@"Could not create Config directory.  Please make the following folder in your Documents folder: ACSwitcher", @"Could not create Config Directory");
                    return;
                }
            }

            //Figure out if the accounts file exists.  If not, create it.
            if (!File.Exists(fullConfigPath + @"\" + configFilename))
            {
                // Writes the seven header lines plus one sample account line that LoadConfigFile
                // expects.
                CreateConfigFile();
                _ = MessageBox.Show(@"New Configuration file created.  This text file will now open for modification.  Follow the instructions inside the file.  When done save the file and restart the program.");
                _ = Process.Start(fullConfigPath + @"\" + configFilename);
                // The form is already loading, so it cannot close here; frmACSwitcher_Shown checks
                // this flag and exits.
                stopProgram = true;
                return;
            }

            LoadConfigFile();
            // The saved index is applied only after LoadConfigFile, so the account buttons exist
            // and receive the theme too.
            currentThemeInt = Settings.Default.themeSetting;
            ChangeControlsToTheme(currentThemeInt);
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + " - frmACSwitcher_Load", @"frmMain_MouseUp");
            fileToRead?.Close();
        }
    }

    private void ChangeControlsToTheme(int themeInt)
    {
        try
        {
            // An index outside themeNames throws here and is reported by the catch, leaving every
            // control on its old theme.
            var themeName = themeNames[themeInt];
            ThemeName = themeName;
            pnlSide.ThemeName = themeName;
            btnMove.ThemeName = themeName;
            btnSettings.ThemeName = themeName;
            btnHelp.ThemeName = themeName;
            rcmMenu.ThemeName = themeName;
            if (closeButton != null)
                closeButton.ThemeName = themeName;
            // Theme names are set per control because each control here has a designer-assigned
            // ThemeName of its own.
            foreach (var btn in lstButtons)
                btn.ThemeName = themeName;
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - ChangeControlsToTheme", @"ChangeControlsToTheme Error"); }
    }

    private void MyButton_Click(object? sender, EventArgs e)
    {
        var acc = string.Empty;
        try
        {
            var btn = sender as RadButton;

            if (btn?.Tag == null)
            {
                _ = MessageBox.Show(@"Could not load Account Number.  Something went very awry.  Contact admin.", @"Could Not Identify Account");
                return;
            }


            // The Tag holds the account name from the file, set when LoadConfigFile creates the
            // button.
            acc = btn.Tag.ToString()?.ToUpper() ?? string.Empty;
            var allProcesses = Process.GetProcesses();

            // Matching is a case-insensitive substring test, so Tag "myaccount" matches a title
            // such as "Game - MYACCOUNT"; every match is brought forward in turn, so the last one
            // ends in front and in currentWindowName.
            foreach (var process in allProcesses.Where(process => process.MainWindowTitle.ToUpper().Contains(acc.ToUpper())))
            {
                var ptr = process.MainWindowHandle;
                // A minimized window must be restored first; SetForegroundWindow alone would not
                // bring it out of the taskbar.
                if (IsIconic(ptr))
                    _ = ShowWindow(ptr, SW_RESTORE);

                currentWindowName = process.MainWindowTitle.ToUpper();
                _ = SetForegroundWindow(ptr);
            }
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - Button Account Change Window", @"Button Click"); }
    }

    private void CreateConfigFile()
    {
        try
        {
            var tmpTxt = @"/* --------- AC Switcher Configuration File-------   */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* LocationSetting(Do not Change) [X]50[Y]50[END]    */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* -----------------------------------------------   */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* File format:   accountName, characterName         */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* Example:  myaccount, MyCharacter                  */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* For each account/character, make another line     */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"/* Leave this line and all lines above it unchanged  */" + Environment.NewLine;
            tmpTxt = tmpTxt + @"replaceMeWithAccountName, replaceMeWithCharacterName" + Environment.NewLine;

            File.WriteAllText(fullConfigPath + @"\" + configFilename, tmpTxt);
            if (!File.Exists(fullConfigPath + @"\" + configFilename))
            {
                _ = MessageBox.Show(@"Could not create Config File.  Possible permission issue.  Please notify Admin.");
                return;
            }
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - CreateConfigFile", @"CreateConfigFile Error");
        }
    }

    private void LoadConfigFile()
    {
        var intFirstPos = 0;
        var intSecondPos = 0;
        var intEndPos = 0;
        string? theLine;
        var intFirstPosComma = 0;
        var intStartFrom = 1;
        var x1 = string.Empty;
        var y1 = string.Empty;

        try
        {
            // Added before the account buttons, so the close button is the first control in the
            // flow panel and sits leftmost.
            CreateCloseButton();
            fileToRead = new StreamReader(fullConfigPath + @"\" + configFilename);

            while ((theLine = fileToRead.ReadLine()) != null)
            {
                if (intStartFrom <= 7)
                {
                    if (intStartFrom == 2)
                    {
                        intFirstPos = theLine.IndexOf("[X]", StringComparison.Ordinal);
                        intSecondPos = theLine.IndexOf("[Y]", StringComparison.Ordinal);
                        intEndPos = theLine.IndexOf("[END]", StringComparison.Ordinal);

                        if (intFirstPos > 0 && intSecondPos > 0 && intEndPos > 0)
                        {
                            // For "[X]50[Y]50[END]" with [X] at index i, the substring starts at
                            // i+3 and takes intSecondPos-i-3 characters, giving "50"; the Y value
                            // is cut between [Y] and [END] the same way.
                            x1 = theLine.Substring(intFirstPos + 3, intSecondPos - intFirstPos - 3);
                            y1 = theLine.Substring(intSecondPos + 3, intEndPos - intSecondPos - 3);
                        }

                        if (x1.Length > 0 && y1.Length > 0)
                        {
                            // IsNumeric also accepts values like "12.5", which then make
                            // Convert.ToInt32 throw, ending the load in the catch below.
                            if (IsNumeric(x1) && IsNumeric(y1))
                            {
                                theX = Convert.ToInt32(x1);
                                theY = Convert.ToInt32(y1);
                            }

                            // If either value fails the numeric test the form still moves, to the
                            // previous theX and theY, which start at 0.
                            Location = new Point(theX, theY);
                        }
                    }

                    intStartFrom++;
                }
                else
                {
                    if (theLine.Trim().Length <= 0)
                        continue;


                    // The first comma splits the line, so a character name may hold further
                    // commas; a line with no comma gives -1 here, Substring throws and the
                    // remaining lines are not read.
                    intFirstPosComma = theLine.IndexOf(",", StringComparison.Ordinal);

                    var accountName = theLine.Substring(0, intFirstPosComma);
                    var characterName = theLine.Substring(intFirstPosComma + 1);

                    accountName = accountName.Trim();
                    characterName = characterName.Trim();

                    // The button name joins the character name and the line counter, so two lines
                    // naming the same character still get different names.
                    var btn = new RadButton
                    {
                        Name = @"btn_" + characterName + intStartFrom.ToString(),
                        Tag = accountName,
                        Text = characterName.ToUpper(),
                        AutoSize = true,
                        Font = fntStandardButton,
                        Margin = new Padding(0, 0, 0, 0),
                        Padding = new Padding(0, 0, 0, 0)
                    };
                    btn.Click += MyButton_Click;
                    btn.ThemeName = @"CrystalDark";

                    lstButtons.Add(btn);
                    flpData.Controls.Add(btn);
                }
            }

            // On an exception this Close is skipped; the catch below closes fileToRead instead.
            fileToRead.Close();
            ResizeButtons();
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - LoadConfigFile", @"LoadConfigFile Error");
            fileToRead?.Close();
        }
    }

    private void ResizeButtons()
    {
        // Sums each RadButton's width plus 3 pixels; for buttons 60 and 80 wide this gives 146,
        // and adding the 72-pixel side panel makes the form 218 wide.
        widthOfButtons = 0;
        var numButtons = 0;
        foreach (Control ct in flpData.Controls)
        {
            if (ct is RadButton)
            {
                ct.Text = ct.Text;
                widthOfButtons = widthOfButtons + ct.Width + 3;
                numButtons++;
            }
        }

        // Height is fixed at 24, matching the side buttons' minimum height.
        Size = new Size(widthOfButtons + pnlSide.Width, 24);
    }

    //Create final close button
    private void CreateCloseButton()
    {
        try
        {
            // A zero width in MinimumSize and MaximumSize leaves width unconstrained, so AutoSize
            // sizes it to its text while the height stays at 24.
            closeButton = new RadButton
            {
                Name = @"btnClose",
                Text = @"CLOSE",
                MinimumSize = new Size(0, 24),
                MaximumSize = new Size(0, 24),
                AutoSize = true,
                Font = new Font(new FontFamily("Tahoma"), 10.75f, FontStyle.Bold),
                ThemeName = @"CrystalDark"
            };
            // Each call adds a new close button and replaces the field's reference, so Refresh
            // disposing flpData's controls first is what keeps only one on the strip.
            closeButton.Click += btnExit_Click;
            flpData.Controls.Add(closeButton);
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - CreateCloseButton", @"CreateCloseButton Error");
        }
    }


    private void SaveLocation()
    {
        var x = 0;
        var y = 0;

        try
        {
            // The new position is written by plain text replacement: "[X]" followed by the value
            // read at load, theX, becomes "[X]" followed by the current X, so "[X]50" becomes
            // "[X]120" when the form sits at X 120.
            x = Location.X;
            y = Location.Y;

            var content = File.ReadAllText(fullConfigPath + @"\" + configFilename);
            content = content.Replace(@"[X]" + theX, @"[X]" + x);
            content = content.Replace(@"[Y]" + theY, @"[Y]" + y);
            File.WriteAllText(fullConfigPath + @"\" + configFilename, content);
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - SaveLocation", @"SaveLocation Error"); }
    }

    /// <summary>
    /// Parsing uses NumberStyles.Any with the invariant culture, so signs, decimal points and
    /// surrounding spaces are accepted regardless of the user's locale.
    /// </summary>
    public static bool IsNumeric(object Expression)
    {
        // Variable to collect the Return value of the TryParse method.
        var isNum = false;

        // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
        double retNum;

        // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
        // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.
        isNum = double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
        return isNum;
    }

    private void rmiApplyTheme(object? sender, EventArgs e)
    {
        try
        {
            // Each theme item's text is its theme's name; its index is what Settings keeps.
            currentThemeInt = Array.IndexOf(themeNames, ((RadMenuItem)sender).Text);
            // Saved at once, so frmACSwitcher_Load restores this theme on the next start.
            Settings.Default.themeSetting = currentThemeInt;
            Settings.Default.Save();
            ChangeControlsToTheme(currentThemeInt);
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - rmiApplyTheme", @"rmiApplyTheme Error"); }
    }

    private void frmACSwitcher_KeyDown(object? sender, KeyEventArgs e)
    {
        try
        {
            // KeyPreview is on, so the form sees keys before child controls; KeyData equals Keys.R
            // only for a plain R with no modifier held.
            if (e.KeyData == Keys.R)
                Location = new Point(1, 50);
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + " - frmACSwitcher_KeyDown", "frmACSwitcher_KeyDown Error"); }
    }

    private void tmrClock_Tick(object? sender, EventArgs e)
    {
        var windowTitle = string.Empty;
        try
        {
            // The timer is stopped while every process is scanned and restarted afterwards, so a
            // slow scan cannot stack ticks; after an exception it stays stopped.
            tmrClock.Stop();
            var allProcesses = Process.GetProcesses();
            foreach (var process in allProcesses)
            {
                if (process.MainWindowTitle.Trim().Length <= 0)
                    continue;


                windowTitle = process.MainWindowTitle.ToUpper();
                // Skips this form's own window, whose Text is set to this marker in
                // InitializeComponent.
                if (process.MainWindowTitle.ToUpper().Contains("ACSWITCHER12345"))
                    continue;
                // Called once for each titled window, though each call recolors every button the
                // same way from currentWindowName.
                HighlightButton(windowTitle);
            }

            tmrClock.Start();
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - tmrClock_Tick", @"tmrClock_Tick Error");
            tmrClock.Stop();
        }
    }

    private void HighlightButton(string mainWindowTitle)
    {
        try
        {
            foreach (var myBtn in lstButtons)
            {
                if (myBtn.Tag == null || myBtn.Tag.ToString()?.Length <= 0)
                    continue;

                // The border turns white for each button whose account name appears in the last
                // window brought forward and black for the rest, so more than one button can be
                // lit.
                if (currentWindowName.ToUpper().Contains(myBtn.Tag.ToString()?.ToUpper() ?? string.Empty))
                    myBtn.ButtonElement.BorderElement.ForeColor = Color.White;
                else
                    myBtn.ButtonElement.BorderElement.ForeColor = Color.Black;
            }

        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - HighlightButton", @"HighlightButton Error"); }
    }

    private void btnHelp_Click(object? sender, EventArgs e)
    {
        try
        {
            RadMessageBox.Cursor = Cursors.Hand;
            _ = RadMessageBox.Show("- Click and Drag on the Move Icon to move the Program." +
                                   Environment.NewLine + "- Click on the Gear Icon to view the Main Menu." +
                                   Environment.NewLine +
                                   "- If the Window moves off the screen, press the R key and it will reset itself.",
                @"Instructions for Use", MessageBoxButtons.OK, RadMessageIcon.Info);
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - pctHelp_Click", @"pctHelp_Click Error"); }
    }

    /// <summary>
    /// firstPoint is in the pressed control's client coordinates; the form moves by the cursor's
    /// offset from it, so with firstPoint (10,5) and the cursor at (14,5) xDelta is -4 and the form
    /// shifts 4 pixels right, keeping the grab point under the cursor.
    /// </summary>
    private void btnMove_MouseMove(object? sender, MouseEventArgs e)
    {
        try
        {
            if (!mouseIsDown) return;
            var xDelta = firstPoint.X - e.Location.X;
            var yDelta = firstPoint.Y - e.Location.Y;

            var newX = Location.X - xDelta;
            var newY = Location.Y - yDelta;

            Location = new Point(newX, newY);
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + @" - pctMove_MouseClick", @"pctMove_MouseClick Error"); }
    }

    /// <summary>
    /// Wired to the move button, the flow panel and the form itself, so the strip can be dragged
    /// from any of them.
    /// </summary>
    private void btnMove_MouseDown(object? sender, MouseEventArgs e)
    {
        try
        {
            firstPoint = e.Location;
            mouseIsDown = true;
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - Mouse Down", @"Mouse Down");
        }
    }

    private void btnMove_MouseUp(object? sender, MouseEventArgs e)
    {
        try
        {
            mouseIsDown = false;
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message + @" - frmACSwitcher_MouseUp", @"frmMain_MouseUp");
        }
    }

    private void btnSettings_Click(object? sender, EventArgs e)
    {
        try
        {
            if (sender is RadButton ctrl)
            {
                // The menu opens at the screen point computed from the button's Location, near the
                // side panel.
                var contextPosition = ctrl.PointToScreen(new Point(ctrl.Location.X, ctrl.Location.Y));
                rcmMenu.Show(contextPosition.X, contextPosition.Y);
            }
        }
        catch (Exception ex)
        { _ = MessageBox.Show(ex.Message + " - btnSettings_Click", @"btnSettings_Click"); }
    }
}
