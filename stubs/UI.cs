// Stand-in for the controls of Telerik UI for WinForms (namespace Telerik.WinControls.UI), which no
// registry here serves: only the members that src/ calls, built on real Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI;

public class RadForm : Form, ISupportInitialize
{
    private string themeName = string.Empty;

    public RadElement RootElement { get; } = new();

    public string ThemeName
    {
        get => themeName;
        set => ThemeResolutionService.Apply(this, themeName = value);
    }

    public void BeginInit() { }
    public void EndInit() { }
}

public class RadPanel : Panel, ISupportInitialize
{
    private string themeName = string.Empty;

    public string ThemeName
    {
        get => themeName;
        set => ThemeResolutionService.Apply(this, themeName = value);
    }

    public void BeginInit() { }
    public void EndInit() { }
}

public class RadButton : Button, ISupportInitialize
{
    private string themeName = string.Empty;

    public RadElement RootElement { get; } = new();
    public RadSvgImage? SvgImage { get; set; }
    public RadButtonElement ButtonElement => new(this);

    public string ThemeName
    {
        get => themeName;
        set => ThemeResolutionService.Apply(this, themeName = value);
    }

    public void BeginInit() { }
    public void EndInit() { }

    // Draws the button itself: Mono's own drawing leaves out a text as tall as the button.
    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.Clear(BackColor);
        var border = FlatAppearance.BorderColor;
        ControlPaint.DrawBorder(e.Graphics, ClientRectangle, border.IsEmpty ? ForeColor : border, ButtonBorderStyle.Solid);
        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }
}

public class RadButtonElement(Button button)
{
    public BorderPrimitive BorderElement { get; } = new(button);
}

// The border of a button: its ForeColor is the border's colour.
public class BorderPrimitive(Button button)
{
    public Color ForeColor
    {
        get => button.FlatAppearance.BorderColor;
        set => button.FlatAppearance.BorderColor = value;
    }
}

// A menu heading: shown as a label, not clicked.
public class RadMenuHeaderItem : RadItem { }

public class RadMenuItem : RadItem
{
    public event EventHandler? Click;

    public List<RadItem> Items { get; } = new();

    public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
}

public class RadContextMenu : Component
{
    private readonly ContextMenuStrip dropDown = new();

    public RadContextMenu(IContainer container) => container.Add(this);

    public List<RadItem> Items { get; } = new();
    public string ThemeName { get; set; } = string.Empty;

    // Shows the items that are not collapsed at this screen point.
    public void Show(int x, int y)
    {
        dropDown.Items.Clear();
        dropDown.Items.AddRange(ToToolStrip(Items));
        dropDown.Show(x, y);
    }

    private static ToolStripItem[] ToToolStrip(List<RadItem> items) =>
        items.Where(item => item.Visibility != ElementVisibility.Collapsed).Select(ToToolStrip).ToArray();

    private static ToolStripItem ToToolStrip(RadItem item)
    {
        if (item is not RadMenuItem menuItem)
            return new ToolStripLabel(item.Text) { Font = item.Font };

        var entry = new ToolStripMenuItem(item.Text) { Font = item.Font };
        entry.DropDownItems.AddRange(ToToolStrip(menuItem.Items));
        entry.Click += (_, _) => menuItem.PerformClick();
        return entry;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            dropDown.Dispose();
        base.Dispose(disposing);
    }
}
