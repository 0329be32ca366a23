// Stand-in for System.IO.Ports.SerialPort: Mono's never raises DataReceived and cannot open a
// pseudo-terminal. It is compiled into each assembly that opens a COM port, where it takes the
// place of System.dll's type. Open connects to the instrument stand-in that stubs/Ports.ini names
// for the port; each line written (ended by '\r' or '\n') goes to it, and its reply comes back
// through DataReceived on another thread, as from a real port, after the time it
// takes on the line.
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        private Stubs.IInstrument Instrument;
        private readonly StringBuilder Line = new StringBuilder();
        private readonly StringBuilder Received = new StringBuilder();
        private Task Delivery = Task.FromResult(0);

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public Handshake Handshake { get; set; } = Handshake.None;
        public bool DtrEnable { get; set; }
        public int ReadBufferSize { get; set; } = 4096;
        public int WriteBufferSize { get; set; } = 2048;
        public int ReceivedBytesThreshold { get; set; } = 1;

        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return Instrument != null; }
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            Instrument = Stubs.Ports.Open(PortName);
            if (Instrument == null)
                throw new IOException("The port '" + PortName + "' does not exist.");
            Line.Clear();
        }

        public void Close()
        {
            Instrument = null;
        }

        public void Write(string text)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            foreach (char c in text)
            {
                if (c != '\r' && c != '\n')
                {
                    Line.Append(c);
                    continue;
                }
                if (Line.Length == 0)
                    continue;
                string reply = Instrument.Command(Line.ToString());
                Line.Clear();
                if (reply != null)
                    Delivery = Delivery.ContinueWith(t => Deliver(reply));
            }
        }

        public string ReadExisting()
        {
            lock (Received)
            {
                string text = Received.ToString();
                Received.Clear();
                return text;
            }
        }

        private void Deliver(string reply)
        {
            // The reply takes its time on the line: ten bits a character at the baud rate.
            Thread.Sleep(reply.Length * 10000 / BaudRate + 1);
            lock (Received)
            {
                Received.Append(reply);
            }
            SerialDataReceivedEventHandler handler = DataReceived;
            if (handler != null)
                handler(this, new SerialDataReceivedEventArgs());
        }
    }
}
