// Stand-in: the optical bench shared by the instrument stand-ins. One light source is seen through
// the 7IMS monochromator by every detector, and the Keithley 2400 output is wired to the USB-1603
// card's input for the 7IDA4 calibration.
using System;

namespace Stubs
{
    public static class Bench
    {
        /// <summary>
        /// The wavelength (nm) that the grating passes now. The monochromator stand-in sets it.
        /// </summary>
        public static double Wavelength;

        /// <summary>
        /// The Keithley 2400 output as the USB-1603 input sees it: on or off, voltage or current
        /// source, and its level in V or A.
        /// </summary>
        public static bool SourceOn;
        public static bool SourceVoltage = true;
        public static double SourceLevel;

        private static readonly Random Rnd = new Random();

        /// <summary>
        /// Light through the monochromator: the zero-order peak, 1 at 0 nm and 1.5 nm wide, on a
        /// small background.
        /// </summary>
        public static double Light()
        {
            return 0.02 + Math.Exp(-Wavelength * Wavelength / (2 * 1.5 * 1.5));
        }

        /// <summary>
        /// A random factor between 1 - fraction and 1 + fraction.
        /// </summary>
        public static double Noise(double fraction)
        {
            lock (Rnd)
            {
                return 1 + fraction * (Rnd.NextDouble() * 2 - 1);
            }
        }

        /// <summary>
        /// Puts the bench and every instrument back as shipped.
        /// </summary>
        public static void Reset()
        {
            Wavelength = 0;
            SourceOn = false;
            SourceVoltage = true;
            SourceLevel = 0;
            Ports.Reset();
        }
    }
}
