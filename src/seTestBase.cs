/*
 * Runs a scripted self-test of the device configuration form. seTestBase builds a list of test
 * setups, and each setup fills stepList with step delegates; a runner then calls those steps in
 * order against an in-memory device emulator registered with the form's device discovery. A step
 * returns Complete to move on, TimedOut to be called again after a pause, and any other status to
 * fail the test; the first failing test stops the run, and its 1-based test and step numbers go
 * into Status. Steps share state through instance fields that the setup fills (controls under
 * test, expected strings, unmanaged expected-byte buffers, the seTestValue list) and through
 * counters that track which control changes have been written to the device. Each setup calls
 * resetTest first, which frees the previous test's buffers, and the step lists end with
 * testInternal_Cleanup.
 */
#pragma warning disable 1591

namespace evvera
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// Results of steps and runners. Complete means a step finished and the next may run. TimedOut
    /// asks the runner to call the same step again after a pause. Pass means a whole test ran out
    /// of steps. Fail, Error and NotImplemented end the test, and None is the starting state.
    /// </summary>
    public enum seTestStatus_t_ { None, Complete, Pass, Fail, Error, NotImplemented, TimedOut }
    /// <summary>
    /// Returned by test setups: Run executes the filled step list, None counts the test as skipped,
    /// and Error counts it as failed and stops the run.
    /// </summary>
    public enum seTestExec_t_ { None, Run, Error }
    /// <summary>
    /// Trace levels in rising verbosity. Trace counts Error and Warning messages, and RunStepwise
    /// appends those counts to its summary text.
    /// </summary>
    public enum seTestDebugLevel_t { Error, Warning, Info, Debug, Trace }
    /// <summary>
    /// Whether the wait steps last saw the emulated device as mounted (ON) or unmounted (OFF).
    /// testValue_check_chbox derives the expected device label from it.
    /// </summary>
    public enum seTestDeviceEmuState_t_ { OFF, ON }

    public partial class seTestBase
        : System.ComponentModel.Component
    {
        /// <summary>
        /// Prepares an idle tester bound to the form whose controls the steps drive and read. The
        /// emulator is created lazily by testAddDeviceEmulator. If any initialisation throws, the
        /// component is disposed before the exception is rethrown, so a half-built instance does
        /// not stay registered.
        /// </summary>
        unsafe public seTestBase(Form1 inForm)
        {
            try
            {
                this.step      = 0;
                this.State     = seTestStatus_t_.None;
                this.uiForm    = inForm;
                this.isRunning = false;

                this.devEmu    = null;

                this.stepList = new System.Collections.ArrayList();
                this.stepIdx = 0;
                this.stepRetries    = 0;
                // A step may return TimedOut until stepRetries exceeds this value. With 3, a
                // waiting step gets up to five calls: the calls made at retries 0, 1, 2 and 3 are
                // retried, and the call made at 4 fails.
                this.stepRetriesMax = 3;

                this.testList = new System.Collections.ArrayList();
                this.testValues = new System.Collections.ArrayList();
                this.testIdx = 0;
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Setup delegate: fills stepList and the shared fields for one test, then tells the runner
        /// whether to run, skip or fail it.
        /// </summary>
        public delegate seTestExec_t_ testSetup_t_();
        /// <summary>
        /// Step delegate: one action or check, whose seTestStatus_t_ result drives the runner as
        /// described for that enum.
        /// </summary>
        public delegate seTestStatus_t_ testStep_t_();

        // generic variables
        public System.Windows.Forms.Timer timer;
        public int step;
        /// <summary>
        /// 1-based number of the step last handed out by NextStep, so after a failure it names the
        /// failing step. RunTestOneStep steps it back by one to repeat a timed-out step.
        /// </summary>
        public int stepIdx;
        /// <summary>
        /// Holds the testStep_t_ delegates of the current test; the setup fills it and resetTest
        /// empties it.
        /// </summary>
        public ArrayList stepList;
        /// <summary>
        /// Counts TimedOut results of the current step. It is reset to 0 by testInit and whenever a
        /// step completes. Steps read it through stepRetriesExceeded to choose between retrying and
        /// failing on their last attempt.
        /// </summary>
        public int stepRetries;
        public int stepRetriesMax;
        /// <summary>
        /// Counts step calls that did not time out; the success message reports it. RunTest takes
        /// back the count of each timed-out call.
        /// </summary>
        public int stepExecCount;

        /// <summary>
        /// 1-based number of the test last handed out by NextTest.
        /// </summary>
        public int testIdx;
        public ArrayList testList;

        /// <summary>
        /// Filled only when a run fails: the test number, step number and test name at the moment
        /// of failure.
        /// </summary>
        public int lastFailTest;
        public int lastFailStep;
        public string lastFailName;

        /// <summary>
        /// Per-run tallies. Run and RunStepwise zero the failed and passed counts and both message
        /// counters when they start.
        /// </summary>
        public int testsFailed;
        public int testsPassed;
        public int testsSkipped;
        /// <summary>
        /// Incremented by Trace for each Warning and each Error message.
        /// </summary>
        public int messageWarnCnt;
        public int messageErrorCnt;
        /// <summary>
        /// Summary text of the last run. It is built at the end of the run and passed to
        /// uiForm.testResults.
        /// </summary>
        public string Status;

        public Form1 uiForm;
        /// <summary>
        /// Set to ON by testAddWaitDeviceEmulator and to OFF by testRemoveWaitDeviceEmulator, each
        /// once the status label confirms the change. testValue_check_chbox expects an empty label
        /// while it is not ON.
        /// </summary>
        public seTestDeviceEmuState_t_ devEmuState;
        /// <summary>
        /// Emulator created by the first testAddDeviceEmulator and reused afterwards. Steps that
        /// read memory or positions dereference it directly, so they must run after it exists.
        /// </summary>
        public seDeviceMemEmu devEmu;
        public bool isRunning;

        /// <summary>
        /// Full test name. Trace uses it as a message prefix while it is not empty, and the runners
        /// clear it before the final summary.
        /// </summary>
        public string Name;
        /// <summary>
        /// Short name used in the memory-check messages.
        /// </summary>
        public string ShortName;
        public seTestStatus_t_ State;

        public int cntSet;
        public int cntChk;

        // test strings
        public string FieldName;
        /// <summary>
        /// InterfaceName and FieldName select the memory position looked up with devEmu.GetPos. For
        /// multi-byte fields the checks append the byte index to FieldName, so a 16-byte Key field
        /// is looked up as Key0 to Key15.
        /// </summary>
        public string InterfaceName;

        // test user control compare variables
        unsafe public byte* emuMemory = (byte*)0;
        /// <summary>
        /// Result of the most recent GetPos lookup. testCheckDesfireKeyNumChanged reads the Default
        /// of the position stored here by testCheckDesfireKeyNumEmpty, so those two steps must run
        /// in that order.
        /// </summary>
        public memPos LastPosition;
        /// <summary>
        /// Controls under test for single-field tests. The setup assigns them and resetTest clears
        /// them; each check step dereferences whichever one its test assigned.
        /// </summary>
        public NumericUpDown NumberBox;
        public TextBox tbox;
        public ComboBox cobox;
        public CheckBox chbox;
        /// <summary>
        /// Label showing the value read from the device. The checks expect it empty with no device,
        /// a dash while the field is erased or nothing has been written, and the written value or
        /// label_str after a write.
        /// </summary>
        public System.Windows.Forms.Label ValueLabel;

        /// <summary>
        /// Byte count and starting offset in emulator memory of the field under test in
        /// single-field tests.
        /// </summary>
        public uint valCnt;
        public uint valStart;
        /// <summary>
        /// KeyNum value set by testActDesfireKeyNumSetValue and compared by the later KeyNum
        /// checks.
        /// </summary>
        public byte valTest;
        /// <summary>
        /// AID text set by testSet_DesfireAID_InputValue. The text box and the device label are
        /// later expected to show it.
        /// </summary>
        public string valTestStr;

        /// <summary>
        /// Expected texts. testval_str is typed into the control, empty_str is expected before a
        /// device is connected, default_str while the device holds its erased state, and label_str
        /// in the device label after a write.
        /// </summary>
        public string testval_str = "";
        public string empty_str = "";
        public string default_str = "";
        public string label_str = "";
        
        /// <summary>
        /// Unmanaged buffer of valCnt expected bytes, allocated by the setups and freed by
        /// testInternal_Cleanup. Setups 4 and 11 fill it at setup time; the others fill it in set
        /// steps that run before the checks reading it.
        /// </summary>
        unsafe public byte* testvalue;
        public int testval_int;
        /// <summary>
        /// Numeric range used to clamp values in the testCheck_NumericValues steps. resetTest sets
        /// both limits to -1, so a numeric test must set them in its setup.
        /// </summary>
        public int testmin_int;
        public int testmax_int;
        public int default_int;
        /// <summary>
        /// Expected checkbox state, and the byte stored for a checked box in the single-checkbox
        /// tests.
        /// </summary>
        public bool testval_bool;
        public int boolval_int;

        // variables for writing
        public bool testWrite = false;
        /// <summary>
        /// Change numbering. Every effective set increments setValueCounter and stamps the value's
        /// lastSet, and each write copies setValueCounter into writeSetCounter. A value with
        /// lastSet &lt;= writeSetCounter counts as written. writeSetCounter 0 means nothing has
        /// been written since the emulator was created or formatted. Because setValueCounter starts
        /// at 1, even a write made before any set leaves writeSetCounter non-zero.
        /// </summary>
        public uint setValueCounter = 1;
        public uint writeSetCounter = 0;

        // test values
        public ArrayList testValues;

        /// <summary>
        /// RunStepwise reports the label named here as a warning when lblMaxWidth is non-zero, then
        /// zeroes lblMaxWidth.
        /// </summary>
        public string lblMaxName;
        public string lblMaxValue;
        public uint lblMaxWidth = 0;

        // shared state of the stepwise emulator init
        private static int initLocalState = 0;

        // test list
        public virtual void setupTests()
        {
            // Registers setups 1 to 11 in run order. NextTest hands them out by testIdx, so a
            // setup's position in this list is the test number shown in failure messages.
            testList.Clear();
            this.testIdx = 0;
            testList.Add(new testSetup_t_(setupTest1));
            testList.Add(new testSetup_t_(setupTest2));
            testList.Add(new testSetup_t_(setupTest3));
            testList.Add(new testSetup_t_(setupTest4));
            testList.Add(new testSetup_t_(setupTest5));
            testList.Add(new testSetup_t_(setupTest6));
            testList.Add(new testSetup_t_(setupTest7));
            testList.Add(new testSetup_t_(setupTest8));
            testList.Add(new testSetup_t_(setupTest9));
            testList.Add(new testSetup_t_(setupTest10));
            testList.Add(new testSetup_t_(setupTest11));
        }

        /// <summary>
        /// Every setup calls this first. It clears the per-test strings, controls and step list so
        /// a check cannot see the previous test's settings, and frees that test's unmanaged buffers
        /// through testInternal_Cleanup. The -1 values mark the numeric limits as unset.
        /// </summary>
        public virtual void resetTest()
        {
            InterfaceName = "";
            FieldName = "";
            this.testWrite = false;
            this.stepList.Clear();
            this.ValueLabel = null;
            this.NumberBox = null;
            this.tbox = null;
            this.cobox = null;
            this.chbox = null;
            this.empty_str = "";
            this.testval_str = "";
            this.default_str = "";
            this.label_str = "";
            this.testval_bool = false;
            this.testmax_int = -1;
            this.testmin_int = -1;
            this.testval_int = -1;
            this.testInternal_Cleanup();
        }
        /// <summary>
        /// Builds a message from an optional test-name prefix, a level word and the text, and sends
        /// it to the form's debug output; Error and Warning calls are also counted. Example: with
        /// Name "16 bit value", an Info call with text x prints Test "16 bit value" Info: x.
        /// </summary>
        public virtual void Trace(seTestDebugLevel_t level, string str)
        {
            string msgLevel = "Unknown";
            string testName = "";
            switch (level)
            {
                case seTestDebugLevel_t.Error:
                    msgLevel = "Error";
                    this.messageErrorCnt++;
                    break;
                case seTestDebugLevel_t.Warning:
                    msgLevel = "Warn";
                    this.messageWarnCnt++;
                    break;
                case seTestDebugLevel_t.Info:
                    msgLevel = "Info";
                    break;
                case seTestDebugLevel_t.Debug:
                    msgLevel = "Debug";
                    break;
                case seTestDebugLevel_t.Trace:
                    msgLevel = "Trace";
                    break;
                default:
                    break;
            }
            // The runners set Name to an empty string before their summary, so the summary is
            // printed without a test prefix.
            if (this.Name != "")
            {
                testName = string.Format("Test \"{0}\" ", this.Name);
            }
            uiForm.DebugMessage(string.Format("{0}{1}: {2}", testName, msgLevel, str));
        }
        #region Test values handling
        // test values
        unsafe public virtual void clearTestValues()
        {
            // Frees the unmanaged valTest buffer of every seTestValue and nulls the pointer before
            // emptying the list, so a value object still referenced elsewhere holds no freed
            // pointer. On an empty list only Clear runs.
            int i = 0;
            if (0 < this.testValues.Count)
            {
                do
                {
                    seTestValue val = (seTestValue)this.testValues[i];
                    byte* b = val.valTest;
                    if (b != null)
                    {
                        Marshal.FreeHGlobal((IntPtr)b);
                        val.valTest = null;
                    }
                    i += 1;
                }
                while (i < this.testValues.Count);
            }
            this.testValues.Clear();
        }
        #endregion Test values handling
        #region Test Setup cases
        /// <summary>
        /// Reports whether State holds a final outcome. Pass, Fail, Error and NotImplemented count
        /// as finished; None, Complete and TimedOut do not.
        /// </summary>
        public virtual bool TestComplete()
        {
            bool RunTest;
            switch (State)
            {
                case seTestStatus_t_.NotImplemented:
                case seTestStatus_t_.Error:
                case seTestStatus_t_.Fail:
                case seTestStatus_t_.Pass:
                    RunTest = true;
                    break;
                default:
                    RunTest = false;
                    break;
            }
            return RunTest;
        }
        /// <summary>
        /// Setup for the stepwise emulator initialisation followed by an unmount. The runner calls
        /// testInitEmulatorStepwise repeatedly until all four of its phases are done.
        /// </summary>
        public virtual seTestExec_t_ setupTest0()
        {
            // Emulator init test metods
            resetTest();
            this.Name = "Emulator INIT / unmount";
            this.ShortName = "Emulator";
            stepList.Add(new testStep_t_(testInitEmulatorStepwise));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testInternal_Cleanup));
            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Plain mount and unmount: add the emulator, wait until the status label reports it,
        /// remove it, then wait until the label reports no devices.
        /// </summary>
        public virtual seTestExec_t_ setupTest1()
        {
            // Emulator mount / unount test method
            resetTest();
            this.Name = "Emulator mount / unmount";
            this.ShortName = "Emulator";
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testInternal_Cleanup));
            return seTestExec_t_.Run;
        }
        /// <summary>
        /// KeyNum numeric field test. The device is added, formatted and remounted so it starts
        /// from erased memory. The field must then read 0xFF, its position must be marked changed
        /// to its default, the input must show 0 and the label a dash. After 14 is set and written,
        /// label and input must show 14. After unmount and Clear the fields must be empty and 0,
        /// and the remounted device must show 14 again.
        /// </summary>
        public virtual seTestExec_t_ setupTest2()
        {
            resetTest();
            this.Name = "DESfire KeyNum behavior";
            this.ShortName = "DESfire KeyNum";
            this.FieldName = "KeyNum";
            this.InterfaceName = "DESfire";
            this.NumberBox = this.uiForm.numDESfireKeyNumber;
            this.ValueLabel = this.uiForm.lblDESfireKeyNumberDev;

            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testEraseDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumEmpty));

            stepList.Add(new testStep_t_(testCheckDesfireKeyNumChanged));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumInputDefault));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumLabelDefault));

            // Sets 14, then checks that the position is marked changed with the new value before
            // anything is written.
            stepList.Add(new testStep_t_(testActDesfireKeyNumSetValue));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumChangedAfterSet));

            // The write must make the device label show the set value. The label check returns
            // TimedOut until the form has updated it.
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumLabelNewVal));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumEditNewVal));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));

            stepList.Add(new testStep_t_(testCheckDesfireKeyNumEditReset));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheckDesfireKeyNumEditNewVal));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// AID text field test. On a fresh device the text box must read FFFFFF and the label a
        /// dash, and a write without edits keeps the three AID positions unchanged. Typing 123456
        /// marks them changed with bytes 12 34 56. After the next write, memory holds those bytes,
        /// the label shows the text and the positions are no longer marked changed.
        /// </summary>
        public virtual seTestExec_t_ setupTest3()
        {
            resetTest();
            this.Name = "DESfire AID behavior";
            this.ShortName = "DESfire AID";
            this.FieldName = "AID";
            this.InterfaceName = "DESfire";
            this.tbox = this.uiForm.tbDESfireApplicationID;
            this.ValueLabel = this.uiForm.lblDESfireApplicationIdDev;

            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_Empty));
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_Default));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_NotChanged));

            stepList.Add(new testStep_t_(testSet_DesfireAID_InputValue));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_InputValue));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_NewSet));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_DeviceValNew));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_LabelNew));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_EditNew));
            stepList.Add(new testStep_t_(testCheck_DesfireAID_PosNew));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Hex key field of 16 bytes at offset 0x50. The loop builds the expected bytes by starting
        /// at 0x12 and adding 17 with byte wrap-around: 0x12, 0x23 … 0xEF, then 0x00 and 0x11.
        /// testval_str is therefore 12233445566778899AABBCCDDEEF0011, empty_str is 32 dashes and
        /// default_str is 32 asterisks.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest4()
        {
            resetTest();
            this.Name = "DESfire Key behavior";
            this.ShortName = "DESfire Key";
            this.FieldName = "Key";
            this.InterfaceName = "DESfirekey";
            this.tbox = this.uiForm.tbDESfireKey;
            this.ValueLabel = this.uiForm.lblDESfireKeyDev;
            this.valCnt = 16;
            this.valStart = 0x50;
            this.label_str = "set";
            // AllocHGlobal does not zero the block; the loop below fills all valCnt bytes.
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            int i = 0;
            byte c = 0x12;
            do
            {
                this.testvalue[i] = c;
                this.testval_str += this.testvalue[i].ToString("X02");
                this.empty_str += "--";
                this.default_str += "**";
                i += 1;
                c += 17;
            }
            while (i < this.valCnt);
            this.stepList.Clear();

            // Before any device is mounted, the label must be empty and the text box must show the
            // dashes.
            stepList.Add(new testStep_t_(testCheck_LabelEmpty));
            stepList.Add(new testStep_t_(testCheck_TboxEmptyString));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_TboxDefaultString));
            stepList.Add(new testStep_t_(testCheck_DeviceEmpty));

            // A write without any edit must leave memory and positions in their erased state.
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DeviceEmpty));
            // Typing the test string must mark every position changed with its new byte, while the
            // label keeps its dash until a write.
            stepList.Add(new testStep_t_(testSet_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            // After the write, memory holds the test bytes and the positions still report changed
            // with those bytes. The label shows label_str (set) rather than the key itself.
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DevicePosTestValue));
            stepList.Add(new testStep_t_(testCheck_LabelTestString));
            stepList.Add(new testStep_t_(testCheck_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Combo box field of one byte at offset 0x49. On connect the combo must show Enciphered
        /// and the label a dash. The plain-text and enciphered steps each change testval_str,
        /// label_str and the expected byte (0x00 and 0x03) before the combo is set. Each following
        /// check therefore compares against the option selected last, both before and after the
        /// write.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest5()
        {
            resetTest();
            this.Name = "DESfire FileComm behavior";
            this.ShortName = "DESfire FileComm";
            this.FieldName = "FileComm";
            this.InterfaceName = "DESfire";
            this.valCnt = 1;
            this.valStart = 0x49;
            // Left unfilled here. testSet_cobox_setPlainText writes the byte before the first
            // testCheck_PosTestValue reads it, so that order must be kept.
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            this.empty_str = "";
            this.testval_str = "Enciphered";
            this.default_str = this.testval_str;
            this.label_str = this.testval_str;

            this.cobox = this.uiForm.cbDESfireFileCommunication;
            this.ValueLabel = this.uiForm.lblDESfireFileCommunicationDev;
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_coboxTestString));
            stepList.Add(new testStep_t_(testSet_cobox_setPlainText));
            stepList.Add(new testStep_t_(testSet_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DeviceTestValue));
            stepList.Add(new testStep_t_(testCheck_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_LabelTestString));
            stepList.Add(new testStep_t_(testSet_cobox_setEnciphered));
            stepList.Add(new testStep_t_(testSet_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DeviceTestValue));
            stepList.Add(new testStep_t_(testCheck_coboxTestString));
            stepList.Add(new testStep_t_(testCheck_LabelTestString));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Numeric field with one input and its device label, checked over the range 0 to 65534.
        /// The steps try the limits, doubling values from 255 and halving values from 0xFFFE. Each
        /// value is written, and the device label must then read it back.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest6()
        {
            resetTest();
            this.Name = "16 bit value";
            this.ShortName = this.Name;
            this.FieldName = "Offline Data";
            this.InterfaceName = "Area Id";
            this.valCnt = 1;
            this.valStart = 0xA0;
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            this.empty_str = "";
            this.testval_str = "";
            this.default_str = this.testval_str;
            this.label_str = this.testval_str;

            this.NumberBox = this.uiForm.numOfflineDataAreaId;
            this.ValueLabel = this.uiForm.lblOfflineDataAreaIdDev;
            this.testmin_int = 0;
            this.testmax_int = 65534;
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_NumericValuesMinMax));
            stepList.Add(new testStep_t_(testCheck_NumericValues8bitflow));
            stepList.Add(new testStep_t_(testCheck_NumericValuesAllOnes));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Eight checkbox flags over two bytes: three use bits 0x01, 0x02 and 0x04 of offset 0x7C,
        /// and five use bits 0x01 to 0x10 of offset 0x7D. Each seTestValue owns a one-byte expected
        /// buffer and a mask, so checks of flags that share a byte compare only their own bit.
        /// </summary>
        public virtual seTestExec_t_ setupTest7()
        {
            resetTest();
            this.Name = "SDR Settings panel behaviour";
            this.ShortName = "SDR Settings";
            this.FieldName = "Flags1";
            this.InterfaceName = "SDR";
            this.valCnt = 1;
            this.valStart = 0x7C;
            seTestValue valIso15693 = null;
            seTestValue valIso14443 = null;
            seTestValue valUltralight = null;
            seTestValue valDesfire = null;
            seTestValue valMifare = null;
            seTestValue valHitag2 = null;
            seTestValue valHid = null;
            seTestValue valEmProx = null;
            unsafe
            {
                this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
                this.testvalue[0] = 0x00;
            }
            this.boolval_int = 1;

            this.ValueLabel = this.uiForm.lblSDRSettingsEMProxDev;
            this.chbox = this.uiForm.cbSDRSettingsEMProx;

            // valMask clears the flag's bit in the expected byte, and valBool_int is ORed back in
            // when the box is checked; addBool is given the same bit.
            valEmProx = new seTestValue();
            testValues.Add(valEmProx);
            valEmProx.interfaceName = this.InterfaceName;
            valEmProx.fieldName = this.FieldName;
            valEmProx.ValueLabel = this.uiForm.lblSDRSettingsEMProxDev;
            valEmProx.chbox = this.uiForm.cbSDRSettingsEMProx;
            valEmProx.valStart = 0x7C;
            valEmProx.valCount = 1;
            unsafe
            {
                valEmProx.valTest = (byte*)Marshal.AllocHGlobal((int)valEmProx.valCount);
                valEmProx.valTest[0] = 0x00;
            }
            valEmProx.valBool_int = 0x01;
            valEmProx.valMask = 0x01;
            valEmProx.valType = seValType_t_.boolean;
            valEmProx.addBool(0x01);

            valHid = new seTestValue();
            testValues.Add(valHid);
            valHid.interfaceName = this.InterfaceName;
            valHid.fieldName = this.FieldName;
            valHid.ValueLabel = this.uiForm.lblSDRSettingsHIDProxDev;
            valHid.chbox = this.uiForm.cbSDRSettingsHIDProx;
            valHid.valStart = 0x7C;
            valHid.valCount = 1;
            unsafe
            {
                valHid.valTest = (byte*)Marshal.AllocHGlobal((int)valHid.valCount);
                valHid.valTest[0] = 0x00;
            }
            valHid.valBool_int = 0x02;
            valHid.valMask = 0x02;
            valHid.valType = seValType_t_.boolean;
            valHid.addBool(0x02);

            valHitag2 = new seTestValue();
            testValues.Add(valHitag2);
            valHitag2.interfaceName = this.InterfaceName;
            valHitag2.fieldName = this.FieldName;
            valHitag2.ValueLabel = this.uiForm.lblSDRSettingsHitag2ProxDev;
            valHitag2.chbox = this.uiForm.cbSDRSettingsHitag2Prox;
            valHitag2.valStart = 0x7C;
            valHitag2.valCount = 1;
            unsafe
            {
                valHitag2.valTest = (byte*)Marshal.AllocHGlobal((int)valHitag2.valCount);
                valHitag2.valTest[0] = 0x00;
            }
            valHitag2.valBool_int = 0x04;
            valHitag2.valMask = 0x04;
            valHitag2.valType = seValType_t_.boolean;
            valHitag2.addBool(0x04);

            valMifare = new seTestValue();
            testValues.Add(valMifare);
            valMifare.interfaceName = this.InterfaceName;
            valMifare.fieldName = "Flags2";
            valMifare.ValueLabel = this.uiForm.lblSDRSettingsMifareClassicDev;
            valMifare.chbox = this.uiForm.cbSDRSettingsMifareClassic;
            valMifare.valStart = 0x7D;
            valMifare.valCount = 1;
            unsafe
            {
                valMifare.valTest = (byte*)Marshal.AllocHGlobal((int)valMifare.valCount);
                valMifare.valTest[0] = 0x00;
            }
            valMifare.valBool_int = 0x01;
            valMifare.valMask = 0x01;
            valMifare.valType = seValType_t_.boolean;
            valMifare.addBool(0x01);

            valDesfire = new seTestValue();
            testValues.Add(valDesfire);
            valDesfire.interfaceName = this.InterfaceName;
            valDesfire.fieldName = "Flags2";
            valDesfire.ValueLabel = this.uiForm.lblSDRSettingsMifareDesfireDev;
            valDesfire.chbox = this.uiForm.cbSDRSettingsMifareDesfire;
            valDesfire.valStart = 0x7D;
            valDesfire.valCount = 1;
            unsafe
            {
                valDesfire.valTest = (byte*)Marshal.AllocHGlobal((int)valDesfire.valCount);
                valDesfire.valTest[0] = 0x00;
            }
            valDesfire.valBool_int = 0x02;
            valDesfire.valMask = 0x02;
            valDesfire.valType = seValType_t_.boolean;
            valDesfire.addBool(0x02);

            valUltralight = new seTestValue();
            testValues.Add(valUltralight);
            valUltralight.interfaceName = this.InterfaceName;
            valUltralight.fieldName = "Flags2";
            valUltralight.ValueLabel = this.uiForm.lblSDRSettingsMifareUltralightUIDDev;
            valUltralight.chbox = this.uiForm.cbSDRSettingsMifareUltralightUID;
            valUltralight.valStart = 0x7D;
            valUltralight.valCount = 1;
            unsafe
            {
                valUltralight.valTest = (byte*)Marshal.AllocHGlobal((int)valUltralight.valCount);
                valUltralight.valTest[0] = 0x00;
            }
            valUltralight.valBool_int = 0x04;
            valUltralight.valMask = 0x04;
            valUltralight.valType = seValType_t_.boolean;
            valUltralight.addBool(0x04);

            valIso14443 = new seTestValue();
            testValues.Add(valIso14443);
            valIso14443.interfaceName = this.InterfaceName;
            valIso14443.fieldName = "Flags2";
            valIso14443.ValueLabel = this.uiForm.lblSDRSettingsISO14443UIDDev;
            valIso14443.chbox = this.uiForm.cbSDRSettingsISO14443UID;
            valIso14443.valStart = 0x7D;
            valIso14443.valCount = 1;
            unsafe
            {
                valIso14443.valTest = (byte*)Marshal.AllocHGlobal((int)valIso14443.valCount);
                valIso14443.valTest[0] = 0x00;
            }
            valIso14443.valBool_int = 0x08;
            valIso14443.valMask = 0x08;
            valIso14443.valType = seValType_t_.boolean;
            valIso14443.addBool(0x08);

            valIso15693 = new seTestValue();
            testValues.Add(valIso15693);
            valIso15693.interfaceName = this.InterfaceName;
            valIso15693.fieldName = "Flags2";
            valIso15693.ValueLabel = this.uiForm.lblSDRSettingsISO15693UIDDev;
            valIso15693.chbox = this.uiForm.cbSDRSettingsISO15693UID;
            valIso15693.valStart = 0x7D;
            valIso15693.valCount = 1;
            unsafe
            {
                valIso15693.valTest = (byte*)Marshal.AllocHGlobal((int)valIso15693.valCount);
                valIso15693.valTest[0] = 0x00;
            }
            valIso15693.valBool_int = 0x10;
            valIso15693.valMask = 0x10;
            valIso15693.valType = seValType_t_.boolean;
            valIso15693.addBool(0x10);
                  
            // The values are exercised first with no device mounted (labels expected empty), then
            // mounted without any write (labels expected as a dash), then with testWrite set so
            // every change is written and read back. The last round is the full write sweep of
            // testSet_chbox_Toggle_AllWrite.
            stepList.Add(new testStep_t_(testInitEmulator));
            stepList.Add(new testStep_t_(testSet_Value_Reset_All));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));

            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testSet_Value_Reset_All));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));

            stepList.Add(new testStep_t_(testVar_Write_True));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_AllWrite));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Single checkbox whose byte at 0x31 is 0xFF when checked and 0x00 when cleared. The test
        /// starts unmounted, clears the box and expects an empty label. After mounting, the
        /// position must show 0x00 as a change. Writing stores 0x00 and makes the label Off.
        /// Checking the box and writing stores 0xFF, which the label shows as a dash, as does an
        /// erased remounted device.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest8()
        {
            resetTest();
            this.Name = "SW DIP Switch behavior";
            this.ShortName = "SW DIP Switch";
            this.FieldName = "DIP";
            this.InterfaceName = "System";
            this.valCnt = 1;
            this.valStart = 0x31;
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            this.testvalue[0] = 0xFF;
            this.boolval_int = 0xFF;

            this.ValueLabel = this.uiForm.lblSoftDipDev;
            this.chbox = this.uiForm.cbSoftDip;
            stepList.Add(new testStep_t_(testRemoveEmulator));
            stepList.Add(new testStep_t_(testSet_chbox_False));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_LabelEmpty));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));
            stepList.Add(new testStep_t_(testCheck_DeviceValueDefault));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DevicePosTestValueUnchanged));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_LabelTestString));

            stepList.Add(new testStep_t_(testSet_chbox_True));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DevicePosTestValueUnchanged));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));

            stepList.Add(new testStep_t_(testEraseDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_chboxTestChecked));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Four related controls are set and written in three rounds (A, B, C). Each set step
        /// checks that a control changed after a write shows a bold label until the next write.
        /// Each check step expects regular labels with the written values. After unmount, Clear and
        /// remount the round C values must still be shown.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest9()
        {
            resetTest();
            this.Name = "SW DIP Switch behavior";
            this.ShortName = "SW DIP Switch";
            this.FieldName = "DIP";
            this.InterfaceName = "System";
            this.valCnt = 1;
            this.valStart = 0x31;
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            this.testvalue[0] = 0xFF;
            this.boolval_int = 0xFF;

            this.ValueLabel = this.uiForm.lblSoftDipDev;
            this.chbox = this.uiForm.cbSoftDip;
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_DIPEmpty));

            stepList.Add(new testStep_t_(testSet_DIPValueA));
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DIPValueA));

            stepList.Add(new testStep_t_(testSet_DIPValueB));
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DIPValueB));

            stepList.Add(new testStep_t_(testSet_DIPValueC));
            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DIPValueC));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));

            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_DIPValueC));
            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Nine combo and numeric values over offsets 0x70 to 0x7B. A combo index and its device
        /// byte may differ: for valWeiglandDelay, index 1 must produce byte 0x0A in memory. valPIN
        /// and valStatusLED share offset 0x77 with masks 0x03 and 0x0C, so each check compares only
        /// its own bits.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest10()
        {
            resetTest();
            this.Name = "Wall Reader panel behaviour";
            this.ShortName = "Wall Reader panel";
            this.FieldName = "NOPE";
            this.InterfaceName = "WallReader";
            this.valCnt = 1;
            this.valStart = 0x70;
            seTestValue valPinOutput = null;
            seTestValue valCardDataOutput = null;
            seTestValue valLedBuzInput = null;
            seTestValue valWeiglandDelay = null;
            seTestValue valReaderTech = null;
            seTestValue valInterfaceType = null;
            seTestValue valPIN = null;
            seTestValue valStatusLED = null;
            seTestValue valInputSupervisonType = null;
            unsafe
            {
                this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
                this.testvalue[0] = 0x00;
            }

            valPinOutput = new seTestValue();
            testValues.Add(valPinOutput);
            valPinOutput.interfaceName = this.InterfaceName;
            valPinOutput.fieldName = "PinOutput";
            valPinOutput.ValueLabel = this.uiForm.lblWallReaderSettingsPinOutputDev;
            valPinOutput.cobox = this.uiForm.cbWallReaderSettingsPinOutput;
            valPinOutput.valStart = 0x70;
            valPinOutput.valCount = 1;
            unsafe
            {
                valPinOutput.valTest = (byte*)Marshal.AllocHGlobal((int)valPinOutput.valCount);
                valPinOutput.valTest[0] = 0x00;
            }
            valPinOutput.valMask = 0xFF;
            valPinOutput.valType = seValType_t_.combobox;
            valPinOutput.addCombo(0, "4 bit Wiegand", 0x00);
            valPinOutput.addCombo(1, "8 bit Wiegand (Dorado)", 0x01);
            valPinOutput.addCombo(2, "1 digit Clock/data", 0x02);
            valPinOutput.addCombo(3, "2 digit Clock/data (Unilock)", 0x03);
            valPinOutput.addCombo(4, "1 digit Clock/data (Idesco)", 0x04);
            valPinOutput.addCombo(5, "OSDP (1-8 Digit)", 0x05);
            valPinOutput.addCombo(6, "1 digit Clock/data (Aptus)", 0x06);
            valPinOutput.addCombo(7, "8 bit Wiegand (Solid)", 0x07);
            valPinOutput.addCombo(8, "Siedle COM", 0x08);
            valPinOutput.addCombo(9, "Paxton", 0x09);

            valCardDataOutput = new seTestValue();
            testValues.Add(valCardDataOutput);
            valCardDataOutput.interfaceName = this.InterfaceName;
            valCardDataOutput.fieldName = "CardDataOutput";
            valCardDataOutput.ValueLabel = this.uiForm.lblWallReaderSettingsCardDataOutputDev;
            valCardDataOutput.NumberInput = this.uiForm.numWallReaderSettingsCardDataOutput;
            valCardDataOutput.valStart = 0x71;
            valCardDataOutput.valCount = 1;
            unsafe
            {
                valCardDataOutput.valTest = (byte*)Marshal.AllocHGlobal((int)valCardDataOutput.valCount);
                valCardDataOutput.valTest[0] = 0x00;
            }
            valCardDataOutput.valMask = 0xFF;
            valCardDataOutput.valType = seValType_t_.numbox;
            valCardDataOutput.addNums(0x00, 0x3F, 0x10);

            valLedBuzInput = new seTestValue();
            testValues.Add(valLedBuzInput);
            valLedBuzInput.interfaceName = this.InterfaceName;
            valLedBuzInput.fieldName = "LedBuzInput";
            valLedBuzInput.ValueLabel = this.uiForm.lblWallReaderSettingsLedBuzInputDev;
            valLedBuzInput.cobox = this.uiForm.cbWallReaderSettingsLedBuzInput;
            valLedBuzInput.valStart = 0x72;
            valLedBuzInput.valCount = 1;
            unsafe
            {
                valLedBuzInput.valTest = (byte*)Marshal.AllocHGlobal((int)valLedBuzInput.valCount);
                valLedBuzInput.valTest[0] = 0x00;
            }
            valLedBuzInput.valMask = 0xFF;
            valLedBuzInput.valType = seValType_t_.combobox;
            valLedBuzInput.addCombo(0, "Active low - 2 wire", 0x00);
            valLedBuzInput.addCombo(1, "Active high - 2 wire", 0x01);
            valLedBuzInput.addCombo(2, "Active Low - 1 wire", 0x02);
            valLedBuzInput.addCombo(3, "Active high - 1 wire", 0x03);
            valLedBuzInput.addCombo(4, "Active Low - Paxton", 0x04);

            valWeiglandDelay = new seTestValue();
            testValues.Add(valWeiglandDelay);
            valWeiglandDelay.interfaceName = this.InterfaceName;
            valWeiglandDelay.fieldName = "WeiglandDelay";
            valWeiglandDelay.ValueLabel = this.uiForm.lblWallReaderSettingsWiegandDelayDev;
            valWeiglandDelay.cobox = this.uiForm.cbWallReaderSettingsWiegandDelay;
            valWeiglandDelay.valStart = 0x73;
            valWeiglandDelay.valCount = 1;
            unsafe
            {
                valWeiglandDelay.valTest = (byte*)Marshal.AllocHGlobal((int)valWeiglandDelay.valCount);
                valWeiglandDelay.valTest[0] = 0x00;
            }
            valWeiglandDelay.valMask = 0xFF;
            valWeiglandDelay.valType = seValType_t_.combobox;
            valWeiglandDelay.addCombo(0, "200us (PP500)", 0x02);
            valWeiglandDelay.addCombo(1, "1000us (Standard)", 0x0A);
            valWeiglandDelay.addCombo(2, "2000us (RK40)", 0x14);

            valReaderTech = new seTestValue();
            testValues.Add(valReaderTech);
            valReaderTech.interfaceName = this.InterfaceName;
            valReaderTech.fieldName = "ReaderTech";
            valReaderTech.ValueLabel = this.uiForm.lblWallReaderSettingsReaderTechnologyDev;
            valReaderTech.cobox = this.uiForm.cbWallReaderSettingsReaderTechnology;
            valReaderTech.valStart = 0x74;
            valReaderTech.valCount = 1;
            unsafe
            {
                valReaderTech.valTest = (byte*)Marshal.AllocHGlobal((int)valReaderTech.valCount);
                valReaderTech.valTest[0] = 0x00;
            }
            valReaderTech.valMask = 0xFF;
            valReaderTech.valType = seValType_t_.combobox;
            valReaderTech.addCombo(0, "MIFARE/DESFire", (byte)0);
            valReaderTech.addCombo(1, "EM Prox", (byte)0x01);
            valReaderTech.addCombo(2, "OK5127", (byte)0x02);
            valReaderTech.addCombo(3, "HID / EM Prox", (byte)0x03);

            valInterfaceType = new seTestValue();
            testValues.Add(valInterfaceType);
            valInterfaceType.interfaceName = this.InterfaceName;
            valInterfaceType.fieldName = "InterfaceType";
            valInterfaceType.ValueLabel = this.uiForm.lblWallReaderSettingsInterfaceTypeDev;
            valInterfaceType.cobox = this.uiForm.cbWallReaderSettingsInterfaceType;
            valInterfaceType.valStart = 0x75;
            valInterfaceType.valCount = 1;
            unsafe
            {
                valInterfaceType.valTest = (byte*)Marshal.AllocHGlobal((int)valInterfaceType.valCount);
                valInterfaceType.valTest[0] = 0x00;
            }
            valInterfaceType.valMask = 0xFF;
            valInterfaceType.valType = seValType_t_.combobox;
            valInterfaceType.addCombo(0, "Wiegand", (byte)0);
            valInterfaceType.addCombo(1, "Clock/Data", (byte)0x01);
            valInterfaceType.addCombo(2, "OSDP", (byte)0x02);
            valInterfaceType.addCombo(3, "Siedle Vario Bus", (byte)0x03);

            valPIN = new seTestValue();
            testValues.Add(valPIN);
            valPIN.interfaceName = this.InterfaceName;
            valPIN.fieldName = "PinPad";
            valPIN.ValueLabel = this.uiForm.lblWallReaderSettingsPINPadBacklightDev;
            valPIN.cobox = this.uiForm.cbWallReaderSettingsPINPadBacklight;
            valPIN.valStart = 0x77;
            valPIN.valCount = 1;
            unsafe
            {
                valPIN.valTest = (byte*)Marshal.AllocHGlobal((int)valPIN.valCount);
                valPIN.valTest[0] = 0x00;
            }
            valPIN.valMask = 0x03;
            valPIN.valType = seValType_t_.combobox;
            valPIN.addCombo(0, "Automatic", (byte)0x00);
            valPIN.addCombo(1, "Night", (byte)0x01);
            valPIN.addCombo(2, "Day", (byte)0x02);

            valStatusLED = new seTestValue();
            testValues.Add(valStatusLED);
            valStatusLED.interfaceName = this.InterfaceName;
            valStatusLED.fieldName = "PinPad";
            valStatusLED.ValueLabel = this.uiForm.lblWallReaderSettingsStatusLEDDev;
            valStatusLED.cobox = this.uiForm.cbWallReaderSettingsStatusLED;
            valStatusLED.valStart = 0x77;
            valStatusLED.valCount = 1;
            unsafe
            {
                valStatusLED.valTest = (byte*)Marshal.AllocHGlobal((int)valStatusLED.valCount);
                valStatusLED.valTest[0] = 0x00;
            }
            valStatusLED.valMask = 0x0C;
            valStatusLED.valType = seValType_t_.combobox;
            valStatusLED.addCombo(0, "Automatic", (byte)0x00);
            valStatusLED.addCombo(1, "Night", (byte)0x04);
            valStatusLED.addCombo(2, "Day", (byte)0x08);

            valInputSupervisonType = new seTestValue();
            testValues.Add(valInputSupervisonType);
            valInputSupervisonType.interfaceName = this.InterfaceName;
            valInputSupervisonType.fieldName = "InputSupervisonType";
            valInputSupervisonType.ValueLabel = this.uiForm.lblWallReaderSettingsInputSupervisonTypeDev;
            valInputSupervisonType.cobox = this.uiForm.cbWallReaderSettingsInputSupervisonType;
            valInputSupervisonType.valStart = 0x7B;
            valInputSupervisonType.valCount = 1;
            unsafe
            {
                valInputSupervisonType.valTest = (byte*)Marshal.AllocHGlobal((int)valInputSupervisonType.valCount);
                valInputSupervisonType.valTest[0] = 0x00;
            }
            valInputSupervisonType.valMask = 0xFF;
            valInputSupervisonType.valType = seValType_t_.combobox;
            valInputSupervisonType.addCombo(0, "Non", (byte)0x00);
            valInputSupervisonType.addCombo(1, "2k2/2k2", (byte)0x01);
            valInputSupervisonType.addCombo(2, "4k7/4k7", (byte)0x02);
            valInputSupervisonType.addCombo(3, "10k/10k", (byte)0x03);
                  
            // Same sequence as setupTest7 without the final write sweep, which calls
            // testValue_set_chbox and needs a checkbox on every value.
            stepList.Add(new testStep_t_(testInitEmulator));
            stepList.Add(new testStep_t_(testSet_Value_Reset_All));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));

            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testSet_Value_Reset_All));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));

            stepList.Add(new testStep_t_(testVar_Write_True));
            stepList.Add(new testStep_t_(testSet_chbox_Toggle_All));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        /// <summary>
        /// Same 16-byte hex key procedure as setupTest4, for the field at offset 0x80 with its own
        /// text box and label.
        /// </summary>
        unsafe public virtual seTestExec_t_ setupTest11()
        {
            resetTest();
            this.Name = "OSDP Key behavior";
            this.ShortName = "OSDP Key";
            this.FieldName = "Key";
            this.InterfaceName = "OSDP";
            this.tbox = this.uiForm.tbOSDPKey;
            this.ValueLabel = this.uiForm.lblOSDPKeyDev;
            this.valCnt = 16;
            this.valStart = 0x80;
            this.label_str = "set";
            this.testvalue = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            int i = 0;
            byte c = 0x12;
            do
            {
                this.testvalue[i] = c;
                this.testval_str += this.testvalue[i].ToString("X02");
                this.empty_str += "--";
                this.default_str += "**";
                i += 1;
                c += 17;
            }
            while (i < this.valCnt);
            this.stepList.Clear();

            stepList.Add(new testStep_t_(testCheck_LabelEmpty));
            stepList.Add(new testStep_t_(testCheck_TboxEmptyString));
            stepList.Add(new testStep_t_(testAddDeviceEmulator));
            stepList.Add(new testStep_t_(testAddWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_TboxDefaultString));
            stepList.Add(new testStep_t_(testCheck_DeviceEmpty));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DeviceEmpty));
            stepList.Add(new testStep_t_(testSet_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_LabelDefault));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testActDeviceWrite));
            stepList.Add(new testStep_t_(testCheck_DevicePosTestValue));
            stepList.Add(new testStep_t_(testCheck_LabelTestString));
            stepList.Add(new testStep_t_(testCheck_TboxTestString));
            stepList.Add(new testStep_t_(testCheck_PosTestValue));

            stepList.Add(new testStep_t_(testRemoveDeviceEmulator));
            stepList.Add(new testStep_t_(testRemoveWaitDeviceEmulator));
            stepList.Add(new testStep_t_(testActResetControls));
            stepList.Add(new testStep_t_(testInternal_Cleanup));

            return seTestExec_t_.Run;
        }
        #endregion Test Setup cases
        #region Run test cass
        /// <summary>
        /// Returns the next registered setup and advances testIdx, or null once all have been
        /// handed out. testIdx then equals the 1-based number of the returned test.
        /// </summary>
        public virtual testSetup_t_ NextTest()
        {
            testSetup_t_ NextTest;
            int i = this.testIdx;
            if (this.testList.Count <= i)
            {
                NextTest = null;
            }
            else
            {
                i += 1;
                this.testIdx = i;
                NextTest = (testSetup_t_)this.testList[i - 1];
            }
            return NextTest;
        }
        /// <summary>
        /// Runs all tests through RunTest, which drives each step list in a blocking loop. A test
        /// counts as passed only with Pass, Complete or TimedOut; the first failing or erroring
        /// test stops the run. Returns true when no test failed.
        /// </summary>
        public virtual bool Run()
        {
            bool Run = false;
            // A second call while a run is active is refused and logged as a warning.
            if (this.isRunning)
            {
                this.Trace(seTestDebugLevel_t.Warning, "Run called while running");
                this.State = seTestStatus_t_.NotImplemented;
                return false;
            }
            this.isRunning = true;
            this.setupTests();
            this.testsFailed = 0;
            this.testsPassed = 0;
            this.stepExecCount = 0;
            this.messageErrorCnt = 0;
            this.messageWarnCnt = 0;
            bool testFailed = false;
            testSetup_t_ TestSetup = this.NextTest();
            while (TestSetup != null)
            {
                seTestExec_t_ r = TestSetup();
                if (r == seTestExec_t_.Run)
                {
                    // testInit resets stepIdx and the retry count, so step numbers in messages
                    // restart at 1 for each test.
                    this.testInit();
                    seTestStatus_t_ Status = this.RunTest();
                    // RunTest itself returns only Pass or Fail, so in practice a test passes only
                    // with Pass here.
                    if (Status != seTestStatus_t_.Pass && Status != seTestStatus_t_.Complete && Status != seTestStatus_t_.TimedOut)
                    {
                        this.testsFailed += 1;
                        testFailed = true;
                        break;
                    }
                    this.testsPassed += 1;
                }
                else if (r == seTestExec_t_.None)
                {
                    this.testsSkipped += 1;
                }
                else if (r == seTestExec_t_.Error)
                {
                    this.testsFailed += 1;
                    testFailed = true;
                    break;
                }
                TestSetup = this.NextTest();
            }
            // On failure both indices still point at the failing test and step, because each is
            // advanced before its item runs. Example: a failure in the third step of the second
            // test gives Test 2 "name" failed in step 3.
            if (testFailed)
            {
                int t = this.stepIdx;
                this.lastFailStep = t;
                int i = this.testIdx;
                this.lastFailTest = i;
                this.lastFailName = this.Name;
                this.Name = "";
                this.Status = string.Format("Test {0} \"{1}\" failed in step {2}", i, this.lastFailName, t);
            }
            else
            {
                Run = true;
                this.Status = string.Format("Ran {0} tests, all passed ({1} steps executed)", this.testsPassed, this.stepExecCount);
            }
            // Name is cleared before Trace, so the summary line carries no test prefix.
            this.Name = "";
            this.isRunning = false;
            this.Trace(seTestDebugLevel_t.Info, this.Status);
            this.uiForm.testResults(Run, this.Status);
            return Run;
        }
        /// <summary>
        /// Same run as Run, but each test is driven one step at a time through RunTestOneStep, with
        /// a 100 ms sleep after every step and a 1 s pause before most retries. The summary also
        /// gets the error and warning counts. Returns Pass when all tests passed, otherwise the
        /// failing status.
        /// </summary>
        public virtual seTestStatus_t_ RunStepwise()
        {
            seTestStatus_t_ Status = seTestStatus_t_.None;
            if (this.isRunning)
            {
                this.Trace(seTestDebugLevel_t.Warning, "Run called while running");
                return seTestStatus_t_.NotImplemented;
            }
            this.isRunning = true;
            this.setupTests();
            this.testsFailed = 0;
            this.testsPassed = 0;
            this.stepExecCount = 0;
            this.messageErrorCnt = 0;
            this.messageWarnCnt = 0;
            bool testFailed = false;
            testSetup_t_ testSetup = this.NextTest();
            while (testSetup != null)
            {
                seTestExec_t_ r = testSetup();
                if (r == seTestExec_t_.Run)
                {
                    this.testInit();
                    while (true)
                    {
                        // Pass means the step list is exhausted and Complete moves on to the next
                        // step. TimedOut repeats the same step, because RunTestOneStep has already
                        // stepped stepIdx back.
                        Status = this.RunTestOneStep();
                        Thread.Sleep(100);
                        if (Status == seTestStatus_t_.Pass)
                        {
                            break;
                        }
                        if (Status != seTestStatus_t_.Complete)
                        {
                            if (Status != seTestStatus_t_.TimedOut)
                            {
                                this.testsFailed += 1;
                                testFailed = true;
                                break;
                            }
                            // The retry budget is checked again here. With stepRetriesMax 3, a
                            // step timing out while stepRetries is 4 fails the test.
                            if (this.stepRetriesExceeded())
                            {
                                this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                                this.State = seTestStatus_t_.NotImplemented;
                                Status = seTestStatus_t_.Fail;
                                testFailed = true;
                                break;
                            }
                            else if (this.stepRetries >= 0)
                            {
                                // A step may lower stepRetries before returning TimedOut, and a
                                // value below 0 skips this pause. Example: after a completed step
                                // stepRetries is 0; testInitEmulatorStepwise lowers it to -1, no
                                // sleep happens, and the increment below brings it back to 0.
                                Thread.Sleep(1000);
                            }
                            this.stepRetries += 1;
                        }
                    }
                    if (testFailed)
                    {
                        break;
                    }
                    this.testsPassed += 1;
                }
                else if (r == seTestExec_t_.None)
                {
                    this.testsSkipped += 1;
                }
                else if (r == seTestExec_t_.Error)
                {
                    this.testsFailed += 1;
                    testFailed = true;
                    break;
                }
                testSetup = this.NextTest();
            }
            // After a failure the status of the failing step is kept, so it selects the message
            // branch below.
            if (!testFailed)
            {
                Status = seTestStatus_t_.Pass;
            }
            if (Status != seTestStatus_t_.Pass)
            {
                int t = this.stepIdx;
                this.lastFailStep = t;
                int i = this.testIdx;
                this.lastFailTest = i;
                this.lastFailName = this.Name;
                this.Name = "";
                this.Status = string.Format("Test {0} \"{1}\" failed in step {2}", i, this.lastFailName, t);
            }
            else
            {
                this.Status = string.Format("Ran {0} tests, all passed ({1} steps executed)", this.testsPassed, this.stepExecCount);
            }
            int e;
            e = this.messageErrorCnt;
            // Counts are appended with a plural s above one. Example: 1 error and 3 warnings
            // append " 1 error 3 warnings".
            if (e > 0)
            {
                string em = "s";
                if (e <= 1)
                {
                    em = "";
                }
                this.Status += string.Format(" {0} error{1}", e, em);
            }
            int m = this.messageWarnCnt;
            if (m > 0)
            {
                string ws = "s";
                if (m <= 1)
                {
                    ws = "";
                }
                this.Status += string.Format(" {0} warning{1}", m, ws);
            }
            this.Name = "";
            this.isRunning = false;

            uint tw = this.lblMaxWidth;
            // This warning is traced after the counts were appended, so it is not counted in this
            // run's Status text.
            if (tw > 0)
            {
                this.Trace(seTestDebugLevel_t.Warning, string.Format("Label \"{0}\" text \"{1}\" needs {2} pixel", this.lblMaxName, this.lblMaxValue, tw));
                this.lblMaxWidth = 0;
            }
            this.Trace(seTestDebugLevel_t.Info, this.Status);
            uiForm.testResults(Status == seTestStatus_t_.Pass, this.Status);
            return Status;
        }
        /// <summary>
        /// Starts a test's step list at the first step with a fresh retry budget. It must follow
        /// the setup call and precede the first step.
        /// </summary>
        public virtual bool testInit()
        {
            this.stepIdx = 0;
            this.stepRetries = 0;
            return true;
        }
        /// <summary>
        /// True once a step has timed out more than stepRetriesMax times. Polling steps call it to
        /// return Fail instead of TimedOut on their last attempt.
        /// </summary>
        public virtual bool stepRetriesExceeded()
        {
            return this.stepRetries > this.stepRetriesMax;
        }
        /// <summary>
        /// Returns the next step delegate and advances stepIdx, or null at the end of the list.
        /// stepIdx is then the 1-based number of the returned step.
        /// </summary>
        public virtual testStep_t_ NextStep()
        {
            testStep_t_ NextStep;
            int i = this.stepIdx;
            if (this.stepList.Count <= i)
            {
                NextStep = null;
            }
            else
            {
                i += 1;
                this.stepIdx = i;
                NextStep = (testStep_t_)this.stepList[i - 1];
            }
            return NextStep;
        }
        /// <summary>
        /// Runs the whole step list of the current test in a blocking loop. Complete resets the
        /// retries, fetches the next step and pauses 100 ms. TimedOut calls the same step again
        /// after 1 s, and any other status ends the test. Returns Pass only when the list runs out;
        /// an empty list, an exhausted retry budget or any other status returns Fail.
        /// </summary>
        public virtual seTestStatus_t_ RunTest()
        {
            seTestStatus_t_ State;
            testStep_t_ stepTest = this.NextStep();
            // A setup that adds no steps is treated as a failure, not as a passing test.
            if (stepTest == null)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} had unexped no test step - FAILED", this.testIdx, this.stepIdx));
                this.State = seTestStatus_t_.NotImplemented;
                return seTestStatus_t_.Fail;
            }
            while (true)
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1}", this.testIdx, this.stepIdx));
                State = stepTest();
                this.stepExecCount += 1;
                if (State == seTestStatus_t_.Complete)
                {
                    this.stepRetries = 0;
                    stepTest = this.NextStep();
                    if (stepTest == null)
                    {
                        this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} Completed successfully", this.testIdx));
                        return seTestStatus_t_.Pass;
                    }
                    Thread.Sleep(100);
                }
                else if (State == seTestStatus_t_.TimedOut)
                {
                    if (this.stepRetriesExceeded())
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                        this.State = seTestStatus_t_.NotImplemented;
                        return seTestStatus_t_.Fail;
                    }
                    // Pause before the same step is called again. stepTest is left unchanged, so
                    // the loop repeats it.
                    Thread.Sleep(1000);
                    this.stepRetries += 1;
                    // A retried call is not counted as an executed step.
                    this.stepExecCount -= 1;
                }
                else
                {
                    break;
                }
            }
            // The step's own status is kept in State for TestComplete and the trace message, while
            // the caller always receives Fail.
            this.State = State;
            if (State == seTestStatus_t_.Fail)
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1} FAILED", this.testIdx, this.stepIdx));
            }
            else
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1} returned code {2}", this.testIdx, this.stepIdx, (int)State));
            }
            return seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Runs only the next step of the current test and returns the outcome to RunStepwise. It
        /// returns Pass when no step is left, Complete after a finished step, TimedOut for a step
        /// to be repeated, and Fail otherwise.
        /// </summary>
        public virtual seTestStatus_t_ RunTestOneStep()
        {
            seTestStatus_t_ State;
            testStep_t_ stepTest = this.NextStep();
            if (stepTest == null)
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} Completed successfully", this.testIdx));
                return seTestStatus_t_.Pass;
            }
            this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1}", this.testIdx, this.stepIdx));
            State = stepTest();
            this.stepExecCount += 1;
            switch (State)
            {
                case seTestStatus_t_.Complete:
                    this.stepRetries = 0;
                    return State;
                case seTestStatus_t_.TimedOut:
                    // Stepping stepIdx back makes the next NextStep call return this same step.
                    // The caller raises the retry counter itself.
                    this.stepIdx = this.stepIdx - 1;
                    if (this.stepRetriesExceeded())
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                        this.State = seTestStatus_t_.NotImplemented;
                        return seTestStatus_t_.Fail;
                    }
                    else
                    {
                        return State;
                    }
                default:
                    break;
            }
            this.State = State;
            if (State == seTestStatus_t_.Fail)
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1} FAILED", this.testIdx, this.stepIdx));
            }
            else
            {
                this.Trace(seTestDebugLevel_t.Trace, string.Format("Test {0} step {1} returned code {2}", this.testIdx, this.stepIdx, (int)State));
            }
            return seTestStatus_t_.Fail;
        }
        #endregion Run test cass
        /// <summary>
        /// Decides from the form's status label alone. The emulated device counts as connected only
        /// when the label contains both Device connected and EMU. One text without the other is
        /// logged and reported as not connected, so the waiting step retries.
        /// </summary>
        public virtual bool isAddDeviceEmulatorConnected()
        {
            int n, i;
            string s = this.uiForm.statusLabel.Text;
            n = s.IndexOf("Device connected");
            i = s.IndexOf("EMU");
            if (n >= 0 && i >= 0)
            {
                this.Trace(seTestDebugLevel_t.Trace, "Emulated device detected in status label");
                return true;
            }
            if (n >= 0)
            {
                this.Trace(seTestDebugLevel_t.Trace, "\"Device detected\" in status label, but not emulated - retrying");
            }
            if (i >= 0)
            {
                this.Trace(seTestDebugLevel_t.Trace, "\"EMU\" found in status label, but not emulated - retrying");
            }
            return false;
        }
        // Check memory consistency with readback
        unsafe public virtual seTestStatus_t_ checkDeviceEmulatorValues(string tipStr, int valStart, int valCnt, byte* valExpected)
        {
            // Compares valCnt bytes of emulator memory starting at valStart with valExpected and
            // returns Pass or Fail. Memory is read directly, so valStart + valCnt must lie inside
            // the emulator buffer and valExpected must hold valCnt bytes. A count of 0 or less
            // passes without reading anything.
            string readVal = "";
            string expVal = "";
            int fail = -1;
            emuMemory = this.devEmu.GetBuf();
            if (emuMemory == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "Emulator did not return a memory pointer");
                return seTestStatus_t_.Fail;
            }
            {
                // fail keeps the index of the first mismatch while the loop goes on to build hex
                // strings of all bytes. Example: expected FF FF FF and memory FF 12 FF give fail 1
                // and a read string of FF12FF.
                fail = -1;
                int i = 0;
                if (0 < valCnt)
                {
                    do
                    {
                        byte x = this.emuMemory[i + valStart];
                        if (x != valExpected[i])
                        {
                            int r;
                            if (fail >= 0)
                            {
                                r = fail;
                            }
                            else
                            {
                                r = i;
                            }
                            fail = r;
                        }
                        readVal += x.ToString("X02");
                        expVal += valExpected[i].ToString("X02");
                        i += 1;
                    }
                    while (i < valCnt);
                    if (fail >= 0)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("{0} is not default memmory values [0x{1}]", this.ShortName, readVal));
                        return seTestStatus_t_.Fail;
                    }
                }
                this.Trace(seTestDebugLevel_t.Debug, string.Format("{0} Memory buffer is {1}", this.ShortName, tipStr));
                return seTestStatus_t_.Pass;
            }
        }
        /// <summary>
        /// Checks the First byte of every position of the field against expFirst. A single-byte
        /// field is looked up by FieldName alone, a multi-byte field by FieldName plus index. The
        /// first missing position or mismatch fails the check, and LastPosition is left at the last
        /// position looked up.
        /// </summary>
        unsafe public virtual seTestStatus_t_ checkDevicePosFirst(string tipStr, int valCnt, byte* expFirst)
        {
            string cmpVal = this.FieldName;
            int i = 0;
            if (0 < valCnt)
            {
                do
                {
                    if (valCnt > 1)
                    {
                        cmpVal = string.Format("{0}{1}", this.FieldName, i);
                    }
                    this.LastPosition = this.devEmu.GetPos(this.InterfaceName, cmpVal);
                    if (this.LastPosition == null)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory was not found", this.InterfaceName, this.FieldName));
                        return seTestStatus_t_.Fail;
                    }
                    if (this.LastPosition.First != expFirst[i])
                    {
                        object[] args = { this.InterfaceName, this.FieldName, i, expFirst[i], this.LastPosition.First };
                        this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory index {2} First invalid (expected 0x{3:X2}) - found 0x{4:X2}", args));
                        return seTestStatus_t_.Fail;
                    }
                    i += 1;
                }
                while (i < valCnt);
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("{0} Memory positions is {1}", this.ShortName, tipStr));
            return seTestStatus_t_.Pass;
        }
        /// <summary>
        /// Works like checkDevicePosFirst, but checks each position's Changed flag against
        /// expChanged and then its New byte against expNew. A wrong flag fails before the byte is
        /// compared.
        /// </summary>
        unsafe public virtual seTestStatus_t_ checkDevicePosChangedNew(string tipStr, int valCnt, bool expChanged, byte* expNew)
        {
            string cmpVal = this.FieldName;
            int i = 0;
            if (0 < valCnt)
            {
                do
                {
                    if (valCnt > 1)
                    {
                        cmpVal = string.Format("{0}{1}", this.FieldName, i);
                    }
                    this.LastPosition = this.devEmu.GetPos(this.InterfaceName, cmpVal);
                    if (this.LastPosition == null)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory was not found", this.InterfaceName, this.FieldName));
                        return seTestStatus_t_.Fail;
                    }
                    if (this.LastPosition.Changed != expChanged)
                    {
                        string s;
                        if (expChanged)
                        {
                            s = "";
                        }
                        else
                        {
                            s = "not ";
                        }
                        this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory was expected {2}to be changed!", this.InterfaceName, this.FieldName, s));
                        return seTestStatus_t_.Fail;
                    }
                    else
                    {
                        if (this.LastPosition.New != expNew[i])
                        {
                            object[] args = { this.InterfaceName, this.FieldName, i, expNew[i], this.LastPosition.New };
                            this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory index {2} New invalid (expected 0x{3:X2}) - found 0x{4:X2}", args));
                            return seTestStatus_t_.Fail;
                        }
                    }
                    i += 1;
                }
                while (i < valCnt);
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("{0} Memory positions is {1}", this.ShortName, tipStr));
            return seTestStatus_t_.Pass;
        }
        #region UI test method wrappers
        // helper methods used in the tests
        unsafe public virtual seTestStatus_t_ testInternal_Cleanup()
        {
            // Frees every unmanaged buffer the current test allocated. Both frees null their
            // pointers, so running again from resetTest after it ran as a final step frees nothing
            // twice.
            this.clearTestValues();
            if (this.testvalue != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.testvalue);
                this.testvalue = null;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Registers the emulator with the form's device discovery, and fails if a device is
        /// already reported connected. The first call creates the emulator and zeroes
        /// writeSetCounter; later calls first remove the existing emulator from discovery. Clear
        /// runs in both cases before AddDevice. Completion only means discovery received the
        /// device, so testAddWaitDeviceEmulator must follow.
        /// </summary>
        public virtual seTestStatus_t_ testAddDeviceEmulator()
        {
            string addedStr;
            bool newDevice = false;
            if (this.uiForm.statusLabel.Text.IndexOf("Device connected") >= 0)
            {
                this.Trace(seTestDebugLevel_t.Error, "A device can not be connected when we add a new emulator in a test - failed");
                return seTestStatus_t_.Fail;
            }
            if (this.devEmu == null)
            {
                this.Trace(seTestDebugLevel_t.Trace, "A new device emulator is created");
                newDevice = true;
                this.writeSetCounter = 0;
                this.devEmu = new seDeviceMemEmu("TEST");
            }
            else
            {
                this.Trace(seTestDebugLevel_t.Trace, "Removing existing device from the discover, before running the test.");
                this.uiForm._DeviceDiscovery.RemoveDevice(this.devEmu);
            }
            this.devEmu.Clear();
            this.uiForm._DeviceDiscovery.AddDevice(this.devEmu);
            if (newDevice)
            {
                addedStr = "New";
            }
            else
            {
                addedStr = "Existing";
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("{0} device added to Discovery", addedStr));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Formats the emulator memory and zeroes writeSetCounter, so later value checks again
        /// expect the dash label of a never-written device. It fails when there is no emulator or
        /// when the status label reports that no device is connected.
        /// </summary>
        public virtual seTestStatus_t_ testEraseDeviceEmulator()
        {
            if (this.uiForm.statusLabel.Text.IndexOf("No devices connected") > 0)
            {
                this.Trace(seTestDebugLevel_t.Error, "Device not present");
                return seTestStatus_t_.Fail;
            }
            seDeviceMemEmu tmpDev = this.devEmu;
            if (tmpDev == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "Device not present");
                return seTestStatus_t_.Fail;
            }
            tmpDev.Format();
            this.Trace(seTestDebugLevel_t.Debug, "Emulator formatted");
            this.writeSetCounter = 0;
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Polling step that returns TimedOut, so the runner calls it again, until the status label
        /// shows the emulated device. It then records devEmuState ON. On its last allowed attempt
        /// it returns Fail instead.
        /// </summary>
        public virtual seTestStatus_t_ testAddWaitDeviceEmulator()
        {
            if (!this.isAddDeviceEmulatorConnected())
            {
                if (this.stepRetriesExceeded())
                {
                    this.Trace(seTestDebugLevel_t.Error, "Device not detected - failed");
                    return seTestStatus_t_.Fail;
                }
                this.Trace(seTestDebugLevel_t.Warning, "Device is not detected in the status label - retrying");
                return seTestStatus_t_.TimedOut;
            }
            this.devEmuState = seTestDeviceEmuState_t_.ON;
            this.Trace(seTestDebugLevel_t.Debug, "Emulated device detected in status label");

            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Removes the emulator from discovery. With nothing connected, or no emulator yet, it
        /// completes without acting, so it can run as a cleanup step in any state.
        /// </summary>
        public virtual seTestStatus_t_ testRemoveDeviceEmulator()
        {
            if (this.uiForm.statusLabel.Text.IndexOf("No devices connected") >= 0)
            {
                this.Trace(seTestDebugLevel_t.Debug, "Device not present");
                return seTestStatus_t_.Complete;
            }
            seDeviceMemEmu tmpDev = this.devEmu;
            if (tmpDev == null)
            {
                this.Trace(seTestDebugLevel_t.Debug, "Emulator not present");
                return seTestStatus_t_.Complete;
            }
            this.uiForm._DeviceDiscovery.RemoveDevice(tmpDev);
            this.Trace(seTestDebugLevel_t.Debug, "Device removed from Discovery");

            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Polling counterpart of testAddWaitDeviceEmulator. It waits for No devices connected in
        /// the status label, then records devEmuState OFF.
        /// </summary>
        public virtual seTestStatus_t_ testRemoveWaitDeviceEmulator()
        {
            string s = this.uiForm.statusLabel.Text;
            if (s.IndexOf("No devices connected") < 0)
            {
                if (!this.stepRetriesExceeded())
                {
                    this.Trace(seTestDebugLevel_t.Warning, string.Format("Device is not seen as unconnected ({0}) - retrying", s));
                    return seTestStatus_t_.TimedOut;
                }
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device is not seen as unconnected ({0})", s));
                return seTestStatus_t_.Fail;
            }
            this.devEmuState = seTestDeviceEmuState_t_.OFF;
            this.Trace(seTestDebugLevel_t.Debug, "Device unmounted");

            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Performs add, wait for connect, remove and erase as four phases of one step, keeping the
        /// phase in the static initLocalState that every instance shares. After each finished phase
        /// except the last, it lowers stepRetries and returns TimedOut, so the runner calls the
        /// step again without using up the retry budget. The last phase returns Complete, and any
        /// failure resets the phase to 0.
        /// </summary>
        public virtual seTestStatus_t_ testInitEmulatorStepwise()
        {
            this.Trace(seTestDebugLevel_t.Trace, string.Format("Init emulator localState {0}", initLocalState));
            switch (initLocalState)
            {
                case 0:
                    {
                        this.Trace(seTestDebugLevel_t.Debug, "Emulator init");
                        seTestStatus_t_ State = this.testAddDeviceEmulator();
                        if (State == seTestStatus_t_.Complete)
                        {
                            initLocalState += 1;
                            // Offsets the increment the runner makes for this TimedOut, so moving
                            // between phases costs no retry.
                            stepRetries -= 1;
                            return seTestStatus_t_.TimedOut;
                        }
                        else
                        {
                            this.Trace(seTestDebugLevel_t.Error, "Init emulator failed, add emulator failed");
                            initLocalState = 0;
                            return State;
                        }
                    }
                case 1:
                    {
                        seTestStatus_t_ State = this.testAddWaitDeviceEmulator();
                        switch (State)
                        {
                            case seTestStatus_t_.Complete:
                                initLocalState += 1;
                                stepRetries -= 1;
                                return seTestStatus_t_.TimedOut;
                            // While the connection is still awaited, TimedOut is passed on
                            // unchanged, so this wait uses the normal retry budget.
                            case seTestStatus_t_.TimedOut:
                                break;
                            default:
                                this.Trace(seTestDebugLevel_t.Error, "Init emulator failed, wait emulator failed");
                                initLocalState = 0;
                                break;
                        }
                        return State;
                    }
                case 2:
                    {
                        seTestStatus_t_ State = this.testRemoveEmulator();
                        if (State != seTestStatus_t_.Complete)
                        {
                            this.Trace(seTestDebugLevel_t.Error, "Init imulator failed, remove emulator failed");
                            initLocalState = 0;
                            return State;
                        }
                        initLocalState += 1;
                        stepRetries -= 1;
                        return seTestStatus_t_.TimedOut;
                    }
                case 3:
                    {
                        seTestStatus_t_ State = this.testEraseDeviceEmulator();
                        if (State != seTestStatus_t_.Complete)
                        {
                            this.Trace(seTestDebugLevel_t.Error, "Init imulator failed, erase emulator failed");
                            initLocalState = 0;
                            return State;
                        }
                        // Back to phase 0, so the next use of the step starts again by adding the
                        // emulator.
                        initLocalState = 0;
                        this.Trace(seTestDebugLevel_t.Debug, "Emulator init .. successful");
                        return seTestStatus_t_.Complete;
                    }
                default:
                    this.Trace(seTestDebugLevel_t.Error, string.Format("Init imulator failed, unexpexpected localState {0}", initLocalState));
                    initLocalState = 0;
                    return seTestStatus_t_.NotImplemented;
            }
        }
        /// <summary>
        /// Blocking version of the init sequence, run as a single step. It adds the emulator, polls
        /// up to three times with 1 s pauses until the device is seen, unmounts it with
        /// testRemoveEmulator and formats its memory. A device still not seen after the third poll
        /// fails the step.
        /// </summary>
        public virtual seTestStatus_t_ testInitEmulator()
        {
            this.Trace(seTestDebugLevel_t.Debug, "Emulator init");
            seTestStatus_t_ State = this.testAddDeviceEmulator();
            if (State != seTestStatus_t_.Complete)
            {
                return State;
            }
            {
                int i = 0;
                do
                {
                    State = this.testAddWaitDeviceEmulator();
                    if (State != seTestStatus_t_.TimedOut)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                    i += 1;
                }
                while (i < 3);
                if (State == seTestStatus_t_.TimedOut)
                {
                    this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                    return seTestStatus_t_.Fail;
                }
            }
            State = this.testRemoveEmulator();
            if (State != seTestStatus_t_.Complete)
            {
                this.Trace(seTestDebugLevel_t.Error, "Init imulator failed, remove emulator failed");
                return State;
            }
            else
            {
                State = this.testEraseDeviceEmulator();
                if (State == seTestStatus_t_.Fail)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            this.Trace(seTestDebugLevel_t.Debug, "Emulator init .. successful");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Blocking unmount. It removes the emulator, polls up to three times with 1 s pauses for
        /// the disconnected status, then resets the form's controls. Without an emulator the
        /// polling is skipped, but the reset still happens.
        /// </summary>
        public virtual seTestStatus_t_ testRemoveEmulator()
        {
            seTestStatus_t_ r = this.testRemoveDeviceEmulator();
            if (r != seTestStatus_t_.Fail)
            {
                if (this.devEmu != null)
                {
                    int i = 0;
                    do
                    {
                        r = this.testRemoveWaitDeviceEmulator();
                        if (r != seTestStatus_t_.TimedOut)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                        i += 1;
                    }
                    while (i < 3);
                    if (r == seTestStatus_t_.TimedOut)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                        return seTestStatus_t_.Fail;
                    }
                }
                // Runs on both paths above, so the controls are reset even when no emulator
                // existed.
                this.testActResetControls();
                this.Trace(seTestDebugLevel_t.Debug, "Device unmounted");
                return seTestStatus_t_.Complete;
            }
            return seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Performs the same blocking unmount and reset as testRemoveEmulator; only the final trace
        /// text differs.
        /// </summary>
        public virtual seTestStatus_t_ testEmulator()
        {
            seTestStatus_t_ r = this.testRemoveDeviceEmulator();
            if (r != seTestStatus_t_.Fail)
            {
                if (this.devEmu != null)
                {
                    int i = 0;
                    do
                    {
                        r = this.testRemoveWaitDeviceEmulator();
                        if (r != seTestStatus_t_.TimedOut)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                        i += 1;
                    }
                    while (i < 3);
                    if (r == seTestStatus_t_.TimedOut)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Test {0} step {1} timed out unexpectedly - FAILED", this.testIdx, this.stepIdx));
                        return seTestStatus_t_.Fail;
                    }
                }
                this.testActResetControls();
                this.Trace(seTestDebugLevel_t.Debug, "Device unmounted and clean");
                return seTestStatus_t_.Complete;
            }
            return seTestStatus_t_.Fail;
        }
        #region DESfire KeyNum
        /// <summary>
        /// Looks up the field's position, keeps it in LastPosition for the next check, and expects
        /// the single byte at its address to read 0xFF.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheckDesfireKeyNumEmpty()
        {
            byte b = 0xFF;
            this.LastPosition = this.devEmu.GetPos(this.InterfaceName, this.FieldName);
            if (this.LastPosition == null)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("{0} {1} memory was not found", this.InterfaceName, this.FieldName));
                return seTestStatus_t_.Fail;
            }
            return this.checkDeviceEmulatorValues("empty", (int)this.LastPosition.Address, 1, &b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Uses the Default of the position stored by testCheckDesfireKeyNumEmpty, so LastPosition
        /// must already be set by that earlier step. Expects the position marked changed with New
        /// equal to that default.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheckDesfireKeyNumChanged()
        {
            byte b = this.LastPosition.Default;
            return this.checkDevicePosChangedNew("the default as a change", 1, true, &b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Expects the position marked changed with New equal to valTest, the value typed by
        /// testActDesfireKeyNumSetValue.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheckDesfireKeyNumChangedAfterSet()
        {
            byte b = this.valTest;
            return this.checkDevicePosChangedNew("the new value", 1, true, &b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// On an erased device the AID text box must read FFFFFF, and the device label must then
        /// show the dash default.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DesfireAID_Empty()
        {
            if (this.tbox.Text != "FFFFFF")
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("DESfire AID text field is expected to be \"FFFFFF\" on an empty device, found \"{0}\"", this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            return testCheck_DesfireAID_Default();
        }
        public virtual seTestStatus_t_ testCheck_DesfireAID_Default()
        {
            return this.testCheck_LabelDefault();
        }
        /// <summary>
        /// The three AID positions must be unchanged with New 0xFF; a write without edits keeps the
        /// erased bytes.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DesfireAID_NotChanged()
        {
            byte* b = stackalloc byte[3];
            b[0] = b[1] = b[2] = 0xFF;
            return this.checkDevicePosChangedNew("NOT changed", 3, false, b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Memory at the address of position AID0 must hold 12 34 56, the bytes of the 123456 text
        /// written earlier.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DesfireAID_DeviceValNew()
        {
            byte* b = stackalloc byte[3];
            b[0] = 0x12;
            b[1] = 0x34;
            b[2] = 0x56;
            memPos first = this.devEmu.GetPos(this.InterfaceName, this.FieldName + "0");
            return this.checkDeviceEmulatorValues("new", (int)first.Address, 3, b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Expects valCnt bytes of 0xFF from valStart. The expected buffer lives on the stack and
        /// needs no freeing.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DeviceValueDefault()
        {
            byte* b = stackalloc byte[(int)this.valCnt];
            for (int i = 0; i < this.valCnt; i++)
            {
                b[i] = 0xFF;
            }
            return this.checkDeviceEmulatorValues("default", (int)this.valStart, (int)this.valCnt, b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Walks every seTestValue and every candidate it yields through findFirst/findNext, and
        /// sets the control to each one. It writes after each set when testWrite is true, then
        /// checks all values, so a change to one control is also shown not to disturb the others.
        /// The first status other than Complete is returned.
        /// </summary>
        public virtual seTestStatus_t_ testSet_chbox_Toggle_All()
        {
            seTestStatus_t_ r;
            this.Trace(seTestDebugLevel_t.Debug, "Setting each value of each box one by one");
            foreach (seTestValue v in this.testValues)
            {
                for (seVal val = v.findFirst(); val != null; val = v.findNext())
                {
                    r = this.testValue_set_val(v, val);
                    if (r == seTestStatus_t_.Complete && this.testWrite)
                    {
                        r = this.testActDeviceWrite();
                    }
                    if (r == seTestStatus_t_.Complete)
                    {
                        r = this.testValueCheckAll();
                    }
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                }
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Expects the three AID positions to hold New bytes 12 34 56 with the given Changed flag.
        /// testCheck_DesfireAID_NewSet passes true right after typing, and
        /// testCheck_DesfireAID_PosNew passes false after the write.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DesfireAID_New(bool changed)
        {
            byte* b = stackalloc byte[3];
            b[0] = 0x12;
            b[1] = 0x34;
            b[2] = 0x56;
            return this.checkDevicePosChangedNew("new", 3, changed, b) == seTestStatus_t_.Pass ? seTestStatus_t_.Complete : seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Checks one seTestValue. First its control must hold the value the test set; then its
        /// device label must match the state derived from devEmuState and the set and write
        /// counters. It handles checkbox, combo box and numeric values alike.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testValue_check_chbox(seTestValue v)
        {
            bool boxOk;
            string boxName, lbl;
            byte b;
            if (v == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value is missing");
                return seTestStatus_t_.Fail;
            }
            switch (v.valType)
            {
                case seValType_t_.boolean:
                    boxOk = v.chbox.Checked == v.valTest_bool;
                    boxName = v.chbox.Text;
                    break;
                case seValType_t_.combobox:
                    boxOk = v.cobox.SelectedIndex == v.valTest_int;
                    boxName = v.cobox.Name;
                    break;
                default:
                    boxOk = v.NumberInput.Value == v.valTest_int;
                    boxName = v.NumberInput.Name;
                    break;
            }
            if (!boxOk)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Box \"{0}\" does not hold the value set in the test", boxName));
                return seTestStatus_t_.Fail;
            }
            // Expected label: empty when no device is mounted, and a dash when nothing has been
            // written since the emulator was created or formatted. Otherwise it is chosen below
            // from the write state.
            if (this.devEmuState != seTestDeviceEmuState_t_.ON)
            {
                lbl = "";
            }
            else if (this.writeSetCounter == 0)
            {
                lbl = "-";
            }
            else if (v.lastSet <= this.writeSetCounter)
            {
                // Example: set A stamps lastSet 5, a write makes writeSetCounter 5, and set B
                // stamps 6. A is written, so its device byte is read and compared under the mask,
                // and its label must show lblExpect in regular style; B takes the else branch.
                if (this.getEmuData(v.valStart, &b) == seTestStatus_t_.Fail)
                {
                    return seTestStatus_t_.Fail;
                }
                // Only the bits in valMask are compared. Example: mask 0x02, memory 0x03 and
                // expected 0x02 give 0x02 on both sides and pass.
                if ((b & v.valMask) != (v.valTest[0] & v.valMask))
                {
                    this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory of \"{0}\" is 0x{1:X2}, expected 0x{2:X2} (mask 0x{3:X2})", boxName, b, v.valTest[0], v.valMask));
                    return seTestStatus_t_.Fail;
                }
                // Remembers the written checkbox state; the label must show it once the value is
                // changed again without a write.
                v.devLast_bool = v.valTest_bool;
                v.lblStyle = FontStyle.Regular;
                lbl = v.lblExpect;
            }
            else
            {
                // set since the last write: the device still shows the checkbox it was written with
                lbl = v.devLast_bool ? "On" : "Off";
            }
            // The font style is compared only when a non-empty label is expected. The set methods
            // switch lblStyle to bold for values changed after a write.
            if (v.ValueLabel.Text != lbl || (lbl != "" && v.ValueLabel.Font.Style != v.lblStyle))
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Label of \"{0}\" is expected to be \"{1}\" ({2}), found \"{3}\" ({4})", boxName, lbl, v.lblStyle, v.ValueLabel.Text, v.ValueLabel.Font.Style));
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// With the erased byte 0xFF in the device, the numeric input must show 0.
        /// </summary>
        public virtual seTestStatus_t_ testCheckDesfireKeyNumInputDefault()
        {
            if (this.NumberBox.Value != 0)
            {
                this.State = seTestStatus_t_.Fail;
                this.Trace(seTestDebugLevel_t.Error, string.Format("With 0xFF in the device (flash default) we expect {0} in the text field. Found {1}", 0, this.NumberBox.Value));
                return seTestStatus_t_.Fail;
            }
            else
            {
                this.Trace(seTestDebugLevel_t.Debug, "Input field is default");
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The device label must show a dash for the erased byte.
        /// </summary>
        public virtual seTestStatus_t_ testCheckDesfireKeyNumLabelDefault()
        {
            if (this.ValueLabel.Text != "-")
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("With 0xFF in the device (flash default) we expect \"-\" in the DiveLabel. Found \"{0}\"", this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Label is default");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Types 14 into the numeric input; valTest keeps it for the checks that follow.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testActDesfireKeyNumSetValue()
        {
            this.valTest = (byte)(14);
            this.NumberBox.Value = this.valTest;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Updated KeyNum to {0}", this.valTest));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Marks every value set so far as written by copying setValueCounter into writeSetCounter,
        /// then asks the emulator to write. A false result from Write fails the step.
        /// </summary>
        public virtual seTestStatus_t_ testActDeviceWrite()
        {
            this.writeSetCounter = this.setValueCounter;
            if (!this.devEmu.Write())
            {
                this.Trace(seTestDebugLevel_t.Error, "Device Write returned an error");
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Device Write complete (set value cnt {0})", this.setValueCounter));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Polling check: the device label must parse as a number equal to valTest. Until it does,
        /// the step returns TimedOut, and on the last allowed attempt it returns Fail.
        /// </summary>
        public virtual seTestStatus_t_ testCheckDesfireKeyNumLabelNewVal()
        {
            if (!ushort.TryParse(this.ValueLabel.Text, out ushort shown) || shown != this.valTest)
            {
                if (!this.stepRetriesExceeded())
                {
                    this.Trace(seTestDebugLevel_t.Warning, string.Format("Device memory label is expected to be the same as set in the test ({0}) but found \"{1}\". ", this.valTest, this.ValueLabel.Text));
                    return seTestStatus_t_.TimedOut;
                }
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory label is expected to be the same as set in the test ({0}) but found \"{1}\". ", this.valTest, this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Device memory label updated");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The numeric input must still hold valTest after a write and after a remount.
        /// </summary>
        public virtual seTestStatus_t_ testCheckDesfireKeyNumEditNewVal()
        {
            if (this.NumberBox.Value != this.valTest)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device input field is expected to be the same as set in the test (0x{0:X2}) but found 0x{1:X2}. ", this.valTest, (long)this.NumberBox.Value));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Device Input field is unchanged");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Resets the form's controls through ResetControls, as the Clear button does.
        /// </summary>
        public virtual seTestStatus_t_ testActResetControls()
        {
            this.uiForm.ResetControls();
            this.Trace(seTestDebugLevel_t.Debug, "Reset controls (Clear button)");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// After the reset with no device, the label must be empty and the numeric input 0.
        /// </summary>
        public virtual seTestStatus_t_ testCheckDesfireKeyNumEditReset()
        {
            if (this.ValueLabel.Text != "")
            {
                this.State = seTestStatus_t_.Fail;
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory label is expected to be empty, found to be \"{0}\"", this.ValueLabel.Text));
                return this.State;
            }
            if (this.NumberBox.Value != 0)
            {
                this.State = seTestStatus_t_.Fail;
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device input filed is expected to be zero, found to be \"{0}\"", this.NumberBox.Value));
                return this.State;

            }
            this.Trace(seTestDebugLevel_t.Debug, "Input fields are fine");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Sets the numeric input, writes, and expects the device label to read the same number. A
        /// dash, an empty label or text that Convert.ToInt64 cannot parse all fail.
        /// </summary>
        unsafe public virtual seTestStatus_t_ verifyNumValue(int val)
        {
            seTestStatus_t_ r;
            this.NumberBox.Value = val;
            r = this.testActDeviceWrite();
            if (r != seTestStatus_t_.Complete)
            {
                return r;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Numeric {0} and label {1} values (num: {2}, lbl: {3}, val: {4})", this.NumberBox.Name, this.ValueLabel.Name, this.NumberBox.Value, this.ValueLabel.Text, val));
            if (this.ValueLabel.Text != "-" && this.ValueLabel.Text != "")
            {
                try
                {
                    int i = (int)Convert.ToInt64(this.ValueLabel.Text);
                    if (i != val)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Numeric {0} and label {1} are not the same values (num: {2}, lbl: {3}, val: {4})", this.NumberBox.Name, this.ValueLabel.Name, this.NumberBox.Value, this.ValueLabel.Text, val));
                        return seTestStatus_t_.Fail;
                    }
                    return seTestStatus_t_.Complete;
                }
                catch (Exception)
                {
                    this.Trace(seTestDebugLevel_t.Error, string.Format("Numeric {0} and label {1} are not the same values (num: {2}, lbl: {3}, val: {4})", this.NumberBox.Name, this.ValueLabel.Name, this.NumberBox.Value, this.ValueLabel.Text, val));
                    return seTestStatus_t_.Fail;
                }
            }
            this.Trace(seTestDebugLevel_t.Error, string.Format("Numeric {0} and label {1} are not the same values (num: {2}, lbl: {3}, val: {4})", this.NumberBox.Name, this.ValueLabel.Name, this.NumberBox.Value, this.ValueLabel.Text, val));
            return seTestStatus_t_.Fail;

        }
        /// <summary>
        /// Writes 17 values from 0xFFFE down by halving: 65534, 32767, 16383 … 3, 1, 0. Each is
        /// first clamped into testmin_int..testmax_int, and the first failure is returned.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_NumericValuesAllOnes()
        {
            if (null != this.NumberBox && null != this.ValueLabel)
            {
                int val = 0xFFFE;
                int n = 16;
                seTestStatus_t_ r;
                do
                {
                    int v = val;
                    int mx = this.testmax_int;
                    int v1;
                    if (v <= mx)
                    {                                             // clamp max
                        v1 = v;
                    }
                    else
                    {
                        v1 = mx;
                    }
                    val = v1;
                    int mn = this.testmin_int;
                    int v2;
                    if (val >= mn)
                    {                                             // clamp min
                        v2 = val;
                    }
                    else
                    {
                        v2 = mn;
                    }
                    val = v2;
                    r = this.verifyNumValue(val);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    n = n - 1;
                    val >>= 1;
                }
                while (n >= 0);
                return seTestStatus_t_.Complete;
            }
            this.Trace(seTestDebugLevel_t.Error, "Missing test scope variables");
            return seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Writes 8 values by doubling from 255: 255, 510, 1020 … 32640. Each is clamped into the
        /// test range, so values on both sides of the 8-bit boundary are written and read back.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_NumericValues8bitflow()
        {
            if (null != this.NumberBox && null != this.ValueLabel)
            {
                int val = 0xff;
                int n = 0;
                seTestStatus_t_ r;
                do
                {
                    int v = val;
                    int mx = this.testmax_int;
                    int v1;
                    if (v <= mx)
                    {                                             // clamp max
                        v1 = v;
                    }
                    else
                    {
                        v1 = mx;
                    }
                    val = v1;
                    int mn = this.testmin_int;
                    int v2;
                    if (val >= mn)
                    {                                             // clamp min
                        v2 = val;
                    }
                    else
                    {
                        v2 = mn;
                    }
                    val = v2;
                    r = this.verifyNumValue(val);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    n += 1;
                    val *= 2;
                }
                while (n < 8);
                return seTestStatus_t_.Complete;
            }
            this.Trace(seTestDebugLevel_t.Error, "Missing test scope variables");
            return seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Writes testmin_int, then testmax_int (0 and 65534 in setupTest6). n only takes the
        /// values 0 and 1, which the two cases cover.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_NumericValuesMinMax()
        {
            if (null != this.NumberBox && null != this.ValueLabel)
            {
                int n = 0;
                seTestStatus_t_ r;
                do
                {
                    int val = 0;
                    switch (n)
                    {
                        case 0:
                            // minimum value
                            val = this.testmin_int;
                            break;
                        case 1:
                            // maximum value
                            val = this.testmax_int;
                            break;
                        default:
                            this.Trace(seTestDebugLevel_t.Error, "Unexpected scope");
                            return seTestStatus_t_.Fail;
                    }
                    r = this.verifyNumValue(val);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    n += 1;
                }
                while (n < 2);
                return seTestStatus_t_.Complete;
            }
            this.Trace(seTestDebugLevel_t.Error, "Missing test scope variables");
            return seTestStatus_t_.Fail;
        }
        #endregion DESfire KeyNum
        #region DESfire AID
        /// <summary>
        /// Types the AID text 123456 and keeps it in valTestStr for the later checks.
        /// </summary>
        public virtual seTestStatus_t_ testSet_DesfireAID_InputValue()
        {
            this.valTestStr = "123456";
            this.tbox.Text = this.valTestStr;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting AID to \"{0}\"", this.valTestStr));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The text box must hold exactly the typed AID.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DesfireAID_InputValue()
        {
            if (this.tbox.Text != this.valTestStr)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("DESfire AID text filed is not \"{0}\" but \"{1}\"", this.valTestStr, this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("DESfire AID input field is set to \"{0}\"", this.valTestStr));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Before any write, the typed AID must already mark its three positions as changed.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DesfireAID_NewSet()
        {
            return testCheck_DesfireAID_New(true);
        }
        /// <summary>
        /// Polling check of the device label against the typed AID. It returns TimedOut until the
        /// label matches, and Fail on the last allowed attempt.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DesfireAID_LabelNew()
        {
            if (this.ValueLabel.Text != this.valTestStr)
            {
                if (!this.stepRetriesExceeded())
                {
                    this.Trace(seTestDebugLevel_t.Warning, string.Format("Device Memory label is expected to be \"{0}\", but found \"{1}\" - retrying", this.valTestStr, this.ValueLabel.Text));
                    return seTestStatus_t_.TimedOut;
                }
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device Memory label is expected to be \"{0}\", but found \"{1}\"", this.valTestStr, this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("DESfire AID Device memory label is \"{0}\"", this.valTestStr));
            return seTestStatus_t_.Complete;
        }
        public virtual seTestStatus_t_ testCheck_DesfireAID_EditNew()
        {
            if (this.tbox.Text != this.valTestStr)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("DESfire AID text filed is not \"{0}\", but found \"{1}\"", this.valTestStr, this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("DESfire AID Device input field is \"{0}\"", this.valTestStr));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// After the write, the positions keep the new bytes but are no longer marked changed.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DesfireAID_PosNew()
        {
            return testCheck_DesfireAID_New(false);
        }
        #endregion DESfire AID
        #region DESfire Key
        /// <summary>
        /// The device label must be empty, as it is with no device mounted or after a reset.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_LabelEmpty()
        {
            if (this.ValueLabel.Text != "")
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory label is expected to be empty, found to be \"{0}\"", this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Label field is fine");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The text box must hold empty_str, the placeholder shown without a device (32 dashes for
        /// the 16-byte keys).
        /// </summary>
        public virtual seTestStatus_t_ testCheck_TboxEmptyString()
        {
            if (this.tbox.Text != this.empty_str)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory edit box is expected to be empty (aka \"{0}\"), found to be \"{1}\"", this.empty_str, this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Edit field is empty");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The device label must show a dash, the display for an erased or unwritten field.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_LabelDefault()
        {
            if (this.ValueLabel.Text != "-")
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory label is expected to be \"-\", found to be \"{0}\"", this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Label field is fine"));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The text box must hold default_str (32 asterisks for the 16-byte keys).
        /// </summary>
        public virtual seTestStatus_t_ testCheck_TboxDefaultString()
        {
            if (this.tbox.Text != this.default_str)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device edit box is expected to be default (\"{0}\"), found to be \"{1}\"", this.default_str, this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Edit field is default");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Checks that the field is erased: valCnt bytes of 0xFF in memory, every position's First
        /// byte 0xFF, and every position unchanged with New 0xFF. The expected buffer is freed on
        /// every path after the checks, and a zero valCnt is reported as NotImplemented.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DeviceEmpty()
        {
            seTestStatus_t_ r;
            if (this.valCnt <= 0)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Iternal: valCnt must be set \"{0}\"", this.valCnt));
                return seTestStatus_t_.NotImplemented;
            }
            byte* b = (byte*)Marshal.AllocHGlobal((int)this.valCnt);
            for (int i = 0; i < this.valCnt; i++)
            {
                b[i] = 0xFF;
            }
            r = this.checkDeviceEmulatorValues("empty", (int)this.valStart, (int)this.valCnt, b);
            if (r == seTestStatus_t_.Pass)
            {
                r = this.checkDevicePosFirst("empty", (int)this.valCnt, b);
                if (r == seTestStatus_t_.Pass)
                {
                    r = this.checkDevicePosChangedNew("NOT changed", (int)this.valCnt, false, b);
                }
            }
            Marshal.FreeHGlobal((IntPtr)b);
            return (r != seTestStatus_t_.Pass) ? r : seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Types testval_str into the text box. No write happens here; the checks that follow
        /// expect the changed-but-unwritten state.
        /// </summary>
        public virtual seTestStatus_t_ testSet_TboxTestString()
        {
            this.tbox.Text = this.testval_str;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Edit field set to \"{0}\"", this.testval_str));
            return seTestStatus_t_.Complete;
        }
        public virtual seTestStatus_t_ testCheck_TboxTestString()
        {
            if (this.tbox.Text != this.testval_str)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device edit box is expected to be test value (\"{0}\"), found to be \"{1}\"", this.testval_str, this.tbox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Edit field is default");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Every position must be marked changed with New equal to testvalue, the state between
        /// typing and writing.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_PosTestValue()
        {
            seTestStatus_t_ r;
            if (this.valCnt <= 0)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Iternal: valCnt must be set \"{0}\"", this.valCnt));
                return seTestStatus_t_.NotImplemented;
            }
            r = this.checkDevicePosChangedNew("New value", (int)this.valCnt, true, this.testvalue);
            return (r != seTestStatus_t_.Pass) ? r : seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Memory from valStart must hold testvalue, and every position must show New equal to
        /// testvalue with the given Changed flag.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DevicePosTestValueCommon(bool changed)
        {
            seTestStatus_t_ r;
            if (this.valCnt <= 0)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Iternal: valCnt must be set \"{0}\"", this.valCnt));
                return seTestStatus_t_.NotImplemented;
            }
            r = this.checkDeviceEmulatorValues("set", (int)this.valStart, (int)this.valCnt, this.testvalue);
            if (r == seTestStatus_t_.Pass)
            {
                r = this.checkDevicePosChangedNew("set", (int)this.valCnt, changed, this.testvalue);
                if (r == seTestStatus_t_.Pass)
                {
                    return seTestStatus_t_.Complete;
                }
            }
            return r;
        }
        /// <summary>
        /// Used after a write in setups 4 and 11, where the positions must still report changed.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DevicePosTestValue()
        {
            return testCheck_DevicePosTestValueCommon(true);
        }
        /// <summary>
        /// Used after a write in setup 8, where the positions must have lost their changed mark.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DevicePosTestValueUnchanged()
        {
            return testCheck_DevicePosTestValueCommon(false);
        }
        /// <summary>
        /// Compares memory with testvalue only, without looking at positions.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testCheck_DeviceTestValue()
        {
            seTestStatus_t_ r;
            if (this.valCnt <= 0)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Iternal: valCnt must be set \"{0}\"", this.valCnt));
                return seTestStatus_t_.NotImplemented;
            }
            r = this.checkDeviceEmulatorValues("set", (int)this.valStart, (int)this.valCnt, this.testvalue);
            return (r != seTestStatus_t_.Pass) ? r : seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The device label must show label_str, which the set steps keep in step with the value
        /// chosen last.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_LabelTestString()
        {
            if (this.ValueLabel.Text != this.label_str)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device memory label is expected to be set to \"{0}\", found to be \"{1}\"", this.label_str, this.ValueLabel.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, "Label field is set");
            return seTestStatus_t_.Complete;
        }
        #endregion DESfire Key
        #region DESfire FileComm
        /// <summary>
        /// Switches the expectations to the Enciphered option with device byte 0x03.
        /// testSet_coboxTestString changes the combo box itself.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testSet_cobox_setEnciphered()
        {
            this.testval_str = "Enciphered";
            this.label_str = "Enciphered";
            this.testvalue[0] = 0x03;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting test string to \"Enciphered\""));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Switches the expectations to Plain text with device byte 0x00.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testSet_cobox_setPlainText()
        {
            this.testval_str = "Plain text";
            this.label_str = "Plain text";
            this.testvalue[0] = 0x00;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting test string to \"Plain text\""));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Selects the option by assigning its text to the combo box.
        /// </summary>
        public virtual seTestStatus_t_ testSet_coboxTestString()
        {
            this.cobox.Text = this.testval_str;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting edit box to \"{0}\"", this.testval_str));
            return seTestStatus_t_.Complete;
        }
        public virtual seTestStatus_t_ testCheck_coboxTestString()
        {
            if (this.cobox.Text != this.testval_str)
            {
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device edit box is expected to be test value (\"{0}\"), found to be \"{1}\"", this.testval_str, this.cobox.Text));
                return seTestStatus_t_.Fail;
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Edit box is \"{0}\"", this.testval_str));
            return seTestStatus_t_.Complete;
        }
        #endregion DESfire FileComm
        #region SDR Settings
        /// <summary>
        /// Checks the single test checkbox and sets the expectations: label On and device byte
        /// boolval_int (0xFF in setups 8 and 9). testvalue must have been allocated by the setup.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testSet_chbox_True()
        {
            if (this.chbox == null || null == this.ValueLabel)
            {
                this.Trace(seTestDebugLevel_t.Error, "Missing variables");
                return seTestStatus_t_.Fail;
            }
            this.testval_bool = true;
            this.chbox.Checked = true;
            this.label_str = "On";
            this.testvalue[0] = (byte)this.boolval_int;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting checkbox On"));
            return seTestStatus_t_.Complete;
        }
        unsafe public virtual seTestStatus_t_ getEmuData(int offset, byte* @out)
        {
            if (this.devEmu == null)
            {
                this.Trace(seTestDebugLevel_t.Warning, "No emulator - skipping");
                return seTestStatus_t_.Complete;
            }
            if (@out == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "Missing argument");
                return seTestStatus_t_.Fail;
            }
            byte* EnuMemory;
            EnuMemory = this.devEmu.GetBuf();
            if (EnuMemory == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "Emulator did not return a memory pointer");
                return seTestStatus_t_.Fail;
            }
            @out[0] = EnuMemory[offset];
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Memory buffer is {0}", EnuMemory[offset]));
            return seTestStatus_t_.Pass;
        }
        /// <summary>
        /// Sets one checkbox value and verifies it at once through testValue_check_chbox. Setting
        /// the state it already has returns Complete without counting a change. Otherwise the label
        /// becomes expected bold if the device is mounted, was written at least once and the label
        /// was regular. The value is stamped with the next set counter, and its expected byte gets
        /// the bit valBool_int set or cleared under valMask.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testValue_set_chbox(seTestValue v, bool @in)
        {
            if (v == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value is missing");
                return seTestStatus_t_.Fail;
            }
            CheckBox chbox = v.chbox;
            if (chbox == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value checkbox is NULL");
                return seTestStatus_t_.Fail;
            }
            if (chbox.Checked == @in)
            {
                return seTestStatus_t_.Complete;
            }
            if (this.devEmuState == seTestDeviceEmuState_t_.ON && this.writeSetCounter > 0 && v.lblStyle == FontStyle.Regular)
            {
                v.lblStyle = FontStyle.Bold;
            }
            v.valTest_bool = @in;
            v.chbox.Checked = @in;
            if (v.valTest_bool)
            {
                v.lblExpect = "On";
            }
            else
            {
                v.lblExpect = "Off";
            }
            uint xx = this.setValueCounter + 1;
            this.setValueCounter = xx;
            v.lastSet = xx;
            string o;
            if (@in)
            {
                o = "TRUE";
            }
            else
            {
                o = "FALSE";
            }
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting checkbox \"{0}\" to \"{1}\" (set counter: {2})", v.chbox.Text, o, this.setValueCounter));
            // Example with valMask and valBool_int 0x04 and expected byte 0x05: clearing gives
            // 0x01, and checking the box sets it back to 0x05.
            v.valTest[0] = (byte)(~v.valMask & v.valTest[0]);
            if (@in)
            {
                v.valTest[0] = (byte)(v.valBool_int | v.valTest[0]);
            }
            return testValue_check_chbox(v);
        }
        /// <summary>
        /// Resets a value to the first entry of its valList; a value without entries fails.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testValue_set_val_first(seTestValue v)
        {
            if (v == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value is missing");
                return seTestStatus_t_.Fail;
            }
            if (v.valList != null && v.valList.Count > 0)
            {
                return testValue_set_val(v, (seVal)v.valList[0]);
            }
            this.Trace(seTestDebugLevel_t.Error, "values are missing");
            return seTestStatus_t_.Fail;
        }
        /// <summary>
        /// Applies one candidate value to the control of a seTestValue according to its type, and
        /// updates the expected control value, the label text lblExpect and the expected byte,
        /// whose bits under valMask are replaced. A control already holding the value returns
        /// Complete without a counter stamp, so its written state stays as it was. Unlike
        /// testValue_set_chbox, it does not check the result.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testValue_set_val(seTestValue v, seVal val)
        {
            string o, fnam, inam;
            bool bb;
            int ii;

            if (v == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value is missing");
                return seTestStatus_t_.Fail;
            }
            switch (v.valType)
            {
                case seValType_t_.boolean:
                    bb = val.valBool;
                    if (v.chbox.Checked == bb)
                    {
                        return seTestStatus_t_.Complete;
                    }
                    v.valTest_bool = bb;
                    v.chbox.Checked = val.valBool;
                    if (v.valTest_bool)
                    {
                        v.lblExpect = "On";
                    }
                    else
                    {
                        v.lblExpect = "Off";
                    }
                    v.valTest[0] = (byte)(~v.valMask & v.valTest[0]);
                    if (val.valBool)
                    {
                        v.valTest[0] = (byte)(v.valBool_int | v.valTest[0]);
                    }
                    inam = "checkbox";
                    if (val.valBool)
                    {
                        o = "TRUE";
                    }
                    else
                    {
                        o = "FALSE";
                    }
                    fnam = v.chbox.Text;
                    break;
                case seValType_t_.combobox:
                    if (v.cobox.SelectedIndex == val.valInt)
                    {
                        return seTestStatus_t_.Complete;
                    }
                    // The item is located by its text, boxString; a text missing from the combo
                    // box items fails the step.
                    ii = v.cobox.Items.IndexOf(val.boxString);
                    if (ii < 0)
                    {
                        this.Trace(seTestDebugLevel_t.Error, string.Format("Can not find '{0}' in the items list of {1}", val.boxString, v.cobox.Name));
                        return seTestStatus_t_.Fail;
                    }
                    v.valTest_int = val.valInt;
                    v.cobox.SelectedIndex = ii;
                    v.lblExpect = val.boxString;
                    // Example for valWeiglandDelay with mask 0xFF: choosing devValue 0x14 turns an
                    // expected byte of 0x0A into (0x0A & 0x00) | 0x14 = 0x14.
                    v.valTest[0] = (byte)(~v.valMask & v.valTest[0]);
                    v.valTest[0] = (byte)(val.devValue | v.valTest[0]);
                    inam = "combobox";
                    fnam = v.cobox.Name;
                    o = string.Format("{0} ({1})", val.boxString, val.valInt);
                    break;
                case seValType_t_.numbox:
                    {
                        if (v.NumberInput.Value == val.valInt)
                        {
                            return seTestStatus_t_.Complete;
                        }
                        v.valTest_int = val.valInt;
                        v.NumberInput.Value = val.valInt;
                        v.lblExpect = string.Format("{0}", val.valInt);
                        v.valTest[0] = (byte)(~v.valMask & v.valTest[0]);
                        v.valTest[0] = (byte)(val.devValue | v.valTest[0]);
                        inam = "numbox";
                        fnam = v.NumberInput.Name;
                        o = v.lblExpect;
                        break;
                    }
                default:
                    this.Trace(seTestDebugLevel_t.Error, string.Format("Not implemented - Code: {0}", 3499));
                    return seTestStatus_t_.Fail;
            }
            // A value changed after at least one write while the device is mounted must show a
            // bold label until a later write, after which testValue_check_chbox expects regular
            // style again.
            if (this.devEmuState == seTestDeviceEmuState_t_.ON && this.writeSetCounter > 0 && v.lblStyle == FontStyle.Regular)
            {
                v.lblStyle = FontStyle.Bold;
            }
            uint xx = this.setValueCounter + 1;
            this.setValueCounter = xx;
            v.lastSet = xx;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting {3} \"{0}\" to \"{1}\" (set counter: {2})", fnam, o, this.setValueCounter, inam));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Runs testValue_check_chbox on every value in list order and returns the first status
        /// other than Complete. An empty list completes.
        /// </summary>
        public virtual seTestStatus_t_ testValueCheckAll()
        {
            this.Trace(seTestDebugLevel_t.Debug, "Checking all values");
            int i = 0;
            if (0 < this.testValues.Count)
            {
                do
                {
                    seTestValue v = (seTestValue)this.testValues[i];
                    seTestStatus_t_ r = this.testValue_check_chbox(v);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    i += 1;
                }
                while (i < this.testValues.Count);
            }
            this.Trace(seTestDebugLevel_t.Debug, "Checking all values .. sucessfull");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Measures the pixel width a label's text needs. Font, flat style and text are copied into
        /// a hidden label with AutoSize switched on, and the width after auto-sizing is returned.
        /// </summary>
        public virtual int testHelp(Label lbl)
        {
            Label h = new Label();
            {
                h.Visible = false;
                h.AutoSize = false;
                if (lbl.Font != null)
                {
                    h.Font = lbl.Font;
                }
                h.FlatStyle = lbl.FlatStyle;
                h.Text = lbl.Text;
                h.Size = new Size(h.PreferredWidth, h.PreferredHeight);
                int x;
                x = h.Size.Width;
                h.AutoSize = true;
                int w;
                w = (h.Size.Width);
                if (w > x)
                {
                    return w;
                }
                int r;
                r = (h.Size.Width);
                return r;
            }
        }
        /// <summary>
        /// Selects a combo box entry by index and stamps the set counter. The expected label is
        /// taken from the entry's text, and the index, limited to valMask, goes into the expected
        /// byte. Unlike testValue_set_val, it works with the index alone and does not skip an
        /// unchanged selection.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testValue_set_cobox(seTestValue v, int @in)
        {
            if (v == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value is missing");
                return seTestStatus_t_.Fail;
            }
            ComboBox cobox = v.cobox;
            if (cobox == null)
            {
                this.Trace(seTestDebugLevel_t.Error, "value combobox is NULL");
                return seTestStatus_t_.Fail;
            }
            v.valTest_int = @in;
            cobox.SelectedIndex = @in;
            uint xx = this.setValueCounter + 1;
            this.setValueCounter = xx;
            v.lastSet = xx;
            v.lblExpect = v.cobox.GetItemText(v.cobox.Items[@in]);
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting combox \"{0}\" to \"{1}\" (set counter: {2})", v.fieldName, @in, this.setValueCounter));
            v.valTest[0] = (byte)(~v.valMask & v.valTest[0]);
            // Example: mask 0xFF and index 3 replace the old expected byte with 0x03.
            v.valTest[0] = (byte)(v.valMask & @in | v.valTest[0]);
            if (this.devEmuState == seTestDeviceEmuState_t_.ON && this.writeSetCounter > 0 && v.lblStyle == FontStyle.Regular)
            {
                v.lblStyle = FontStyle.Bold;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Selects index 9 in every combo value, then checks only the last value. With an empty
        /// list the check receives null and fails.
        /// </summary>
        public virtual seTestStatus_t_ testSet_cobox_Toggle_All()
        {
            seTestValue v = null;
            this.Trace(seTestDebugLevel_t.Debug, "Setting values set to true one by one");
            {
                int i = 0;
                if (0 < this.testValues.Count)
                {
                    seTestStatus_t_ r;
                    do
                    {
                        v = (seTestValue)this.testValues[i];
                        r = this.testValue_set_cobox(v, 9);
                        if (r != seTestStatus_t_.Complete)
                        {
                            return r;
                        }
                        i += 1;
                    }
                    while (i < this.testValues.Count);
                }
            }
            return this.testValue_check_chbox(v);
        }
        /// <summary>
        /// Same as testSet_cobox_Toggle_All, with a write between the selections and the final
        /// check.
        /// </summary>
        public virtual seTestStatus_t_ testSet_cobox_Toggle_AllWrite()
        {
            seTestStatus_t_ r;
            seTestValue v = null;
            this.Trace(seTestDebugLevel_t.Debug, "Setting values set to true one by one");
            {
                int i = 0;
                if (0 < this.testValues.Count)
                {
                    do
                    {
                        v = (seTestValue)this.testValues[i];
                        r = this.testValue_set_cobox(v, 9);
                        if (r != seTestStatus_t_.Complete)
                        {
                            return r;
                        }
                        i += 1;
                    }
                    while (i < this.testValues.Count);
                }
            }
            r = this.testActDeviceWrite();
            if (r != seTestStatus_t_.Complete)
            {
                return r;
            }
            return this.testValue_check_chbox(v);
        }
        /// <summary>
        /// Puts every value back on the first entry of its list, one after another; the first
        /// failure stops the loop.
        /// </summary>
        public virtual seTestStatus_t_ testSet_Value_Reset_All()
        {
            this.Trace(seTestDebugLevel_t.Debug, "Resetting all values");
            {
                int i = 0;
                if (0 < this.testValues.Count)
                {
                    do
                    {
                        seTestValue v = (seTestValue)this.testValues[i];
                        seTestStatus_t_ r = this.testValue_set_val_first(v);
                        if (r != seTestStatus_t_.Complete)
                        {
                            return r;
                        }
                        i += 1;
                    }
                    while (i < this.testValues.Count);
                }
            }
            this.Trace(seTestDebugLevel_t.Trace, "Resetting all values .. completed");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Turns on writing after each change in testSet_chbox_Toggle_All.
        /// </summary>
        public virtual seTestStatus_t_ testVar_Write_True()
        {
            this.testWrite = true;
            this.Trace(seTestDebugLevel_t.Trace, "Setting testWrite to True");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Turns that writing off again.
        /// </summary>
        public virtual seTestStatus_t_ testVar_Write_False()
        {
            this.testWrite = false;
            this.Trace(seTestDebugLevel_t.Trace, "Setting testWrite to False");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Full write sweep over checkbox values in four phases. First every box is cleared and
        /// checked, then written and checked. Then each box in turn is set, checked, written,
        /// checked, cleared, checked, written and checked. Last, the boxes are set one after
        /// another, with a write and a full check after each. The first failure ends the step.
        /// </summary>
        public virtual seTestStatus_t_ testSet_chbox_Toggle_AllWrite()
        {
            seTestStatus_t_ r;
            int j, k;
            this.Trace(seTestDebugLevel_t.Debug, "Setting and writing values set to true one by one");
            {
                this.Trace(seTestDebugLevel_t.Trace, "#1 Initialize values to false");
                {
                    int i1 = 0;
                    if (0 < this.testValues.Count)
                    {
                        do
                        {
                            seTestValue v = (seTestValue)this.testValues[i1];
                            r = this.testValue_set_chbox(v, false);
                            if (r != seTestStatus_t_.Complete)
                            {
                                return r;
                            }
                            i1 += 1;
                        }
                        while (i1 < this.testValues.Count);
                    }
                }
                r = this.testValueCheckAll();
                if (r != seTestStatus_t_.Complete)
                {
                    return r;
                }
            }
            // After this write, every value's label must show its written state in regular style.
            this.Trace(seTestDebugLevel_t.Trace, "#2 Write and verify");
            r = this.testActDeviceWrite();
            if (r != seTestStatus_t_.Complete)
            {
                return r;
            }
            {
                int i2 = 0;
                if (0 < this.testValues.Count)
                {
                    do
                    {
                        seTestValue v = (seTestValue)this.testValues[i2];
                        r = this.testValue_check_chbox(v);
                        if (r != seTestStatus_t_.Complete)
                        {
                            return r;
                        }
                        i2 += 1;
                    }
                    while (i2 < this.testValues.Count);
                }
            }
            // Between a set and its write, the changed box must show its previous On or Off with a
            // bold label while the others keep theirs. After the write all labels must match the
            // device again.
            this.Trace(seTestDebugLevel_t.Trace, "#3 Set to true and back - write and verify each time");
            k = 0;
            if (k < this.testValues.Count)
            {
                do
                {
                    seTestValue v = (seTestValue)this.testValues[k];
                    r = this.testValue_set_chbox(v, true);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValueCheckAll();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testActDeviceWrite();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValueCheckAll();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValue_set_chbox(v, false);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValueCheckAll();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testActDeviceWrite();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValueCheckAll();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    k += 1;
                }
                while (k < this.testValues.Count);
            }
            // Ends with every box checked and written.
            this.Trace(seTestDebugLevel_t.Trace, "#4 Set to true - one after one - write and verify each time");
            j = 0;
            if (j < this.testValues.Count)
            {
                do
                {
                    seTestValue v = (seTestValue)this.testValues[j];
                    r = this.testValue_set_chbox(v, true);
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testActDeviceWrite();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    r = this.testValueCheckAll();
                    if (r != seTestStatus_t_.Complete)
                    {
                        return r;
                    }
                    j += 1;
                }
                while (j < this.testValues.Count);
            }
            this.Trace(seTestDebugLevel_t.Trace, "Setting and writing values set to true one by one .. completed");
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Clears the single test checkbox and sets the expectations: label Off and device byte
        /// 0x00.
        /// </summary>
        unsafe public virtual seTestStatus_t_ testSet_chbox_False()
        {
            if (this.chbox == null || null == this.ValueLabel)
            {
                this.Trace(seTestDebugLevel_t.Error, "Missing variables");
                return seTestStatus_t_.Fail;
            }
            this.testval_bool = false;
            this.chbox.Checked = false;
            this.label_str = "Off";
            this.testvalue[0] = 0x00;
            this.Trace(seTestDebugLevel_t.Debug, string.Format("Setting checkbox Off"));
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// The checkbox must match testval_bool; both the mismatch and the match are logged as TRUE
        /// or FALSE.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_chboxTestChecked()
        {
            bool b = this.testval_bool;
            if (this.chbox.Checked != b)
            {
                string valExp, valFnd;
                if (this.chbox.Checked)
                {
                    valFnd = "TRUE";
                }
                else
                {
                    valFnd = "FALSE";
                }
                if (this.testval_bool)
                {
                    valExp = "TRUE";
                }
                else
                {
                    valExp = "FALSE";
                }
                this.Trace(seTestDebugLevel_t.Error, string.Format("Device edit box is expected to be test value (\"{0}\"), found to be \"{1}\"", valExp, valFnd));
                return seTestStatus_t_.Fail;
            }
            else
            {
                string valA;
                if (b)
                {
                    valA = "TRUE";
                }
                else
                {
                    valA = "FALSE";
                }
                this.Trace(seTestDebugLevel_t.Debug, string.Format("Edit box is \"{0}\"", valA));
            }
            return seTestStatus_t_.Complete;
        }
        #endregion SDR Settings
        #region SW DIP Switch
        /// <summary>
        /// Checks one control group: the device label text, the checkbox state and the label's font
        /// style, where bold marks a change not yet written. The other testCheck helpers below that
        /// take a text, a value and a style follow the same pattern for their own controls.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_SoftDip(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblSoftDipDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblSoftDipDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbSoftDip.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbSoftDip value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblSoftDipDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblSoftDipDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Numeric variant: compares the numeric input's Value with v.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_FormatId(string s, int v, FontStyle style)
        {
            if (this.uiForm.lblFormatIdDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFormatIdDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.numFormatId.Value != v)
            {
                this.Trace(seTestDebugLevel_t.Error, "numFormatId value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblFormatIdDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFormatIdDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        public virtual seTestStatus_t_ testCheck_EnableEnter(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblEnableEnterDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblEnableEnterDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbEnableEnter.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbEnableEnter value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblEnableEnterDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblEnableEnterDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        public virtual seTestStatus_t_ testCheck_FormatSpecific(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblFormatSpecificDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFormatSpecificDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbFormatSpecific.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbFormatSpecific value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblFormatSpecificDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFormatSpecificDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Right after mounting an erased device, all four groups show a dash in regular style; the
        /// soft DIP box is checked and the others are cleared or 0.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DIPEmpty()
        {
            if (this.testCheck_SoftDip("-", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatId("-", 0, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("-", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("-", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Round A before anything was written: the changed controls keep a dash label in regular
        /// style. Each change is checked right after it is made.
        /// </summary>
        public virtual seTestStatus_t_ testSet_DIPValueA()
        {
            this.uiForm.cbSoftDip.Checked = false;
            if (this.testCheck_SoftDip("-", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            this.uiForm.numFormatId.Value = 10;
            if (this.testCheck_FormatId("-", 10, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            this.uiForm.cbEnableEnter.Checked = true;
            if (this.testCheck_EnableEnter("-", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("-", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// After the write of round A, the labels show the written values Off, 10, On and Off in
        /// regular style.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DIPValueA()
        {
            if (this.testCheck_SoftDip("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatId("10", 10, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Changing the format id to 11 after a write must leave its label at the written 10, in
        /// bold; the other groups stay as written.
        /// </summary>
        public virtual seTestStatus_t_ testSet_DIPValueB()
        {
            this.uiForm.numFormatId.Value = 11;
            if (this.testCheck_FormatId("10", 11, FontStyle.Bold) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_SoftDip("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// After the write, the format id label shows 11 in regular style.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DIPValueB()
        {
            if (this.testCheck_SoftDip("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatId("11", 11, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Checking the format-specific box must turn its label bold while it still shows the
        /// written Off.
        /// </summary>
        public virtual seTestStatus_t_ testSet_DIPValueC()
        {
            if (this.testCheck_FormatId("11", 11, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_SoftDip("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            this.uiForm.cbFormatSpecific.Checked = true;
            if (this.testCheck_FormatSpecific("Off", true, FontStyle.Bold) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// After the write, the format-specific label shows On. The same values must appear again
        /// after unmount, reset and remount.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DIPValueC()
        {
            if (this.testCheck_SoftDip("Off", false, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatId("11", 11, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_EnableEnter("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            if (this.testCheck_FormatSpecific("On", true, FontStyle.Regular) != seTestStatus_t_.Complete)
            {
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Same three-part check for the reverse byte order group.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_ReverseByteOrder(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblReverseByteOrderDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblReverseByteOrderDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbReverseByteOrder.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbReverseByteOrder value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblReverseByteOrderDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblReverseByteOrderDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Same three-part check for the full length group.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_FullLength(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblFullLengthDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFullLengthDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbFullLength.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbFullLength value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblFullLengthDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblFullLengthDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Same three-part check for the leading zero group.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_LeadingZero(string s, bool b, FontStyle style)
        {
            if (this.uiForm.lblLeadingZeroDev.Text != s)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblLeadingZeroDev value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.cbLeadingZero.Checked != b)
            {
                this.Trace(seTestDebugLevel_t.Error, "cbLeadingZero value failure");
                return seTestStatus_t_.Fail;
            }
            if (this.uiForm.lblLeadingZeroDev.Font.Style != style)
            {
                this.Trace(seTestDebugLevel_t.Error, "lblLeadingZeroDev CHANGED value failure");
                return seTestStatus_t_.Fail;
            }
            return seTestStatus_t_.Complete;
        }
        /// <summary>
        /// Runs the five group checks with the same expected text, state and style, in the order
        /// enable-enter (1), format-specific (2), leading-zero (3), full-length (4) and
        /// reverse-byte-order (5). Group k is left out only when skip equals k and only differs
        /// from k. Example: skip 2 with only 0 checks groups 1, 3, 4 and 5, while skip 0 checks all
        /// five.
        /// </summary>
        public virtual seTestStatus_t_ testCheck_DIPCheckAllBut(string s, bool b, FontStyle style, int skip, int only)
        {
            if (!(skip != 0 && skip == 1 && only != 1))
            {
                if (this.testCheck_EnableEnter(s, b, style) != seTestStatus_t_.Complete)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            if (!(skip != 0 && skip == 2 && only != 2))
            {
                if (this.testCheck_FormatSpecific(s, b, style) != seTestStatus_t_.Complete)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            if (!(skip != 0 && skip == 3 && only != 3))
            {
                if (this.testCheck_LeadingZero(s, b, style) != seTestStatus_t_.Complete)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            if (!(skip != 0 && skip == 4 && only != 4))
            {
                if (this.testCheck_FullLength(s, b, style) != seTestStatus_t_.Complete)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            if (!(skip != 0 && skip == 5 && only != 5))
            {
                if (this.testCheck_ReverseByteOrder(s, b, style) != seTestStatus_t_.Complete)
                {
                    return seTestStatus_t_.Fail;
                }
            }
            return seTestStatus_t_.Complete;
        }
        #endregion SW DIP Switch
        #endregion UI test method wrappers
    }
}
