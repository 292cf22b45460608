/*
 * Starts the switcher form and runs its message loop until it closes.
 */
using System.Windows.Forms;

namespace AccountManager;

internal static class Program
{
    private static void Main() => Application.Run(new frmACSwitcher());
}
