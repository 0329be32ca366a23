// Stand-in: the 7IMS monochromator behind its serial port. It keeps its motor step position,
// speed, calibration parameters and identification like the powered device, drives the grating to a
// new step position in a time computed from the clock, and tells the bench which wavelength the
// grating passes. Commands (one line each, replies end in '\r'):
//   ID?             -> 7IMS,type,year,number
//   POS?            -> position,moving (1 while the motor runs, else 0)
//   MOV n           -> OK (starts a move to step n), ERR when n is outside 0..MaxPosition
//   SPD? / SPD n    -> speed 1..10 / OK
//   PAR? k / PAR k v with k = ZERO (zero offset, steps), START (calibration value, nm) or
//                   STEP (nm per step, read only) -> value / OK
// Anything else answers ERR.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Stubs
{
    public class Monochromator : IInstrument
    {
        /// <summary>
        /// The step position at which the grating truly passes the zero order, and the true size
        /// of one step in nm.
        /// </summary>
        public const long TrueZero = 20000;
        public const double TrueStep = 0.01;
        public const long MaxPosition = 200000;

        private readonly Stopwatch Clock = Stopwatch.StartNew();
        private long From = TrueZero + 50000;
        private long To = TrueZero + 50000;
        private long MoveStart;
        private long MoveTime;
        private bool Moving;
        private short Speed = 5;
        // As shipped, uncalibrated: the zero order shows at +3.00 nm.
        private long ZeroOffset = TrueZero - 300;
        private double StartWaveLen = 0;

        public Monochromator()
        {
            Position();
        }

        public string Command(string line)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            string[] part = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            long position = Position();
            try
            {
                switch (part[0].ToUpperInvariant())
                {
                    case "ID?":
                        return "7IMS,IMS300,21,7\r";
                    case "POS?":
                        return position + "," + (Moving ? "1" : "0") + "\r";
                    case "MOV":
                        long target = long.Parse(part[1], inv);
                        if (target < 0 || target > MaxPosition)
                            return "ERR\r";
                        From = position;
                        To = target;
                        MoveStart = Clock.ElapsedMilliseconds;
                        // 20 ms to start and stop, then 100 steps per ms at each unit of speed.
                        MoveTime = 20 + Math.Abs(To - From) / (Speed * 100);
                        return "OK\r";
                    case "SPD?":
                        return Speed + "\r";
                    case "SPD":
                        short speed = short.Parse(part[1], inv);
                        if (speed < 1 || speed > 10)
                            return "ERR\r";
                        Speed = speed;
                        return "OK\r";
                    case "PAR?":
                        switch (part[1].ToUpperInvariant())
                        {
                            case "ZERO":
                                return ZeroOffset + "\r";
                            case "START":
                                return StartWaveLen.ToString("R", inv) + "\r";
                            case "STEP":
                                return TrueStep.ToString("R", inv) + "\r";
                        }
                        return "ERR\r";
                    case "PAR":
                        switch (part[1].ToUpperInvariant())
                        {
                            case "ZERO":
                                ZeroOffset = long.Parse(part[2], inv);
                                return "OK\r";
                            case "START":
                                StartWaveLen = double.Parse(part[2], inv);
                                return "OK\r";
                        }
                        return "ERR\r";
                }
            }
            catch (Exception)
            {
            }
            return "ERR\r";
        }

        /// <summary>
        /// The step position now, part way along a running move, and the true wavelength it passes
        /// put on the bench. Whether the motor still runs is read from the same instant, so a
        /// position part way along never comes with a stopped motor.
        /// </summary>
        private long Position()
        {
            long elapsed = Clock.ElapsedMilliseconds - MoveStart;
            Moving = elapsed < MoveTime;
            long position = Moving ? From + (To - From) * elapsed / MoveTime : To;
            Bench.Wavelength = (position - TrueZero) * TrueStep;
            return position;
        }
    }
}
