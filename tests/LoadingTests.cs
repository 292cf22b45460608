using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AccountManager.Tests;

public class LoadingTests
{
    [Fact]
    public void AccountsFromTheConfigBecomeButtonsAtTheSavedPosition()
    {
        Toolbar.WriteConfig(120, 80, "acc1, first", "", "acc2, Second Char");
        using var form = Toolbar.Start();

        Assert.Equal(new System.Drawing.Point(120, 80), form.Location);
        var buttons = Toolbar.Buttons(form);
        Assert.Equal(new[] { "CLOSE", "FIRST", "SECOND CHAR" }, buttons.Select(b => b.Text));
        Assert.Equal(new object[] { "acc1", "acc2" }, buttons.Skip(1).Select(b => b.Tag));
        var side = Toolbar.Field<Panel>(form, "pnlSide");
        Assert.Equal(buttons.Sum(b => b.Width + 3) + side.Width, form.Width);
    }
}
