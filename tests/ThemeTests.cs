/*
 * Checks that picking Desert from the menu sets the theme name on the form and on every toolbar
 * button, and that a form started after the first is disposed comes up with Desert again.
 */
using System.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace AccountManager.Tests;

public class ThemeTests
{
    [Fact]
    public void AChosenThemeRecoloursTheToolbarAndIsKeptForTheNextStart()
    {
        Toolbar.WriteConfig(50, 50, "acc1, first");
        using (var form = Toolbar.Start())
        {
            Assert.Empty(Toolbar.ClosingMessageBoxes(() => Toolbar.Field<RadMenuItem>(form, "rmiDesert").PerformClick()));

            Assert.Equal("Desert", form.ThemeName);
            Assert.All(Toolbar.Buttons(form).Cast<RadButton>(), b => Assert.Equal("Desert", b.ThemeName));
        }

        using var next = Toolbar.Start();
        Assert.Equal("Desert", next.ThemeName);
        Assert.Equal("Desert", Toolbar.Field<RadButton>(next, "btnMove").ThemeName);
    }
}
