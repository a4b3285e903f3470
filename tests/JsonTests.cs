using System.IO;
using System.Reflection;
using evvera;
using Xunit;

public class JsonTests
{
    static void Call(Form1 form, string method, string file)
    {
        typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
    }

    [Fact]
    public unsafe void SettingsRoundTripThroughAJsonFile()
    {
        var form = FormFixture.Connect();
        form.cbSDRSettingsEMProx.Checked = true;
        FormFixture.Click(form, "btnWrite");
        string file = Path.GetTempFileName();
        Call(form, "jsonExport", file);
        string json = File.ReadAllText(file);
        Assert.Contains("\"EM Prox\":\"On\"", json);
        Assert.Contains("\"HID Prox\":\"Off\"", json);

        form.cbSDRSettingsEMProx.Checked = false;
        File.WriteAllText(file, json.Replace("{", "{\"No Such Setting\":\"On\","));
        Call(form, "jsonImport", file);
        Assert.True(form.cbSDRSettingsEMProx.Checked);
        form.devEmu.GetBuf()[0x7C] = 0x00;
        FormFixture.Click(form, "btnWrite");
        Assert.Equal(0x01, form.devEmu.GetBuf()[0x7C]);
        File.Delete(file);
        form.Close();
    }
}
