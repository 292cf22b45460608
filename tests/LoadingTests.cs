/*
 * Checks how the switcher form loads its config file: a first start with no folder, account lines
 * turning into buttons, a malformed line, and a refresh after the file changes. Each test writes
 * or deletes the config through Toolbar, starts a form, and then reads its private controls by
 * reflection. Any click that could show message boxes runs inside ClosingMessageBoxes, so each box
 * is closed and its text collected.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace AccountManager.Tests;

public class LoadingTests
{
    [Fact]
    public void AFirstStartMakesTheFolderWritesTheTemplateAndSaysSo()
    {
        // Deleting the folder means the start finds no config, so the form must create both the
        // folder and the file.
        if (Directory.Exists(Toolbar.ConfigFolder))
            Directory.Delete(Toolbar.ConfigFolder, true);
        var texts = new List<string>();
        Toolbar.Start(texts).Dispose();
        var lines = File.ReadAllLines(Toolbar.ConfigFile);
        // The template is expected to have eight lines, the second holding the default position
        // 50,50 in the same [X]..[Y]..[END] form that WriteConfig uses.
        Assert.Equal(8, lines.Length);
        Assert.Contains("[X]50[Y]50[END]", lines[1]);
        Assert.Contains(texts, t => t.StartsWith("New Configuration file created."));
    }

    [Fact]
    public void AccountsFromTheConfigBecomeButtonsAtTheSavedPosition()
    {
        // The blank line between the two accounts must yield no button. Names after the comma are
        // expected trimmed and upper-cased, and the part before the comma becomes the button's
        // Tag.
        Toolbar.WriteConfig(120, 80, "acc1, first", "", "acc2, Second Char");
        using var form = Toolbar.Start();

        Assert.Equal(new Point(120, 80), form.Location);
        var buttons = Toolbar.Buttons(form);
        Assert.Equal(new[] { "CLOSE", "FIRST", "SECOND CHAR" }, buttons.Select(b => b.Text));
        Assert.Equal(new object[] { "acc1", "acc2" }, buttons.Skip(1).Select(b => b.Tag));
        var side = Toolbar.Field<Panel>(form, "pnlSide");
        // Each button counts its width plus 3; for example, three 80-wide buttons and a 40-wide
        // side panel give 3 × 83 + 40 = 289.
        Assert.Equal(buttons.Sum(b => b.Width + 3) + side.Width, form.Width);
    }

    [Fact]
    public void ALineWithoutACommaStopsLoadingWithItsErrorAndCloseStillSavesThePosition()
    {
        // Loading stops at the line without a comma, so the later "acc2" line never becomes a
        // button.
        Toolbar.WriteConfig(50, 50, "acc1, first", "no comma here", "acc2, second");
        var texts = new List<string>();
        using var form = Toolbar.Start(texts);

        Assert.Contains(texts, t => t.EndsWith(" - LoadConfigFile"));
        Assert.Equal(new[] { "CLOSE", "FIRST" }, Toolbar.Buttons(form).Select(b => b.Text));
        // CLOSE is button 0, and after the load error it must still save this new position without
        // showing a message box.
        form.Location = new Point(300, 200);
        Assert.Empty(Toolbar.ClosingMessageBoxes(() => Toolbar.Buttons(form)[0].PerformClick()));
        Assert.Contains("[X]300[Y]200[END]", File.ReadAllLines(Toolbar.ConfigFile)[1]);
    }

    [Fact]
    public void RefreshShowsTheAccountsAsTheFileHasThemNowOnce()
    {
        Toolbar.WriteConfig(50, 50, "acc1, first");
        using var form = Toolbar.Start();
        // The file changes only after the form has started, so Refresh must read it again; the
        // exact list also rules out FIRST appearing twice.
        Toolbar.WriteConfig(50, 50, "acc1, first", "acc2, second");

        Assert.Empty(Toolbar.ClosingMessageBoxes(() => Toolbar.Field<RadMenuItem>(form, "rmiRefresh").PerformClick()));
        Assert.Equal(new[] { "CLOSE", "FIRST", "SECOND" }, Toolbar.Buttons(form).Select(b => b.Text));
    }
}
