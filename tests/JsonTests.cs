/*
 * Round-trips SDR settings through File > Save As and File > Open the way a user would: WithDialog
 * types a path into the file dialog and presses its accept button. A second test checks that Save
 * As writes nothing outside debug mode.
 */
using System;
using System.IO;
using System.Windows.Forms;
using evvera;
using Xunit;

public class JsonTests
{
    // Chooses File > Save As / Open as a user does: the item, then a path typed into its dialog and Enter.
    static void ChooseFile(Form1 form, string item, string file)
    {
        FormFixture.WithDialog(() => FormFixture.Click(form, item), dialog =>
        {
            FileNameBox(dialog).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        });
    }

    static ComboBox FileNameBox(Control parent)
    {
        // Searches depth first for the first editable (DropDown) combo box, which is where the
        // file dialog takes the name; it returns null if there is none.
        foreach (Control c in parent.Controls)
        {
            ComboBox box = c as ComboBox;
            if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                return box;
            box = FileNameBox(c);
            if (box != null)
                return box;
        }
        return null;
    }

    [Fact]
    public void SettingsRoundTripThroughTheFileMenu()
    {
        var form = FormFixture.Connect();
        form.cbSDRSettingsEMProx.Checked = true;
        FormFixture.Click(form, "btnWrite");
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
        ChooseFile(form, "miSave", file);
        string json = File.ReadAllText(file);
        Assert.Contains("\"EM Prox\":\"On\"", json);
        Assert.Contains("\"HID Prox\":\"Off\"", json);

        // The file has a non-numeric Block and an unknown key, yet opening it must still apply the
        // two known settings.
        File.WriteAllText(file, "{\"EM Prox\":\"Off\",\"Block\":\"five\",\"HID Prox\":\"On\",\"No Such Setting\":\"On\"}");
        ChooseFile(form, "miOpen", file);
        FormFixture.Click(form, "btnWrite");
        Assert.Equal("Off", form.lblSDRSettingsEMProxDev.Text);
        Assert.Equal("On", form.lblSDRSettingsHIDProxDev.Text);
        File.Delete(file);
        form.Close();
    }

    [Fact]
    public void SaveAsIsOffOutsideDebugMode()
    {
        var form = FormFixture.Start(false);
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
        ChooseFile(form, "miSave", file);
        // Without debug mode no file is created at the chosen path.
        Assert.False(File.Exists(file));
        form.Close();
    }
}
