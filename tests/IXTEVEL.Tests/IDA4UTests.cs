/*
 * Drives the IDA4U acquisition control, hosted in a shown form and connected together with the
 * source meter, through its public properties, its button handlers invoked by name and its private
 * fields looked up by name. It then checks the resulting values, messages, saved ini lines and
 * analog-output values. Each test builds its own control through Connected. Fast, Read, Settings
 * and Nominal then apply a short stabilization time, take one reading with the meter driving the
 * input, compare all seven channel settings at once and check the eight-gain calibration tables
 * against nominal values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _IXTEVEL;
using IDA4Us;
using Stubs;
using usb1603DLL;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The IDA4U control hosted in a form: the USB-1603 card with the Keithley 2400 (COM100) wired
    /// to its input.
    /// </summary>
    public class IDA4UTests
    {
        /// <summary>
        /// Parameter file written by a successful OK or calibration-data save; several tests assert
        /// it is absent until then, so each test expects to start without it.
        /// </summary>
        private static readonly string StrIni = Path.Combine(Ui.Folder, "IDA4UParam.ini");

        /// <summary>
        /// Builds a fresh control for one test. The form is shown so the control's window exists.
        /// Language 1 is set before ConnectDevice, and the texts and messages asserted afterwards
        /// are English. 100 is the meter's port and is later read back as Port2400.
        /// </summary>
        private static IDA4U Connected()
        {
            Form form = new Form { Width = 680, Height = 460 };
            IDA4U ida = new IDA4U();
            form.Controls.Add(ida);
            form.Show();
            ida.Language = 1;
            ida.ConnectDevice(100);
            return ida;
        }

        /// <summary>
        /// Shorthand for Ui.Get on the control, used here both for child controls and for internal
        /// arrays such as the gain tables, looked up by member name.
        /// </summary>
        private static T C<T>(IDA4U ida, string name)
        {
            return Ui.Get<T>(ida, name);
        }

        /// <summary>
        /// The smallest stabilization time, taken with BtnOk, keeps calibrations short.
        /// </summary>
        private static void Fast(IDA4U ida)
        {
            C<ComboBox>(ida, "CboStabilizationTime").SelectedIndex = 0;
            // Clicking OK also validates and sends every other field on the page, so the values
            // left in them must pass the checks shown in the OK test.
            Ui.Click(ida, "BtnOk_Click");
        }

        /// <summary>
        /// Sets the Keithley's output through the control, switches it on and reads one value.
        /// </summary>
        private static double Read(IDA4U ida, short source, double level)
        {
            // Source 0 drives a voltage with a 0.1 A current limit and source 1 a current with a 4
            // V voltage limit; the second argument is the limit in the other quantity. The output
            // is switched on before sampling starts, and sampling is stopped again, so a caller
            // that reads more must call StartSample itself.
            double d = 0;
            ida.k2400SetSignalSource(source);
            ida.k2400SetOutputAndLimit(level, source == 0 ? 0.1 : 4);
            ida.k2400OutputControl(true);
            ida.StartSample();
            Assert.Equal(1, ida.ReadOneData(ref d));
            ida.StopSample();
            return d;
        }

        /// <summary>
        /// Puts all seven settings in one assert so a failure shows them together. The parameters
        /// are short and byte because the arrays hold boxed values: a boxed int 14 would not equal
        /// a boxed short SignalOutput.
        /// </summary>
        private static void Settings(IDA4U ida, short output, short inputA, short inputB, byte gainA, byte gainB, short display, short trigger)
        {
            Assert.Equal(new object[] { output, inputA, inputB, gainA, gainB, display, trigger },
                new object[] { ida.SignalOutput, ida.ASignalInput, ida.BSignalInput, ida.AGain, ida.BGain, ida.DisplayMode, ida.TriggerMode });
        }

        /// <summary>
        /// Zero offsets near mid-scale and slopes near the card's nominal scale for every gain.
        /// </summary>
        private static void Nominal(IDA4U ida, string ch, double tolerance)
        {
            // Gain index i means gain 1 << i, x1 to x128. Zero offsets must lie within two counts
            // of 32768. Each slope must lie near 3276.8 for voltage or 100 for current, times the
            // gain. Index 3 (x8) gives 26214.4 for voltage and index 5 (x32) gives 3200 for
            // current, the defaults shown in the text boxes after connecting.
            for (int i = 0; i < 8; i++)
            {
                Assert.InRange(C<int[]>(ida, "Int" + ch + "GainVolt0Posi")[i], 32766, 32770);
                Assert.InRange(C<int[]>(ida, "Int" + ch + "GainCurr0Posi")[i], 32766, 32770);
                foreach (string slope in new[] { "PosiVolt", "NegaVolt", "PosiCurr", "NegaCurr" })
                {
                    double nominal = (slope.EndsWith("Volt") ? 3276.8 : 100) * (1 << i);
                    Assert.InRange(C<float[]>(ida, "Fla" + ch + slope + "Slope")[i], nominal * (1 - tolerance), nominal * (1 + tolerance));
                }
            }
        }

        [Fact]
        public void ConnectOpensCardAndSourceMeterWithDefaultsAndCloseReleasesBoth()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                Assert.True(ida.ConnectStatus && ida.ConnectStatus2400);
                Assert.Equal((short)100, ida.Port2400);
                Assert.False(Bench.SourceOn);
                // Defaults after connecting: output channel 14, voltage input and gain index 0 on
                // both channels, display mode 0 and trigger mode 1.
                Settings(ida, 14, 0, 0, 0, 0, 0, 1);
                // The trigger voltage box is disabled at the default trigger mode 1, unlike signal
                // trigger mode in the reconnect test; the two slope boxes show 3276.8 × 8 and 100
                // × 32.
                Assert.Equal(new object[] { 250000f, 10000, "100", "50", "5", false, "26214.4", "3200" },
                    new object[] { ida.SamplingFrequency, ida.SamplingPacket, C<ComboBox>(ida, "CboStabilizationTime").Text, C<ComboBox>(ida, "CboPowerFrequency").Text,
                        C<TextBox>(ida, "TxtTrigOutpVolt").Text, C<TextBox>(ida, "TxtTrigOutpVolt").Enabled, C<TextBox>(ida, "TxtA8PosiVoltSlope").Text, C<TextBox>(ida, "TxtB32NegaCurrSlope").Text });
                // The 5 V trigger output goes to the card halved.
                Assert.Equal(2.5f, XCDotNETAPI_usb1603.AOValue[2]);
                // Language 1 reaches the tab, the gain labels, the display combo box and the
                // embedded K2400 panel's output label.
                Assert.Equal(new[] { "Parameters", "Gain x128", "Signal value", "Output voltage(V)" },
                    new[] { C<TabPage>(ida, "tabPage1").Text, C<Label>(ida, "LblBGain128Volt0Posi").Text, C<ComboBox>(ida, "CboDisplayMode").Text, Ui.Get<Label>(C<K2400s.K2400>(ida, "k2400"), "label2").Text });

                // Sampling is started before closing so CloseDevice is exercised on a running
                // acquisition: afterwards nothing is connected or busy, and reads return -1.
                ida.StartSample();
                ida.CloseDevice();
                double d = 0;
                Assert.False(ida.ConnectStatus || ida.ConnectStatus2400 || ida.Busy);
                Assert.Equal(-1, ida.ReadOneData(ref d));
                // Connecting and closing are expected to raise no message at all.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void OkRefusesAnEmptyOrOutOfRangeFieldAndOtherwiseSendsAndSaves()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                // Three refusals come first: an empty field, 300000 above the 250000 maximum, and
                // a valid 1000 blocked by trigger voltage 4, which must be 3 or 5. After them
                // SamplingFrequency is still 250000 and no ini exists.
                C<TextBox>(ida, "TxtSampFreq").Text = "";
                Ui.Click(ida, "BtnOk_Click");
                C<TextBox>(ida, "TxtSampFreq").Text = "300000";
                Ui.Click(ida, "BtnOk_Click");
                C<TextBox>(ida, "TxtSampFreq").Text = "1000";
                C<TextBox>(ida, "TxtTrigOutpVolt").Text = "4";
                Ui.Click(ida, "BtnOk_Click");
                Assert.Equal(250000f, ida.SamplingFrequency);
                Assert.False(File.Exists(StrIni));

                // "3.0" passes the 3-or-5 check, but the fractional packet size 10.5 ends in the
                // save-failure message.
                C<TextBox>(ida, "TxtTrigOutpVolt").Text = "3.0";
                C<TextBox>(ida, "TxtSampPacket").Text = "10.5";
                Ui.Click(ida, "BtnOk_Click");
                C<TextBox>(ida, "TxtSampPacket").Text = "10000";
                // Gain index 2 and output mode B then save successfully; mode B shows up as
                // SignalOutput 15.
                C<ComboBox>(ida, "CboGainA").SelectedIndex = 2;
                C<RadioButton>(ida, "OptOutputModeB").Checked = true;
                Ui.Click(ida, "BtnOk_Click");
                Assert.Equal(new[] { "Sampling frequency is empty or non-digital, please modify!", "Sampling frequency range is 100-250000Hz, please modify!",
                    "Trigger output voltage can only be 3 or 5V, please modify!", "Failed to save the parameters!", "Parameters are saved!" }, Ui.Messages);
                Assert.Equal(1000f, ida.SamplingFrequency);
                Settings(ida, 15, 0, 0, 2, 0, 0, 1);
                // The accepted 3 V trigger output reaches the card halved, as 1.5.
                Assert.Equal(1.5f, XCDotNETAPI_usb1603.AOValue[2]);
                Assert.Contains("SampFreq=1000", File.ReadAllLines(StrIni));
            });
        }

        [Fact]
        public void PropertySettersRefuseBadValuesAndKeepTheOldOnes()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                // Each value is just outside its range: display, inputs and trigger 0 or 1,
                // frequency 100 to 250000, packet above 0, gains 0 to 7, output 14 or 15. One
                // message per setter is expected, in assignment order.
                ida.DisplayMode = 2;
                ida.SamplingFrequency = 99;
                ida.ASignalInput = 2;
                ida.BSignalInput = -1;
                ida.TriggerMode = 2;
                ida.SamplingPacket = 0;
                ida.AGain = 8;
                ida.BGain = 8;
                ida.SignalOutput = 16;
                Assert.Equal(new[] { "Sampling display index can only be 0 or 1, please modify!", "Sampling frequency range is 100-250000Hz, please modify!",
                    "The signal input index of channel A can only be 0 or 1, please modify!", "The signal input index of channel B can only be 0 or 1, please modify!",
                    "Trigger mode index can only be 0 or 1, please modify!", "Sampling packet must be greater than 0, please modify!",
                    "The gain index of channel A can be 0-7 only, please modify!", "The gain index of channel B can be 0-7 only, please modify!",
                    "Sampling channel index can only be 14 or 15, please modify!" }, Ui.Messages);
                // All defaults survive, so a refused setter changes nothing.
                Settings(ida, 14, 0, 0, 0, 0, 0, 1);
                Assert.Equal(new object[] { 250000f, 10000 }, new object[] { ida.SamplingFrequency, ida.SamplingPacket });
            });
        }

        [Fact]
        public void ReadsRawCountsInDisplayMode0AndVoltsWithTheNominalTablesInMode1()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                double d = 0;
                double[] all = new double[1024];
                // Gain index 1 is x2; DownParam sends it to the card before any read.
                ida.AGain = 1;
                ida.DownParam();
                // Without StartSample, ReadOneData fails with -1.
                Assert.Equal(-1, ida.ReadOneData(ref d));
                // Display mode 0 returns raw counts: 1 V at x2 is 32768 + 1 × 3276.8 × 2 =
                // 39321.6, allowed ±3 counts.
                Assert.InRange(Read(ida, 0, 1), 39321.6 - 3, 39321.6 + 3);
                // Read stopped sampling but left the output on at 1 V. Restarting gives a full
                // 1024-value block, all within 0.1% of the same count.
                ida.StartSample();
                Assert.Equal(1, ida.ReadAllData(ref all));
                Assert.All(all, v => Assert.InRange(v, 39321.6 * 0.999, 39321.6 * 1.001));

                // Mode 1 converts through the nominal tables while sampling continues. 39321.6
                // counts become (39321.6 − 32768) / 6553.6 = 1 V. −2 V, 19660.8 counts, converts
                // back through the negative slope.
                ida.DisplayMode = 1;
                Assert.Equal(1, ida.ReadAllData(ref all));
                Assert.InRange(all.Average(), 0.999, 1.001);
                Assert.InRange(Read(ida, 0, -2), -2.002, -1.998);
            });
        }

        [Fact]
        public void CalibratesChannelAKeepingTheSettingsAndReadsTheKeithleysVoltsWithoutSavingTheTables()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                Fast(ida);
                // A hand-saved zero offset of 30000 lets the ini check at the end tell the saved
                // value from the calibrated one.
                C<TextBox>(ida, "TxtAGain1Volt0Posi").Text = "30000";
                Ui.Click(ida, "BtnSaveDataA_Click");
                // These non-default settings must come back after the calibration, as Settings
                // checks below.
                ida.SignalOutput = 15;
                ida.ASignalInput = 1;
                ida.AGain = 3;
                ida.BGain = 5;
                ida.DisplayMode = 1;
                ida.TriggerMode = 0;
                DateTime start = DateTime.Now;
                // The asserts below expect the click to return only after calibration has
                // finished, with its prompt as the last message and the meter output left off.
                Ui.Click(ida, "BtnAutoCaliA_Click");

                Assert.Equal("Please connect to channel A and click OK.", Ui.Messages.Last());
                Assert.Equal("Channel A calibration completed", C<Label>(ida, "LblAInfo").Text);
                Settings(ida, 15, 1, 0, 3, 5, 1, 0);
                Assert.False(Bench.SourceOn);
                // Channel A comes within 0.2% of nominal; channel B's tables must be unchanged to
                // within 1e-6.
                Nominal(ida, "A", 0.002);
                Nominal(ida, "B", 1e-6);
                Assert.Equal(C<int[]>(ida, "IntAGainVolt0Posi")[0].ToString(), C<TextBox>(ida, "TxtAGain1Volt0Posi").Text);
                // The file still holds the hand-saved 30000: calibration updates the arrays and
                // text boxes but does not write the ini.
                Assert.Contains("AGainVolt0Posi0=30000", File.ReadAllLines(StrIni));

                // The Keithley's -1 V and 1 V read back in volts through the new tables.
                ida.SignalOutput = 14;
                // Voltage input on channel A at gain index 2 (x4), with display mode still 1, so
                // Read returns volts; DownParam makes the card use these settings.
                ida.ASignalInput = 0;
                ida.AGain = 2;
                ida.DownParam();
                Assert.InRange(Read(ida, 0, 1), 0.998, 1.002);
                Assert.InRange(Read(ida, 0, -1), -1.002, -0.998);
            });
        }

        [Fact]
        public void CalibratesChannelBLeavingChannelAsInputMode()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                Fast(ida);
                // Current input on channel B must be given back after calibration, as Settings
                // shows, while channel A's tables stay untouched.
                ida.BSignalInput = 1;
                Ui.Click(ida, "BtnAutoCaliB_Click");
                Assert.Equal("Channel B calibration completed", C<Label>(ida, "LblBInfo").Text);
                Settings(ida, 14, 0, 1, 0, 0, 0, 1);
                Nominal(ida, "B", 0.002);
                Nominal(ida, "A", 1e-6);
                // The start button is enabled again once calibration ends.
                Assert.True(C<Button>(ida, "BtnAutoCaliB").Enabled);
            });
        }

        [Fact]
        public void StoppingACalibrationMidwayPutsBackTheSettingsAndTheOldTables()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                Fast(ida);
                ida.AGain = 3;
                ida.DisplayMode = 1;
                ida.BSignalInput = 1;
                // A WinForms timer ticks through the UI thread's message loop, so this stop can
                // only arrive if the calibration keeps processing messages while it runs. 2000 ms
                // is meant to land it mid-calibration.
                Timer timer = new Timer { Interval = 2000 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Ui.Click(ida, "BtnStopCaliB_Click");
                };
                timer.Start();
                Ui.Click(ida, "BtnAutoCaliB_Click");

                // The label still shows a calculation step rather than completion, so the stop
                // came mid-run.
                Assert.StartsWith("Start calculating", C<Label>(ida, "LblBInfo").Text);
                // Settings, the old nominal channel B tables and their text boxes all come back;
                // 12800 is the x128 current slope, 100 × 128.
                Settings(ida, 14, 0, 1, 3, 0, 1, 1);
                Nominal(ida, "B", 1e-6);
                Assert.Equal(new[] { "32768", "3276.8", "12800" }, new[] { C<TextBox>(ida, "TxtBGain1Volt0Posi").Text, C<TextBox>(ida, "TxtB1NegaVoltSlope").Text, C<TextBox>(ida, "TxtB128PosiCurrSlope").Text });
                Assert.False(Bench.SourceOn);
                Assert.True(C<Button>(ida, "BtnAutoCaliB").Enabled);
            });
        }

        [Fact]
        public void SavesCalibrationDataOfBothChannelsRefusingAZeroSlopeAndReadsWithEachSidesSlope()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                // Three refusals leave no file: a zero slope, an empty slope, and a fractional
                // zero offset 32768.5, which gives the save-failure message.
                C<TextBox>(ida, "TxtA1NegaVoltSlope").Text = "0";
                Ui.Click(ida, "BtnSaveDataA_Click");
                C<TextBox>(ida, "TxtB1PosiCurrSlope").Text = "";
                Ui.Click(ida, "BtnSaveDataB_Click");
                // The x1 negative voltage slope becomes 6553.6, twice the nominal 3276.8.
                C<TextBox>(ida, "TxtA1NegaVoltSlope").Text = "6553.6";
                C<TextBox>(ida, "TxtAGain1Volt0Posi").Text = "32768.5";
                Ui.Click(ida, "BtnSaveDataA_Click");
                Assert.Equal(new[] { "Gain x1 cannot be equal to 0, please modify!", "Gain x1 is empty or non-digital, please modify!", "Failed to save the parameters!" }, Ui.Messages);
                Assert.False(File.Exists(StrIni));

                C<TextBox>(ida, "TxtAGain1Volt0Posi").Text = "32768";
                Ui.Click(ida, "BtnSaveDataA_Click");
                // On channel B the x1 negative current slope is 200, twice the positive 100.
                C<TextBox>(ida, "TxtB1PosiCurrSlope").Text = "100";
                C<TextBox>(ida, "TxtB1NegaCurrSlope").Text = "200";
                Ui.Click(ida, "BtnSaveDataB_Click");
                Assert.Equal("Parameters are saved!", Ui.Messages.Last());
                Assert.Contains("ANegaVoltSlope0=6553.6", File.ReadAllLines(StrIni));
                Assert.Contains("BNegaCurrSlope0=200", File.ReadAllLines(StrIni));

                // Readings above the zero offset use the positive slope, readings below it the
                // negative one.
                ida.DisplayMode = 1;
                ida.DownParam();
                // At x1, +1 V is 36044.8 counts: (36044.8 − 32768) / 3276.8 = 1. −1 V is 29491.2
                // counts: (29491.2 − 32768) / 6553.6 = −0.5.
                Assert.InRange(Read(ida, 0, 1), 0.999, 1.001);
                Assert.InRange(Read(ida, 0, -1), -0.5005, -0.4995);
                // Output channel 15 with current input on channel B reads the meter's ±10 µA; the
                // doubled negative slope halves the negative reading to −5 µA.
                ida.SignalOutput = 15;
                ida.BSignalInput = 1;
                ida.DownParam();
                Assert.InRange(Read(ida, 1, 10e-6), 9.98e-6, 10.02e-6);
                Assert.InRange(Read(ida, 1, -10e-6), -5.01e-6, -4.99e-6);
            });
        }

        [Fact]
        public void SavedParametersComeBackAtTheNextConnect()
        {
            Ui.Run(() =>
            {
                IDA4U ida = Connected();
                // Every field gets a non-default value, so the reconnect below can tell a restored
                // value from a default.
                C<ComboBox>(ida, "CboDisplayMode").SelectedIndex = 1;
                C<RadioButton>(ida, "OptOutputModeB").Checked = true;
                C<RadioButton>(ida, "OptInputModACurr").Checked = true;
                C<ComboBox>(ida, "CboGainA").SelectedIndex = 3;
                C<ComboBox>(ida, "CboGainB").SelectedIndex = 7;
                C<RadioButton>(ida, "OptTriggerModeSignal").Checked = true;
                C<TextBox>(ida, "TxtTrigOutpVolt").Text = "3";
                C<TextBox>(ida, "TxtDcOutA").Text = "1.5";
                C<TextBox>(ida, "TxtDcOutB").Text = "-2";
                C<TextBox>(ida, "TxtSampFreq").Text = "1000";
                C<ComboBox>(ida, "CboStabilizationTime").SelectedIndex = 2;
                C<ComboBox>(ida, "CboPowerFrequency").SelectedIndex = 1;
                C<TextBox>(ida, "TxtSampPacket").Text = "500";
                Ui.Click(ida, "BtnOk_Click");
                C<TextBox>(ida, "TxtB8PosiCurrSlope").Text = "812.5";
                Ui.Click(ida, "BtnSaveDataB_Click");
                // The next Connected builds a brand-new control, so these values can only come
                // back from what was saved.
                ida.CloseDevice();

                IDA4U again = Connected();
                Settings(again, 15, 1, 0, 3, 7, 1, 0);
                // Signal trigger mode leaves the trigger voltage box enabled; index 3 of
                // FlaBPosiCurrSlope is gain x8, the slope typed into TxtB8PosiCurrSlope.
                Assert.Equal(new object[] { 1000f, 500, "3", true, "1.5", "-2", "20", "60", "812.5", 812.5f },
                    new object[] { again.SamplingFrequency, again.SamplingPacket, C<TextBox>(again, "TxtTrigOutpVolt").Text, C<TextBox>(again, "TxtTrigOutpVolt").Enabled,
                        C<TextBox>(again, "TxtDcOutA").Text, C<TextBox>(again, "TxtDcOutB").Text, C<ComboBox>(again, "CboStabilizationTime").Text,
                        C<ComboBox>(again, "CboPowerFrequency").Text, C<TextBox>(again, "TxtB8PosiCurrSlope").Text, C<float[]>(again, "FlaBPosiCurrSlope")[3] });
                // The restored DC outputs and the 3 V trigger output, halved, reach the card as
                // 1.5, −2 and 1.5.
                Assert.Equal(new[] { 1.5f, -2f, 1.5f }, XCDotNETAPI_usb1603.AOValue);
            });
        }

        [Fact]
        public void WindowOpensFromTheMenuOnTheConnectedCardAndClearsItsFlagWhenClosed()
        {
            Ui.Run(() =>
            {
                FrmMain frm = new FrmMain();
                frm.Show();
                bool shown = false;
                // Polls every 50 ms until the window is visible, records the open flag and title
                // while it shows, then closes it.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (!frm.frm7IDA4.Visible)
                        return;
                    timer.Stop();
                    shown = frm.frm7IDA4Show && frm.frm7IDA4.Text == "7IDA4";
                    frm.frm7IDA4.Close();
                };
                timer.Start();
                // The asserts below need the tick to have run by the time this click returns.
                Ui.Click(frm, "Mnu7IDA4_Click");
                Assert.True(shown);
                // Closing clears the flag but leaves the card and the meter connected.
                Assert.False(frm.frm7IDA4Show);
                Assert.True(frm.frm7IDA4.IDAU4.ConnectStatus && frm.frm7IDA4.IDAU4.ConnectStatus2400);
            });
        }
    }
}
