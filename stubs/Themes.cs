// Stand-in for the theme components of Telerik UI for WinForms, which no registry here serves:
// each makes its theme, one back and one fore colour, known by its name once it is created.
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls.Themes;

public abstract class ThemeComponent : Component
{
    protected ThemeComponent(string themeName, Color back, Color fore) =>
        ThemeResolutionService.Register(themeName, back, fore);
}

public class CrystalDarkTheme() : ThemeComponent("CrystalDark", Color.FromArgb(45, 45, 48), Color.WhiteSmoke);

public class DesertTheme() : ThemeComponent("Desert", Color.FromArgb(222, 200, 160), Color.FromArgb(90, 50, 20));

public class AquaTheme() : ThemeComponent("Aqua", Color.FromArgb(170, 215, 240), Color.Navy);

public class CrystalTheme() : ThemeComponent("Crystal", Color.FromArgb(235, 238, 245), Color.Black);

public class MaterialTheme() : ThemeComponent("Material", Color.FromArgb(0, 150, 136), Color.White);
