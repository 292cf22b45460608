// Stand-in for part of Telerik UI for WinForms (namespace Telerik.WinControls), which no registry
// here serves: only the members that src/ calls, built on real Windows Forms.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls;

public enum ElementVisibility { Visible, Collapsed }

public enum RadMessageIcon { Info = MessageBoxIcon.Information }

// An SVG image; this stand-in draws none.
public class RadSvgImage { }

public class RadElement
{
    public Size MaxSize { get; set; }
    public Size MinSize { get; set; }
    public bool ApplyShapeToControl { get; set; }
}

// An entry of a menu.
public class RadItem
{
    public string Name { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public Font? Font { get; set; }
    public ElementVisibility Visibility { get; set; }
}

public static class RadMessageBox
{
    public static Cursor Cursor { get; set; } = Cursors.Default;

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
    {
        System.Windows.Forms.Cursor.Current = Cursor;
        return MessageBox.Show(text, caption, buttons, (MessageBoxIcon)icon);
    }
}

// Knows each theme by its name, once its theme component is created, and gives a control its colours.
public static class ThemeResolutionService
{
    private static readonly Dictionary<string, (Color Back, Color Fore)> themes = new();

    public static string ApplicationThemeName { get; set; } = string.Empty;

    internal static void Register(string themeName, Color back, Color fore) => themes[themeName] = (back, fore);

    internal static void Apply(Control control, string themeName)
    {
        if (!themes.TryGetValue(themeName, out var colours))
            return;
        control.BackColor = colours.Back;
        control.ForeColor = colours.Fore;
    }
}
