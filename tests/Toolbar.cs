using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AccountManager.Tests;

// Starts the form as Program.Main does, on a config under HOME/ACSwitcher (HOME is a fresh temp
// folder for the whole run), and closes the code's modal message boxes.
internal static class Toolbar
{
    public static string ConfigFolder =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ACSwitcher");

    public static string ConfigFile => Path.Combine(ConfigFolder, "ACSwitch.txt");

    // Writes a config: the seven header lines, line 2 holding the position, then the given lines.
    public static void WriteConfig(int x, int y, params string[] lines)
    {
        Directory.CreateDirectory(ConfigFolder);
        var header = Enumerable.Repeat("/* header */", 7).ToArray();
        header[1] = $"/* LocationSetting(Do not Change) [X]{x}[Y]{y}[END]    */";
        File.WriteAllLines(ConfigFile, header.Concat(lines));
    }

    // Shows a new form; the texts of the message boxes that its start showed go into messages,
    // and without that list it must show none.
    public static frmACSwitcher Start(List<string>? messages = null)
    {
        // An earlier test's CLOSE leaves Application.Exit's quit waiting; here it ends no message box.
        Application.DoEvents();
        frmACSwitcher form = null;
        var shown = ClosingMessageBoxes(() =>
        {
            form = new frmACSwitcher();
            form.Show();
            Application.DoEvents();
        });
        if (messages == null)
            Assert.Empty(shown);
        else
            messages.AddRange(shown);
        return form;
    }

    // Raises one of a control's events as Windows Forms does, e.g. "OnMouseDown".
    public static void Raise(Control control, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, new object[] { e });

    // A private field of the form: a control or menu item as the designer made it.
    public static T Field<T>(Form form, string name) =>
        (T)typeof(frmACSwitcher).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);

    public static List<Button> Buttons(Form form) =>
        Field<FlowLayoutPanel>(form, "flpData").Controls.Cast<Button>().ToList();

    // Runs the action and returns the texts of the message boxes it showed, each closed in turn.
    public static List<string> ClosingMessageBoxes(Action action)
    {
        var texts = new List<string>();
        using var timer = new Timer { Interval = 100 };
        timer.Tick += (_, _) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Mono's message box is a form that keeps its text in this field.
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(box));
                box.Close();
            }
        };
        timer.Start();
        action();
        return texts;
    }
}
