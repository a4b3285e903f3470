/*
 * Runs Tools > Self Test and checks its summary in both the status bar and the end of the log. It
 * also checks that seTestBase retries each step separately and that seTestValue starts with values
 * the NumericUpDown can show.
 */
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
    public void EachStepHasItsOwnRetries()
    {
        var form = FormFixture.Start(true);
        var test = new evvera.seTestBase(form);
        for (int step = 0; step < 5; step++)
        {
            bool waited = false;
            // Each step times out once and then completes; the run passes only if every one of the
            // five steps gets its own retry.
            test.stepList.Add(new evvera.seTestBase.testStep_t_(() =>
            {
                if (waited)
                    return evvera.seTestStatus_t_.Complete;
                waited = true;
                return evvera.seTestStatus_t_.TimedOut;
            }));
        }
        test.testInit();
        Assert.Equal(evvera.seTestStatus_t_.Pass, test.RunTest());
        form.Close();
    }

    [Fact]
    public void FindFirstStartsAtTheFirstValueTheBoxCanShow()
    {
        var value = new evvera.seTestValue { valType = evvera.seValType_t_.numbox, NumberInput = new NumericUpDown { Maximum = 10 } };
        value.addNum(20);
        value.addNum(5);
        value.addNum(30);
        // With Maximum 10, 5 is the only value the box can show, so it comes first; 30 and 20
        // follow, and null marks the end.
        Assert.Equal(5, value.findFirst().valInt);
        Assert.Equal(30, value.findNext().valInt);
        Assert.Equal(20, value.findNext().valInt);
        Assert.Null(value.findNext());
    }
}
