// Stand-in: the SR830 / SR810 lock-in amplifier behind its RS-232 port. It answers the commands the
// program sends (OUTX, *IDN?, OUTP? i, ISRC?, ISRC n); its signal is the bench's light, seen at a
// fixed phase, in volts on the voltage inputs and in amps on the current inputs.
using System;
using System.Globalization;

namespace Stubs
{
    public class LockIn : IInstrument
    {
        private const double Phase = 12;    // degrees
        private readonly string Model;
        private bool Rs232Output;           // replies go to RS-232 only after OUTX 0
        private int Input;                  // ISRC: 0 A, 1 A-B, 2 I (1 MOhm), 3 I (100 MOhm)

        public LockIn(string model)
        {
            Model = model;
        }

        public string Command(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            int value = -1;
            bool hasValue = parts.Length == 2 && int.TryParse(parts[1].Trim(), out value);
            switch (parts[0].ToUpperInvariant())
            {
                case "OUTX":
                    if (hasValue && (value == 0 || value == 1))
                        Rs232Output = value == 0;
                    return null;
                case "ISRC":
                    if (hasValue && value >= 0 && value <= 3)
                        Input = value;
                    return null;
                case "*IDN?":
                    return Reply("Stanford_Research_Systems," + Model + ",s/n" + (Model == "SR830" ? "48213" : "31507") + ",ver1.07");
                case "ISRC?":
                    return Reply(Input.ToString(CultureInfo.InvariantCulture));
                case "OUTP?":
                    if (!hasValue || value < 1 || value > 4)
                        return null;
                    double r = (Input <= 1 ? 0.01 : 1e-8) * Bench.Light() * Bench.Noise(0.002);
                    double theta = Phase * Math.PI / 180;
                    double[] outputs = { r * Math.Cos(theta), r * Math.Sin(theta), r, Phase };
                    return Reply(outputs[value - 1].ToString("G6", CultureInfo.InvariantCulture));
                default:
                    return null;
            }
        }

        private string Reply(string text)
        {
            return Rs232Output ? text + "\r" : null;
        }
    }
}
