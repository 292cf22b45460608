/*
 * Checks the toolbar's behaviour at run time: the timed marking of the last account switched to,
 * saving the position on CLOSE, dragging by the move button, the R key, and the help text. Each
 * test writes a config, starts a form through Toolbar, and then drives it by clicking buttons or
 * by raising Control's protected event methods by reflection.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace AccountManager.Tests;

public class ToolbarTests
{
    [Fact]
    public void EachSecondTheLastAccountSwitchedToIsMarkedWhiteAndTheOthersBlack()
    {
        // Nothing has been switched to here, so the last window's name is still its start value,
        // "SWITCHER".
        Toolbar.WriteConfig(50, 50, "switch, one", "other, two");
        using var form = Toolbar.Start();
        var accounts = Toolbar.Buttons(form).Skip(1).Cast<RadButton>().ToList();

        var waited = Stopwatch.StartNew();
        // The border colour starts empty and is only set by the form's periodic marking, so this
        // pumps messages every 50 ms for up to 3 seconds until the second account has been
        // coloured.
        while (accounts[1].ButtonElement.BorderElement.ForeColor.IsEmpty && waited.ElapsedMilliseconds < 3000)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        // Only the first account, tagged "switch", is expected to be white; the one tagged "other"
        // is expected to be black.
        Assert.Equal(Color.White, accounts[0].ButtonElement.BorderElement.ForeColor);
        Assert.Equal(Color.Black, accounts[1].ButtonElement.BorderElement.ForeColor);
    }

    [Fact]
    public void CloseWritesTheToolbarsPositionIntoLine2()
    {
        Toolbar.WriteConfig(50, 50, "acc1, first");
        using var form = Toolbar.Start();
        form.Location = new Point(210, 95);

        // Button 0 is CLOSE, and closing must show no message box.
        Assert.Empty(Toolbar.ClosingMessageBoxes(() => Toolbar.Buttons(form)[0].PerformClick()));
        Assert.Contains("[X]210[Y]95[END]", File.ReadAllLines(Toolbar.ConfigFile)[1]);
    }

    [Fact]
    public void DraggingTheMoveButtonMovesTheToolbarByTheMousesMovement()
    {
        Toolbar.WriteConfig(100, 100, "acc1, first");
        using var form = Toolbar.Start();
        var move = Toolbar.Field<RadButton>(form, "btnMove");

        // The press at (5,5) and the move to (15,8) give an offset of (10,3), so the form moves
        // from (100,100) to (110,103).
        Toolbar.Raise(move, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Toolbar.Raise(move, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 8, 0));
        Toolbar.Raise(move, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 15, 8, 0));
        Assert.Equal(new Point(110, 103), form.Location);

        // Once the button is up, the mouse moves alone.
        Toolbar.Raise(move, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0));
        // A move to (40,40) with no button held leaves the location unchanged.
        Assert.Equal(new Point(110, 103), form.Location);
    }

    [Fact]
    public void TheRKeyPutsTheToolbarAt1And50()
    {
        Toolbar.WriteConfig(300, 200, "acc1, first");
        using var form = Toolbar.Start();

        // R must move the form to (1,50) whatever the saved position was, here (300,200).
        Toolbar.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.R));
        Assert.Equal(new Point(1, 50), form.Location);
    }

    [Fact]
    public void TheHelpButtonShowsTheInstructions()
    {
        Toolbar.WriteConfig(50, 50, "acc1, first");
        using var form = Toolbar.Start();

        var texts = Toolbar.ClosingMessageBoxes(() => Toolbar.Field<RadButton>(form, "btnHelp").PerformClick());
        // Exactly one message box is expected, and its text must mention the R key.
        Assert.Contains("press the R key", Assert.Single(texts));
    }
}
