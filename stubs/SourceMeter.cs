// Stand-in: the Keithley 2400 SourceMeter behind its serial port. It keeps the instrument's state,
// answers the SCPI commands that K2400.cs sends, and measures a fixed load resistor wired to its
// output, limited by compliance. Its output drives Bench.SourceOn/SourceVoltage/SourceLevel.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Stubs
{
    public class SourceMeter : IInstrument
    {
        private const double DblLoad = 1e5;         //输出端接的负载电阻(Ω)
        private const double DblOverflow = 9.91e37; //无效读数
        private readonly Stopwatch Clock = Stopwatch.StartNew();    //开机以来的时间

        private bool BlnVoltSource, BlnSweep, BlnRear, BlnRemoteSense, BlnAverage, BlnOutput;
        private string StrSense;
        private double DblVolt, DblCurr, DblStart, DblStop, DblStep;
        private double DblCurrLimit, DblVoltLimit, DblNplc, DblSourceDelay, DblTrigDelay;
        private int IntAverage, IntTrigCount;

        public SourceMeter()
        {
            Reset();
        }

        /// <summary>
        /// Commands outside the switch below are dropped without a trace, and unknown queries get
        /// no reply. The real 2400 also puts an undefined-header error in its error queue.
        /// </summary>
        public string Command(string line)
        {
            // 指令不分大小写，长格式的节取前4个字符即短格式(如ROUTE:TERMINALS即ROUT:TERM)
            string text = line.Trim();
            int space = text.IndexOf(' ');
            string head = (space < 0 ? text : text.Substring(0, space)).ToUpperInvariant();
            string arg = space < 0 ? "" : text.Substring(space + 1).Trim().Trim('\'').ToUpperInvariant();
            string[] nodes = head.TrimEnd('?').Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            // Any node of five or more letters is cut to its first four. So this stub takes words
            // the real instrument rejects. Long forms whose SCPI short form has three letters,
            // such as DELAY (short form DEL), become DELA here and match no case.
            for (int i = 0; i < nodes.Length; i++)
                if (nodes[i].Length > 4)
                    nodes[i] = nodes[i].Substring(0, 4);
            string key = string.Join(":", nodes);
            if (head.EndsWith("?"))
            {
                string reply = Query(key);
                return reply == null ? null : reply + "\r";
            }
            bool on = arg == "ON" || arg == "1";
            switch (key)
            {
                case "*RST": Reset(); break;
                case "SOUR:FUNC":
                    // 换源功能时输出关闭
                    BlnOutput &= BlnVoltSource == arg.StartsWith("VOLT");
                    BlnVoltSource = arg.StartsWith("VOLT");
                    break;
                case "SENS:FUNC": StrSense = arg.StartsWith("RES") ? "RES" : arg; break;
                case "SENS:CURR:PROT": DblCurrLimit = Value(arg); break;
                case "SENS:VOLT:PROT": DblVoltLimit = Value(arg); break;
                case "SENS:VOLT:NPLC":
                case "SENS:CURR:NPLC": DblNplc = Value(arg); break;
                case "SENS:AVER": BlnAverage = on; break;
                case "SENS:AVER:COUN": IntAverage = (int)Value(arg); break;
                case "SOUR:VOLT": DblVolt = Value(arg); break;
                case "SOUR:CURR": DblCurr = Value(arg); break;
                case "SOUR:VOLT:STAR": DblStart = Value(arg); break;
                case "SOUR:VOLT:STOP": DblStop = Value(arg); break;
                case "SOUR:VOLT:STEP": DblStep = Value(arg); break;
                case "SOUR:VOLT:MODE": BlnSweep = arg.StartsWith("SWE"); break;
                case "SOUR:DEL": DblSourceDelay = Value(arg); break;
                case "TRIG:COUN": IntTrigCount = (int)Value(arg); break;
                case "TRIG:DEL": DblTrigDelay = Value(arg); break;
                case "ROUT:TERM": BlnRear = arg.StartsWith("REAR"); break;
                case "SYST:RSEN": BlnRemoteSense = on; break;
                case "OUTP": BlnOutput = on; break;
                // SENS:FUNC:CONC、SOUR:CURR:STAR、SOUR:SWE:RANG/SPAC 不改读数：读数总含V,I,R，
                // 电流源只有固定模式，电压扫描为自动量程的线性扫描
            }
            Bench.SourceOn = BlnOutput;
            Bench.SourceVoltage = BlnVoltSource;
            Bench.SourceLevel = BlnVoltSource ? DblVolt : DblCurr;
            return null;
        }

        private string Query(string key)
        {
            switch (key)
            {
                case "*IDN": return "KEITHLEY INSTRUMENTS INC.,MODEL 2400,1204711,C30 /A02 /K/J";
                case "SOUR:FUNC": return BlnVoltSource ? "VOLT" : "CURR";
                case "SOUR:VOLT": return Number(DblVolt);
                case "SOUR:CURR": return Number(DblCurr);
                case "SENS:CURR:PROT": return Number(DblCurrLimit);
                case "SENS:VOLT:PROT": return Number(DblVoltLimit);
                case "SENS:VOLT:NPLC":
                case "SENS:CURR:NPLC": return Number(DblNplc);
                case "ROUT:TERM": return BlnRear ? "REAR" : "FRON";
                case "SYST:RSEN": return BlnRemoteSense ? "1" : "0";
                case "READ": return Read();
            }
            return null;
        }

        /// <summary>
        /// 每个触发测一点“V,I,R,时间,状态”；扫描模式下电压从起点按步长走，超出终点再从起点开始
        /// </summary>
        private string Read()
        {
            List<string> points = new List<string>();
            int count = DblStep == 0 ? 1 : Math.Max(1, (int)Math.Floor((DblStop - DblStart) / DblStep + 1e-9) + 1);
            double time = Clock.Elapsed.TotalSeconds;
            for (int i = 0; i < IntTrigCount; i++)
            {
                double level = BlnVoltSource ? (BlnSweep ? DblStart + DblStep * (i % count) : DblVolt) : DblCurr;
                double volt = 0, curr = 0;
                bool compliance = false;
                if (BlnOutput && BlnVoltSource)
                {
                    volt = level;
                    curr = volt / DblLoad;
                    compliance = Math.Abs(curr) > DblCurrLimit;
                    if (compliance)
                    {
                        curr = Math.Sign(curr) * DblCurrLimit;
                        volt = curr * DblLoad;
                    }
                }
                else if (BlnOutput)
                {
                    curr = level;
                    volt = curr * DblLoad;
                    compliance = Math.Abs(volt) > DblVoltLimit;
                    if (compliance)
                    {
                        volt = Math.Sign(volt) * DblVoltLimit;
                        curr = volt / DblLoad;
                    }
                }
                volt *= Bench.Noise(1e-4);
                curr *= Bench.Noise(1e-4);
                double resi = StrSense == "RES" && curr != 0 ? volt / curr : DblOverflow;
                time += DblSourceDelay + DblTrigDelay + (BlnAverage ? IntAverage : 1) * DblNplc / 50;
                // 状态字第3位(8)表示达到限制
                points.Add(string.Join(",", Number(volt), Number(curr), Number(resi), Number(time), Number(compliance ? 8 : 0)));
            }
            return string.Join(",", points);
        }

        /// <summary>
        /// 出厂状态(*RST)
        /// </summary>
        private void Reset()
        {
            BlnVoltSource = true;
            StrSense = "CURR";
            DblVolt = DblCurr = DblStart = DblStop = DblStep = 0;
            BlnSweep = false;
            DblCurrLimit = 1.05e-4;
            DblVoltLimit = 21;
            BlnRear = BlnRemoteSense = BlnOutput = BlnAverage = false;
            DblNplc = 1;
            IntAverage = 10;
            IntTrigCount = 1;
            DblSourceDelay = DblTrigDelay = 0;
        }

        private static double Value(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string Number(double value)
        {
            return value.ToString("+0.000000E+00;-0.000000E+00", CultureInfo.InvariantCulture);
        }
    }
}
