using System.Configuration;

namespace AccountManager.Properties;

// The user's settings, kept between starts by Save().
internal sealed class Settings : ApplicationSettingsBase
{
    public static Settings Default { get; } = (Settings)Synchronized(new Settings());

    // Index of the chosen theme (see frmACSwitcher.ChangeControlsToTheme).
    [UserScopedSetting]
    [DefaultSettingValue("0")]
    public int themeSetting
    {
        get => (int)this[nameof(themeSetting)];
        set => this[nameof(themeSetting)] = value;
    }
}
