// Stand-in: the driver of the USB-1603 data acquisition card that the IDA4U control drives. It keeps
// what the control sends (start channel, gain list, the digital-output byte that picks voltage or
// current input and the high gain range per channel, the analog outputs) and BULK_READ returns
// 16-bit samples, low byte first, of the sampled channel: mid-scale 32768 plus the input times the
// channel's gain (2^index) times the nominal scale, 3276.8 counts per V (±10 V full scale) in
// voltage mode and 100 counts per µA in current mode, with 0.05 % noise. The input is the Keithley
// output wired to the card while it is on (a voltage source in V, a current source in µA), else the
// light on the bench.
using System;
using Stubs;

namespace usb1603DLL
{
    public static class XCDotNETAPI_usb1603
    {
        /// <summary>
        /// The analog outputs as last sent (V): channels 0 and 1 are the DC outputs, 2 the trigger
        /// output.
        /// </summary>
        public static readonly float[] AOValue = new float[3];

        private static int IntHandle;
        private static bool BlnOpen;
        private static bool BlnStart;
        private static byte BytStartCh = 14;
        private static byte BytDO;
        private static byte[] BytGainList = new byte[16];

        /// <summary>
        /// Each opening gets a new handle; calls with another handle do nothing.
        /// </summary>
        public static IntPtr OpenDevice(int iDevice)
        {
            IntHandle++;
            BlnOpen = true;
            BlnStart = false;
            return (IntPtr)IntHandle;
        }

        private static bool IsOpen(IntPtr hDevice)
        {
            return BlnOpen && hDevice == (IntPtr)IntHandle;
        }

        public static void CloseDevice(IntPtr hDevice)
        {
            if (IsOpen(hDevice))
            {
                BlnOpen = false;
                BlnStart = false;
            }
        }

        public static void ADStart(IntPtr hDevice)
        {
            if (IsOpen(hDevice))
                BlnStart = true;
        }

        public static void ADStop(IntPtr hDevice)
        {
            if (IsOpen(hDevice))
                BlnStart = false;
        }

        public static void VENDOR_REQUEST(IntPtr hDevice, byte bRequest)
        {
        }

        public static void ClearFIFO(IntPtr hDevice)
        {
        }

        /// <summary>
        /// Fills the buffer with samples of the start channel; false when the card is not open or
        /// not sampling.
        /// </summary>
        public static bool BULK_READ(IntPtr hDevice, byte[] bBuffer, int iLength, ref ulong lReturned)
        {
            if (!IsOpen(hDevice) || !BlnStart)
                return false;
            // The digital-output byte holds channel A in its low nibble and B in its high nibble:
            // bit 3 voltage input, bit 0 gain index 4-7. The gain list entry holds the rest of the
            // index in its high nibble.
            int iShift = BytStartCh == 15 ? 4 : 0;
            bool bVoltage = ((BytDO >> (iShift + 3)) & 1) == 1;
            int iGain = (BytGainList[BytStartCh & 15] >> 4) + ((BytDO >> iShift) & 1) * 4;
            double dInput = Bench.Light();
            if (Bench.SourceOn)
                dInput = Bench.SourceVoltage ? Bench.SourceLevel : Bench.SourceLevel * 1e6;
            double dCounts = 32768 + dInput * Math.Pow(2, iGain) * (bVoltage ? 3276.8 : 100);
            for (int i = 0; i + 1 < iLength; i += 2)
            {
                ushort uSample = (ushort)Math.Max(0, Math.Min(65535, Math.Round(dCounts * Bench.Noise(0.0005))));
                bBuffer[i] = (byte)(uSample & 0xFF);
                bBuffer[i + 1] = (byte)(uSample >> 8);
            }
            lReturned = (ulong)iLength;
            return true;
        }

        public static void DO(IntPtr hDevice, byte bValue)
        {
            if (IsOpen(hDevice))
                BytDO = bValue;
        }

        public static void SetGainList(IntPtr hDevice, byte[] bGainList)
        {
            if (IsOpen(hDevice))
                BytGainList = (byte[])bGainList.Clone();
        }

        public static void SetADStartCh(IntPtr hDevice, byte bChannel)
        {
            if (IsOpen(hDevice))
                BytStartCh = bChannel;
        }

        public static void SetADPGA(IntPtr hDevice)
        {
        }

        public static void SetADChanNum(IntPtr hDevice, byte bNumber)
        {
        }

        public static void SetADFre(IntPtr hDevice, float fFrequency)
        {
        }

        public static void SetADMode(IntPtr hDevice, byte bMode)
        {
        }

        public static void SetADClkSource(IntPtr hDevice, byte bSource)
        {
        }

        public static void AOVolCurOut(IntPtr hDevice, int iChannel, bool bCurrent, int iRange, int iOffset, float fValue)
        {
            if (IsOpen(hDevice) && iChannel >= 0 && iChannel < 3)
                AOValue[iChannel] = fValue;
        }
    }
}
