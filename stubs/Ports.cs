// Stand-in: the serial ports of this machine. Ports.ini beside Stubs.dll names the instrument
// stand-in behind each port; SerialPort.Open asks here for it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
    /// <summary>
    /// An instrument behind a serial port: takes one command line (without its terminator) and
    /// returns its reply with the terminator, or null when the command has no reply.
    /// </summary>
    public interface IInstrument
    {
        string Command(string line);
    }

    public static class Ports
    {
        private static readonly Dictionary<string, IInstrument> Devices = new Dictionary<string, IInstrument>();

        /// <summary>
        /// The instrument on the port, or null when Ports.ini names none. An instrument keeps its
        /// state from one opening to the next, as a real one does while it stays powered.
        /// </summary>
        public static IInstrument Open(string portName)
        {
            string kind = null;
            string file = Path.Combine(Path.GetDirectoryName(typeof(Ports).Assembly.Location), "Ports.ini");
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('=');
                if (pair.Length == 2 && string.Equals(pair[0].Trim(), portName, StringComparison.OrdinalIgnoreCase))
                {
                    kind = pair[1].Trim();
                }
            }
            if (kind == null)
            {
                return null;
            }
            lock (Devices)
            {
                if (!Devices.ContainsKey(kind))
                {
                    Devices[kind] = Create(kind);
                }
                return Devices[kind];
            }
        }

        private static IInstrument Create(string kind)
        {
            switch (kind)
            {
                case "7IMS":
                    return new Monochromator();
                case "7IDA1":
                    return new Ida1Collector();
                case "SR830":
                    return new LockIn("SR830");
                case "SR810":
                    return new LockIn("SR810");
                case "K2400":
                    return new SourceMeter();
                default:
                    return null;
            }
        }

        internal static void Reset()
        {
            lock (Devices)
            {
                Devices.Clear();
            }
        }
    }
}
