/*
 * Checks a first start outside debug mode: the title, the status text, a tree holding one SDR
 * Settings node with its panel shown, and Tools hidden. A second test checks that File > Exit
 * stores the window position and the chosen panel, so the next start opens there.
 */
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowStartsWithNoReaderAttached()
    {
        var form = FormFixture.Start(false);
        // The finally block closes the window even when an assertion fails, so the tests that run
        // after it in sequence do not start with it still open.
        try
        {
            Assert.Equal("Zenbebex - USB Config Utility - [version 2.3v]", form.Text);
            Assert.Equal("No devices attached", form.statusLabel.Text);
            TreeView tree = FormFixture.Get<TreeView>(form, "tvIndex");
            Assert.Single(tree.Nodes);
            Assert.Equal("Card Reader", tree.Nodes[0].Text);
            Assert.Single(tree.Nodes[0].Nodes);
            Assert.Equal("SDR Settings", tree.Nodes[0].Nodes[0].Text);
            Assert.True(FormFixture.Get<Panel>(form, "pnlSDRSettings").Visible);
            Assert.False(FormFixture.Get<ToolStripMenuItem>(form, "miTools").Visible);
        }
        finally
        {
            form.Close();
        }
    }
}

public class ExitTests
{
    [Fact]
    public void ExitStoresThePlaceAndTheNextStartOpensThere()
    {
        var form = FormFixture.Start(true);
        // Each click toggles the log pane, so two clicks leave it hidden again.
        FormFixture.Click(form, "miToggleInfo");
        Assert.True(FormFixture.Get<RichTextBox>(form, "rtfInfo").Visible);
        FormFixture.Click(form, "miToggleInfo");
        Assert.False(FormFixture.Get<RichTextBox>(form, "rtfInfo").Visible);
        form.Location = new System.Drawing.Point(123, 77);
        FormFixture.Click(form, "miFileExit");
        // The position is stored as a string, and 77 is the window's top edge.
        Assert.Equal("77", Microsoft.Win32.Registry.GetValue(FormFixture.RegPath, "PosTop", null));
        Assert.Equal("nodeSDRSettings", Microsoft.Win32.Registry.GetValue(FormFixture.RegPath, "Panel", null));
        // Even without debug mode, the next start goes back to the stored location.
        var next = FormFixture.Start(false);
        Assert.Equal(new System.Drawing.Point(123, 77), next.Location);
        next.Close();
    }
}
