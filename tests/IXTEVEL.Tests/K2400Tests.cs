/*
 * Tests the K2400 source-meter panel against the simulated instrument on port 100, a 100 kΩ load,
 * so expected currents are the voltage divided by 100000 unless the limit caps them. Each test
 * connects a new panel in a shown form. It then uses public methods, button handlers invoked by
 * name and private controls looked up by name. It checks read-back values, Stubs.Bench's output
 * state and the messages in Ui.Messages. Fields turns the comma-separated replies into numbers and
 * Near compares them within 0.1%.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using K2400s;
using Xunit;

namespace IXTEVEL.Tests
{
    /// <summary>
    /// The K2400 panel hosted in a form, talking to the source meter on COM100 (100 kΩ load).
    /// </summary>
    public class K2400Tests
    {
        /// <summary>
        /// An instrument that no longer answers, as one unplugged.
        /// </summary>
        private class Silent : Stubs.IInstrument
        {
            /// <summary>
            /// Returns null for every command, so a query sent through this instrument never gets
            /// an answer.
            /// </summary>
            public string Command(string line)
            {
                return null;
            }
        }

        private static K2400 Connected()
        {
            // The form is shown before connecting, and the assert stops a test at once if port 100
            // does not connect.
            Form form = new Form();
            K2400 k2400 = new K2400();
            form.Controls.Add(k2400);
            form.Show();
            k2400.ConnectPort(100);
            Assert.True(k2400.ConnectStatus);
            return k2400;
        }

        private static double[] Fields(string text)
        {
            // Parses each field with the invariant culture, so the numbers read the same after a
            // test switches to a comma culture.
            return text.Split(',').Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
        }

        private static void Near(double expected, double actual)
        {
            // The tolerance is 0.1% of the expected value plus 1e-12. An expected 0, as at the
            // start of a sweep, still allows a tiny residue instead of demanding an exact 0.
            Assert.Equal(expected, actual, 1e-3 * Math.Abs(expected) + 1e-12);
        }

        [Fact]
        public void ConnectsAndIdentifiesOnItsPortAndRefusesAPortWithNoInstrument()
        {
            Ui.Run(() =>
            {
                Form form = new Form();
                K2400 k2400 = new K2400();
                form.Controls.Add(k2400);
                form.Show();
                // Port 9 has no instrument: the connection fails and OutputControl returns -1.
                k2400.ConnectPort(9);
                Assert.False(k2400.ConnectStatus);
                Assert.Equal(-1, k2400.OutputControl(true));
                k2400.ConnectPort(100);
                Assert.True(k2400.ConnectStatus);
                Assert.Equal(new object[] { (short)100, "2400", "1204711" }, new object[] { k2400.Port, k2400.KeithleyType, k2400.SerialNumber });
                Assert.True(Ui.Get<RadioButton>(k2400, "RadVoltageSource").Checked && Ui.Get<RadioButton>(k2400, "Rad2wire").Checked && Ui.Get<RadioButton>(k2400, "RadFront").Checked);
                Assert.Equal(new[] { "0", "0.000105" }, new[] { Ui.Get<TextBox>(k2400, "TxtSourceValue").Text, Ui.Get<TextBox>(k2400, "TxtLimitValue").Text });
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void EachPanelKeepsItsOwnPortAndAQueryLeftUnansweredFailsWithoutStayingBusy()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                // A second panel is created after connecting; the first panel's output command
                // must still reach the instrument.
                new K2400();
                k2400.OutputControl(true);
                Assert.True(Stubs.Bench.SourceOn);

                // Replaces the Instrument field of the panel's private port object with Silent
                // through reflection, so the Set click that follows gets no reply. The click must
                // end with the panel not busy and the source box unchanged.
                object port = Ui.Get<object>(k2400, "K2400Port");
                port.GetType().GetField("Instrument", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(port, new Silent());
                Ui.Click(k2400, "BtnSet_Click");
                Assert.False(k2400.BusyStatus);
                Assert.Equal("0", Ui.Get<TextBox>(k2400, "TxtSourceValue").Text);
            });
        }

        [Fact]
        public void SourceAndSenseFollowTheButtonsKeepingTheOutputOnAndResetGoesBack()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                string sSource = "";
                k2400.OutputControl(true);
                // Switching to current source with the output on keeps the output on. It sets the
                // limit box to 21, a voltage limit, and relabels the output in the panel's default
                // Chinese.
                Ui.Get<RadioButton>(k2400, "RadCurrentSource").PerformClick();
                k2400.GetSignalSource(ref sSource);
                Assert.Equal("CURR", sSource);
                Assert.Equal("输  出  电  流(A)", Ui.Get<Label>(k2400, "label2").Text);
                Assert.Equal("21", Ui.Get<TextBox>(k2400, "TxtLimitValue").Text);
                Assert.True(Stubs.Bench.SourceOn);
                Assert.False(Stubs.Bench.SourceVoltage);
                // ReSet returns 1 and puts the instrument back to a voltage source.
                Assert.Equal(1, k2400.ReSet());
                k2400.GetSignalSource(ref sSource);
                Assert.Equal("VOLT", sSource);
                // SetSignalSource called from code updates the radio buttons too.
                k2400.SetSignalSource(1);
                Assert.True(Ui.Get<RadioButton>(k2400, "RadCurrentSource").Checked);
            });
        }

        [Fact]
        public void TerminalsAndSensingWiresFollowTheButtons()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                string sMode = "";
                // Rear terminals read back as REAR and four-wire sensing as 1; front and two-wire
                // read back as FRON and 0.
                Ui.Get<RadioButton>(k2400, "RadRear").PerformClick();
                Ui.Get<RadioButton>(k2400, "Rad4wire").PerformClick();
                k2400.GetTerminalMode(ref sMode);
                Assert.Equal("REAR", sMode);
                k2400.GetResistanceMode(ref sMode);
                Assert.Equal("1", sMode);
                Ui.Get<RadioButton>(k2400, "RadFront").PerformClick();
                Ui.Get<RadioButton>(k2400, "Rad2wire").PerformClick();
                k2400.GetTerminalMode(ref sMode);
                Assert.Equal("FRON", sMode);
                k2400.GetResistanceMode(ref sMode);
                Assert.Equal("0", sMode);
            });
        }

        [Fact]
        public void SetsOutputAndLimitAfterCheckingTheLimit()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                double dValue = 0;
                // A voltage source refuses a current limit of 0, below the 1.05 µA minimum, and an
                // empty limit box makes Set show the empty-field message; both come first in the
                // message list.
                Assert.Equal(-1, k2400.SetOutputAndLimit(2, 0));
                Ui.Get<TextBox>(k2400, "TxtLimitValue").Text = "";
                Ui.Click(k2400, "BtnSet_Click");
                Ui.Get<TextBox>(k2400, "TxtSourceValue").Text = "2";
                Ui.Get<TextBox>(k2400, "TxtLimitValue").Text = "0.00001";
                // A 10 µA limit is accepted, both values read back, and the box keeps the text as
                // typed.
                Ui.Click(k2400, "BtnSet_Click");
                k2400.GetVoltageSourceValue(ref dValue);
                Assert.Equal(2, dValue);
                k2400.GetLimitCurrent(ref dValue);
                Assert.Equal(1E-05, dValue);
                Assert.Equal("0.00001", Ui.Get<TextBox>(k2400, "TxtLimitValue").Text);
                // As a current source the limit is a voltage: 0.01 V is under the 200 mV minimum
                // and refused, while 5 V is accepted.
                k2400.SetSignalSource(1);
                Assert.Equal(-1, k2400.SetOutputAndLimit(1E-05, 0.01));
                Assert.Equal(1, k2400.SetOutputAndLimit(1E-05, 5));
                k2400.GetCurrentSourceValue(ref dValue);
                Assert.Equal(1E-05, dValue);
                k2400.GetLimitVoltage(ref dValue);
                Assert.Equal(5, dValue);
                Assert.Equal(new[] { "Keithley2400的限制电流不得小于1.05微安！", "输出或限制值为空或非数字，请修改！", "Keithley2400的限制电压不得小于200毫伏！" }, Ui.Messages);
            });
        }

        [Fact]
        public void OutputButtonsSwitchTheOutput()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                Ui.Click(k2400, "BtnOpenOutput_Click");
                Assert.True(Stubs.Bench.SourceOn);
                Assert.False(Ui.Get<Button>(k2400, "BtnOpenOutput").Enabled);
                Ui.Click(k2400, "BtnCloseOutput_Click");
                Assert.False(Stubs.Bench.SourceOn);
                Assert.True(Ui.Get<Button>(k2400, "BtnOpenOutput").Enabled);
            });
        }

        [Fact]
        public void RefreshShowsOneCurrentReadingWithTheOutputOnOnlyForIt()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                // 1 V across 100 kΩ gives 10 µA, well under the 1 mA limit.
                k2400.SetOutputAndLimit(1, 1E-03);
                Ui.Click(k2400, "BtnRefresh_Click");
                Near(1E-05, Fields(Ui.Get<Label>(k2400, "LblCurrentValue").Text)[0]);
                // Refresh turns the output on only for its reading, then off again, and re-enables
                // its button.
                Assert.False(Stubs.Bench.SourceOn);
                Assert.True(Ui.Get<Button>(k2400, "BtnRefresh").Enabled);
            });
        }

        [Fact]
        public void ReadsOneValueAndAResistance()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                string sValue = "";
                // 5 V would drive 50 µA into 100 kΩ, but the 20 µA limit caps the reading at
                // 2E-05.
                k2400.SetOutputAndLimit(5, 2E-05);
                k2400.OutputControl(true);
                k2400.ReadOneValue(ref sValue);
                Near(2E-05, Fields(sValue)[0]);
                k2400.SetOutputAndLimit(1, 1E-03);
                // At 1 V the resistance reading is the 100 kΩ load.
                k2400.SetResistance();
                k2400.ReadResiValue(ref sValue);
                Near(1E+05, Fields(sValue)[0]);
            });
        }

        [Fact]
        public void AutoMeasureSweepsTheVoltageBothWaysAndAFixedLevelFollowsIt()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                string sValue = "";
                // 0 to 1 V in 0.25 V steps is five points of five fields each, 25 numbers. Field 0
                // of each point is the voltage and field 1 the current, V / 100000. The downward
                // sweep gives the same levels in reverse.
                Assert.Equal(1, k2400.AutoMeasure(1E-03f, 0, 1, 0.25f, 5, 0, ref sValue));
                double[] up = Fields(sValue);
                k2400.AutoMeasure(1E-03f, 1, 0, 0.25f, 5, 0, ref sValue);
                double[] down = Fields(sValue);
                Assert.Equal(25, up.Length);
                for (int i = 0; i < 5; i++)
                {
                    Near(0.25 * i, up[5 * i]);
                    Near(0.25 * i / 1E+05, up[5 * i + 1]);
                    Near(1 - 0.25 * i, down[5 * i]);
                }
                // The sweep leaves the output off; a fixed 0.5 V set afterwards reads 5 µA.
                Assert.False(Stubs.Bench.SourceOn);
                k2400.SetOutputAndLimit(0.5, 1E-03);
                k2400.OutputControl(true);
                k2400.ReadOneValue(ref sValue);
                Near(5E-06, Fields(sValue)[0]);

                // A comma culture changes neither the numbers sent nor those read back.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                double dValue = 0;
                k2400.SetOutputAndLimit(1.5, 1E-03);
                k2400.GetVoltageSourceValue(ref dValue);
                Assert.Equal(1.5, dValue);
            });
        }

        [Fact]
        public void SetsNplcAveragingAndATriggerScanReadWithoutWaiting()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                double dNplc = 0;
                // NPLC 10 for VOLT is accepted, 20 is outside 0.01–10 and RES is not a valid
                // function. The test expects CURR to read back the 10 set for VOLT.
                Assert.Equal(1, k2400.SetNPLC("VOLT", 10));
                Assert.Equal(-1, k2400.SetNPLC("CURR", 20));
                Assert.Equal(-1, k2400.SetNPLC("RES", 1));
                k2400.GetNPLC("CURR", ref dNplc);
                Assert.Equal(10, dNplc);
                // 2501 points exceeds the 2500 maximum and is refused.
                Assert.Equal(-1, k2400.SetTrigScan(2501, 0.1));
                Assert.Equal(1, k2400.SetAverage(5));
                // With averaging 5 and concurrent measurement off, a three-point scan 0.1 s apart
                // is started, and StartReadAndNoWait returns at once.
                k2400.OffConcurrent();
                Assert.Equal(1, k2400.SetTrigScan(3, 0.1));
                Assert.Equal(1, k2400.StartReadAndNoWait());
                // Pumps messages 10 ms at a time, up to about 5 s, until the read reports it has
                // finished.
                for (int i = 0; i < 500 && !k2400.ReadCommFini; i++)
                    Ui.Pump(10);
                Assert.True(k2400.ReadCommFini);
                // Three points of five fields give 15 numbers; fields 3 and 8 are the same field
                // of the first and second points.
                double[] points = Fields(k2400.LongData);
                Assert.Equal(15, points.Length);
                // 相邻点间隔 = 触发延时 0.1 s + 5次平均 × 10 NPLC / 50 Hz
                Near(1.1, points[8] - points[3]);
                Assert.Equal(new[] { "NPLC值的有效范围是0.01~10！", "电压输入VOLT，电流输入CURR，请修改！", "Keithley2400的采样点数最大值是2500，请修改！" }, Ui.Messages);
            });
        }

        [Fact]
        public void LanguageSwitchChangesTextsAndMessages()
        {
            Ui.Run(() =>
            {
                K2400 k2400 = Connected();
                // Language 1 retranslates the controls at once and makes the next message English;
                // setting 0 brings back the Chinese texts.
                k2400.Language = 1;
                Assert.Equal(new[] { "Voltage source", "Refresh", "Output voltage(V)" }, new[] { Ui.Get<RadioButton>(k2400, "RadVoltageSource").Text, Ui.Get<Button>(k2400, "BtnRefresh").Text, Ui.Get<Label>(k2400, "label2").Text });
                k2400.SetOutputAndLimit(1, 0);
                Assert.Equal("The Keithley2400 current limit must not be less than 1.05 microamps!", Ui.Messages.Single());
                k2400.Language = 0;
                Assert.Equal("刷    新", Ui.Get<Button>(k2400, "BtnRefresh").Text);
            });
        }
    }
}
