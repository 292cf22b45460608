using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AccountManager;

partial class frmACSwitcher
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        components = new Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmACSwitcher));
        flpData = new FlowLayoutPanel();
        btnMove = new RadButton();
        btnSettings = new RadButton();
        rcmMenu = new RadContextMenu(components);
        radMenuHeaderItem1 = new RadMenuHeaderItem();
        rmiEditConfig = new RadMenuItem();
        rmiCrystalDark = new RadMenuItem();
        rmiDesert = new RadMenuItem();
        rmiCrystal = new RadMenuItem();
        rmiMaterial = new RadMenuItem();
        rmiThemeChange = new RadMenuItem();
        rmiAqua = new RadMenuItem();
        rmiRefresh = new RadMenuItem();
        CrystalDark = new Telerik.WinControls.Themes.CrystalDarkTheme();
        Desert = new Telerik.WinControls.Themes.DesertTheme();
        Aqua = new Telerik.WinControls.Themes.AquaTheme();
        Crystal = new Telerik.WinControls.Themes.CrystalTheme();
        Material = new Telerik.WinControls.Themes.MaterialTheme();
        pnlLeft = new RadPanel();
        pnlSide = new RadPanel();
        btnHelp = new RadButton();
        radMenuItem1 = new RadMenuItem();
        radMenuItem2 = new RadMenuItem();
        radMenuItem3 = new RadMenuItem();
        radMenuItem4 = new RadMenuItem();
        tmrClock = new Timer(components);
        ((ISupportInitialize)btnMove).BeginInit();
        ((ISupportInitialize)btnSettings).BeginInit();
        ((ISupportInitialize)pnlLeft).BeginInit();
        ((ISupportInitialize)pnlSide).BeginInit();
        pnlSide.SuspendLayout();
        ((ISupportInitialize)btnHelp).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // flpData
        // 
        flpData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        flpData.Dock = DockStyle.Fill;
        flpData.Location = new Point(0, 0);
        flpData.Margin = new Padding(1, 1, 1, 1);
        flpData.Name = "flpData";
        flpData.Padding = new Padding(2, 5, 0, 0);
        flpData.Size = new Size(385, 25);
        flpData.TabIndex = 3;
        flpData.MouseDown += btnMove_MouseDown;
        flpData.MouseMove += btnMove_MouseMove;
        flpData.MouseUp += btnMove_MouseUp;
        // 
        // btnMove
        // 
        btnMove.Dock = DockStyle.Left;
        btnMove.Location = new Point(48, 0);
        btnMove.MaximumSize = new Size(24, 48);
        btnMove.MinimumSize = new Size(24, 24);
        btnMove.Name = "btnMove";
        btnMove.Padding = new Padding(0, 0, 3, 0);
        ((RadElement)btnMove.RootElement).MaxSize = new Size(24, 48);
        ((RadElement)btnMove.RootElement).MinSize = new Size(24, 24);
        btnMove.Size = new Size(24, 25);
        btnMove.SvgImage = resources.GetObject("btnMove.SvgImage") as Telerik.WinControls.RadSvgImage;
        btnMove.TabIndex = 1;
        btnMove.ThemeName = "CrystalDark";
        btnMove.MouseDown += btnMove_MouseDown;
        btnMove.MouseMove += btnMove_MouseMove;
        btnMove.MouseUp += btnMove_MouseUp;
        // 
        // btnSettings
        // 
        btnSettings.Dock = DockStyle.Left;
        btnSettings.Location = new Point(24, 0);
        btnSettings.MaximumSize = new Size(24, 48);
        btnSettings.MinimumSize = new Size(24, 24);
        btnSettings.Name = "btnSettings";
        btnSettings.Padding = new Padding(0, 0, 3, 0);
        ((RadElement)btnSettings.RootElement).MaxSize = new Size(24, 48);
        ((RadElement)btnSettings.RootElement).MinSize = new Size(24, 24);
        btnSettings.Size = new Size(24, 25);
        btnSettings.SvgImage = resources.GetObject("btnSettings.SvgImage") as Telerik.WinControls.RadSvgImage;
        btnSettings.TabIndex = 2;
        btnSettings.ThemeName = "CrystalDark";
        btnSettings.Click += btnSettings_Click;
        // 
        // rcmMenu
        // 
        rcmMenu.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuHeaderItem1, rmiEditConfig, rmiCrystalDark, rmiDesert, rmiCrystal, rmiMaterial, rmiThemeChange, rmiRefresh });
        rcmMenu.ThemeName = "CrystalDark";
        // 
        // radMenuHeaderItem1
        // 
        radMenuHeaderItem1.Font = new Font("Hack", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        radMenuHeaderItem1.Name = "radMenuHeaderItem1";
        radMenuHeaderItem1.Text = "Press R to Reset Home Position";
        // 
        // rmiEditConfig
        // 
        rmiEditConfig.Font = new Font("Hack", 12F);
        rmiEditConfig.Name = "rmiEditConfig";
        rmiEditConfig.Text = "Edit User File";
        // 
        // rmiCrystalDark
        // 
        rmiCrystalDark.Font = new Font("Hack", 12F);
        rmiCrystalDark.Name = "rmiCrystalDark";
        rmiCrystalDark.Text = "CrystalDark";
        rmiCrystalDark.Click += rmiApplyTheme;
        // 
        // rmiDesert
        // 
        rmiDesert.Font = new Font("Hack", 12F);
        rmiDesert.Name = "rmiDesert";
        rmiDesert.Text = "Desert";
        rmiDesert.Click += rmiApplyTheme;
        // 
        // rmiCrystal
        // 
        rmiCrystal.Font = new Font("Hack", 12F);
        rmiCrystal.Name = "rmiCrystal";
        rmiCrystal.Text = "Crystal";
        rmiCrystal.Click += rmiApplyTheme;
        // 
        // rmiMaterial
        // 
        rmiMaterial.Font = new Font("Hack", 12F);
        rmiMaterial.Name = "rmiMaterial";
        rmiMaterial.Text = "Material";
        rmiMaterial.Click += rmiApplyTheme;
        // 
        // rmiThemeChange
        // 
        rmiThemeChange.Font = new Font("Hack", 12F);
        rmiThemeChange.Items.AddRange(new Telerik.WinControls.RadItem[] { rmiCrystalDark, rmiDesert, rmiAqua, rmiCrystal, rmiMaterial });
        rmiThemeChange.Name = "rmiThemeChange";
        rmiThemeChange.Text = "Change Theme To...";
        rmiThemeChange.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        // 
        // rmiAqua
        // 
        rmiAqua.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular);
        rmiAqua.Name = "rmiAqua";
        rmiAqua.Text = "Aqua";
        rmiAqua.Click += rmiApplyTheme;
        // 
        // rmiRefresh
        // 
        rmiRefresh.Font = new Font("Hack", 12F);
        rmiRefresh.Name = "rmiRefresh";
        rmiRefresh.Text = "Refresh List";
        // 
        // pnlLeft
        // 
        pnlLeft.Location = new Point(5, 3);
        pnlLeft.Name = "pnlLeft";
        pnlLeft.Size = new Size(86, 100);
        pnlLeft.TabIndex = 0;
        // 
        // pnlSide
        // 
        pnlSide.BackColor = Color.Black;
        pnlSide.Controls.Add(btnMove);
        pnlSide.Controls.Add(btnSettings);
        pnlSide.Controls.Add(btnHelp);
        pnlSide.Dock = DockStyle.Right;
        pnlSide.Location = new Point(385, 0);
        pnlSide.Margin = new Padding(1, 1, 1, 1);
        pnlSide.Name = "pnlSide";
        pnlSide.Size = new Size(72, 25);
        pnlSide.TabIndex = 0;
        pnlSide.ThemeName = "CrystalDark";
        // 
        // btnHelp
        // 
        btnHelp.Dock = DockStyle.Left;
        btnHelp.Location = new Point(0, 0);
        btnHelp.MaximumSize = new Size(24, 48);
        btnHelp.MinimumSize = new Size(24, 24);
        btnHelp.Name = "btnHelp";
        btnHelp.Padding = new Padding(0, 0, 3, 0);
        ((RadElement)btnHelp.RootElement).MaxSize = new Size(24, 48);
        ((RadElement)btnHelp.RootElement).MinSize = new Size(24, 24);
        btnHelp.Size = new Size(24, 25);
        btnHelp.SvgImage = resources.GetObject("btnHelp.SvgImage") as Telerik.WinControls.RadSvgImage;
        btnHelp.TabIndex = 0;
        btnHelp.ThemeName = "CrystalDark";
        btnHelp.Click += btnHelp_Click;
        // 
        // radMenuItem1
        // 
        radMenuItem1.Name = "radMenuItem1";
        radMenuItem1.Text = "radMenuItem1";
        // 
        // radMenuItem2
        // 
        radMenuItem2.Name = "radMenuItem2";
        radMenuItem2.Text = "radMenuItem2";
        // 
        // radMenuItem3
        // 
        radMenuItem3.Name = "radMenuItem3";
        radMenuItem3.Text = "radMenuItem3";
        // 
        // radMenuItem4
        // 
        radMenuItem4.Name = "radMenuItem4";
        radMenuItem4.Text = "radMenuItem4";
        // 
        // tmrClock
        // 
        tmrClock.Interval = 1000;
        tmrClock.Tick += tmrClock_Tick;
        // 
        // frmACSwitcher
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(457, 25);
        Controls.Add(flpData);
        Controls.Add(pnlSide);
        FormBorderStyle = FormBorderStyle.None;
        Icon = resources.GetObject("$this.Icon") as Icon;
        KeyPreview = true;
        Name = "frmACSwitcher";
        RootElement.ApplyShapeToControl = true;
        Text = "ACSWITCHER12345";
        ThemeName = "CrystalDark";
        Load += frmACSwitcher_Load;
        Shown += frmACSwitcher_Shown;
        KeyDown += frmACSwitcher_KeyDown;
        MouseDown += btnMove_MouseDown;
        MouseMove += btnMove_MouseMove;
        MouseUp += btnMove_MouseUp;
        ((ISupportInitialize)btnMove).EndInit();
        ((ISupportInitialize)btnSettings).EndInit();
        ((ISupportInitialize)pnlLeft).EndInit();
        ((ISupportInitialize)pnlSide).EndInit();
        pnlSide.ResumeLayout(false);
        ((ISupportInitialize)btnHelp).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    // The CrystalDark theme
    private Telerik.WinControls.Themes.CrystalDarkTheme CrystalDark;

    // The Desert theme
    private Telerik.WinControls.Themes.DesertTheme Desert;

    // The Aqua theme
    private Telerik.WinControls.Themes.AquaTheme Aqua;

    // The Crystal theme
    private Telerik.WinControls.Themes.CrystalTheme Crystal;

    // The Material theme
    private Telerik.WinControls.Themes.MaterialTheme Material;

    private RadMenuItem radMenuItem1;
    private RadMenuItem radMenuItem2;
    private RadMenuItem radMenuItem3;
    private RadMenuItem radMenuItem4;
    private Timer tmrClock;
    private RadButton btnHelp;
    private RadButton btnMove;
    private FlowLayoutPanel flpData;
    private RadButton btnSettings;
    private RadContextMenu rcmMenu;
    private RadMenuHeaderItem radMenuHeaderItem1;
    private RadMenuItem rmiEditConfig;
    private RadMenuItem rmiRefresh;
    private RadMenuItem rmiThemeChange;
    private RadMenuItem rmiCrystalDark;
    private RadMenuItem rmiDesert;
    private RadMenuItem rmiAqua;
    private RadMenuItem rmiCrystal;
    private RadMenuItem rmiMaterial;
    private RadPanel pnlLeft;
    private RadPanel pnlSide;

    #endregion
}
