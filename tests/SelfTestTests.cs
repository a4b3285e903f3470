using System.Windows.Forms;
using Xunit;

// Tools > Self Test: the program's own 11 behaviour tests drive the panels against the emulator.
public class SelfTestTests
{
    [Fact]
    public void SelfTestPasses()
    {
        var form = FormFixture.Start(true);
        FormFixture.Click(form, "miSelfTest");
        string status = FormFixture.Get<ToolStripStatusLabel>(form, "statusCurrentDev").Text;
        Assert.Matches(@"^Ran 11 tests, all passed \(\d+ steps executed\)$", status);
        Assert.EndsWith("Info: " + status, FormFixture.Log(form));
        form.Close();
    }

    [Fact]
    public void FindFirstStartsAtTheFirstValueTheBoxCanShow()
    {
        var value = new evvera.seTestValue { valType = evvera.seValType_t_.numbox, NumberInput = new NumericUpDown { Maximum = 10 } };
        value.addNum(20);
        value.addNum(5);
        value.addNum(30);
        Assert.Equal(5, value.findFirst().valInt);
        Assert.Equal(30, value.findNext().valInt);
        Assert.Equal(20, value.findNext().valInt);
        Assert.Null(value.findNext());
    }
}
