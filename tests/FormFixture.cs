using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using evvera;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts Form1 as Program does, with the registry modes a test asks for, and reaches its parts.
public static class FormFixture
{
    public const string RegPath = @"HKEY_CURRENT_USER\Software\Zenbebex\seucu";

    public static Form1 Start(bool debug)
    {
        // Both modes are written before Form1 is constructed, so the form starts in the mode this
        // call asks for.
        Registry.SetValue(RegPath, "Internal", debug ? "True" : "False");
        Registry.SetValue(RegPath, "Debug", debug ? "True" : "False");
        Form1 form = new Form1();
        form.Show();
        // Lets the messages queued by Show be handled before a test touches the form.
        Application.DoEvents();
        return form;
    }

    // Debug mode, then Tools > Device Emulator: the emulated reader connected.
    public static Form1 Connect()
    {
        Form1 form = Start(true);
        Click(form, "miDeviceEmulator");
        return form;
    }

    public static T Get<T>(object obj, string name)
    {
        // GetField with NonPublic does not return private fields declared in a base class, so each
        // base type is searched in turn.
        for (Type t = obj.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
                return (T)f.GetValue(obj);
        }
        throw new MissingFieldException(name);
    }

    public static void Click(Form1 form, string item)
    {
        object control = Get<object>(form, item);
        // Menu entries are ToolStripItems. Anything else is cast to Button, so any other control
        // type throws here.
        if (control is ToolStripItem)
            ((ToolStripItem)control).PerformClick();
        else
            ((Button)control).PerformClick();
        Application.DoEvents();
    }

    // Runs a step that may open a modal dialog and answers that dialog once it shows; says whether one showed.
    public static bool WithDialog(Action step, Action<Form> answer)
    {
        bool shown = false;
        // step blocks while a modal dialog is open. This UI-thread timer ticks inside that
        // dialog's message loop. If no dialog opens, step returns and shown stays false.
        var timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) =>
        {
            foreach (Form dialog in Application.OpenForms)
            {
                if (!dialog.Modal)
                    continue;
                // Stopped before answering, so a tick that comes while the dialog is being
                // answered cannot answer it a second time.
                timer.Stop();
                shown = true;
                answer(dialog);
                return;
            }
        };
        timer.Start();
        step();
        timer.Dispose();
        return shown;
    }

    public static string Log(Form1 form)
    {
        return Get<RichTextBox>(form, "rtfInfo").Text;
    }
}
