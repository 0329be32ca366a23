// Stand-in: the 7IDA1 two-channel data collector behind its serial port. It answers the 7IDA1
// control's lines: "*IDN?" with its name, "MODE n" (no reply) and "MODE?" for its output mode
// (0 channel A, 1 channel B, 2 and 3 both channels), and "READ?" with both channels in counts,
// "A,B", from the light that the monochromator passes on the bench.
using System;

namespace Stubs
{
    public class Ida1Collector : IInstrument
    {
        private int Mode;

        public string Command(string line)
        {
            string[] parts = line.Trim().Split(' ');
            switch (parts[0].ToUpperInvariant())
            {
                case "*IDN?":
                    return "7IDA1\r";
                case "MODE?":
                    return Mode + "\r";
                case "MODE":
                    int mode;
                    if (parts.Length == 2 && int.TryParse(parts[1], out mode) && mode >= 0 && mode <= 3)
                    {
                        Mode = mode;
                    }
                    return null;
                case "READ?":
                    double light = Bench.Light();
                    return Math.Round(50000 * light * Bench.Noise(0.005)) + "," + Math.Round(30000 * light * Bench.Noise(0.005)) + "\r";
                default:
                    return null;
            }
        }
    }
}
