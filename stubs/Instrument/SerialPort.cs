// Stand-in for System.IO.Ports.SerialPort from System.dll, whose Mono version cannot serve
// DataTransfer (ReceivedBytesThreshold throws NotImplementedException, Open fails on a
// pseudo-terminal). Compiled into the program on non-Windows builds only, where this source type
// takes the place of System.dll's (warning CS0436 is suppressed in the csproj). It has just the
// members DataTransfer uses and does real I/O on the tty device named by PortName (a path such as
// /dev/ttyUSB0, or the link of the instrument stand-in) through libc: Open sets the line raw at
// BaudRate with the given framing (Linux termios values), a reader thread buffers what arrives and
// raises DataReceived. The event types are declared here too, because System.dll's
// SerialDataReceivedEventArgs has no public constructor.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        private SerialData eventType;

        public SerialDataReceivedEventArgs(SerialData eventType)
        {
            this.eventType = eventType;
        }

        public SerialData EventType
        {
            get
            {
                return eventType;
            }
        }
    }

    public class SerialPort
    {
        private string portName = "COM1";
        private int baudRate = 9600;
        private Parity parity = Parity.None;
        private int dataBits = 8;
        private StopBits stopBits = StopBits.One;
        private int receivedBytesThreshold = 1;
        private int readTimeout = -1;
        private Encoding encoding = Encoding.ASCII;
        private volatile int fd = -1;
        private Thread reader;
        private readonly List<byte> received = new List<byte>();

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName
        {
            get
            {
                return portName;
            }
            set
            {
                portName = value;
            }
        }

        /// <summary>
        /// The setters here only store the value, with no range check and no effect on an open port
        /// until the next Open; .NET's SerialPort rejects out-of-range values and applies a change
        /// to an open port at once.
        /// </summary>
        public int BaudRate
        {
            get
            {
                return baudRate;
            }
            set
            {
                baudRate = value;
            }
        }

        public Parity Parity
        {
            get
            {
                return parity;
            }
            set
            {
                parity = value;
            }
        }

        public int DataBits
        {
            get
            {
                return dataBits;
            }
            set
            {
                dataBits = value;
            }
        }

        public StopBits StopBits
        {
            get
            {
                return stopBits;
            }
            set
            {
                stopBits = value;
            }
        }

        public int ReceivedBytesThreshold
        {
            get
            {
                return receivedBytesThreshold;
            }
            set
            {
                receivedBytesThreshold = value;
            }
        }

        public int ReadTimeout
        {
            get
            {
                return readTimeout;
            }
            set
            {
                readTimeout = value;
            }
        }

        public Encoding Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                return fd >= 0;
            }
        }

        public int BytesToRead
        {
            get
            {
                lock (received)
                {
                    return received.Count;
                }
            }
        }

        public void Open()
        {
            // Opening a port that is already open opens the device again in this stub, whereas
            // .NET's SerialPort throws InvalidOperationException.
            int f = open(portName, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (f < 0)
                throw new IOException(portName + ": " + Error());
            byte[] termios = new byte[64];      // struct termios, c_cflag at offset 8
            tcgetattr(f, termios);
            cfmakeraw(termios);
            uint cflag = BitConverter.ToUInt32(termios, 8) & ~(CSIZE | CSTOPB | PARENB | PARODD);
            cflag |= CLOCAL | CREAD | (uint)(dataBits - 5) << 4;
            if (stopBits == StopBits.Two) cflag |= CSTOPB;
            if (parity == Parity.Even) cflag |= PARENB;
            // Mark and Space parity leave parity off in this stub, and StopBits.OnePointFive and
            // StopBits.None both give one stop bit; .NET supports Mark and Space and throws for
            // StopBits.None.
            if (parity == Parity.Odd) cflag |= PARENB | PARODD;
            BitConverter.GetBytes(cflag).CopyTo(termios, 8);
            cfsetspeed(termios, (uint)baudRate);
            if (tcsetattr(f, 0, termios) < 0 || fcntl(f, F_SETFL, 0) < 0)
            {
                string error = Error();
                close(f);
                throw new IOException(portName + ": " + error);
            }
            received.Clear();
            fd = f;
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        public void Close()
        {
            int f = fd;
            if (f < 0)
                return;
            fd = -1;
            // The reader sees fd < 0 within one poll interval. Close may also be called from a
            // DataReceived handler, that is on the reader thread itself, which must not wait for
            // itself.
            if (Thread.CurrentThread != reader)
                reader.Join();
            close(f);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (fd < 0)
                throw new InvalidOperationException("The port is closed.");
            while (count > 0)
            {
                byte[] part = new byte[count];
                Array.Copy(buffer, offset, part, 0, count);
                int n = write(fd, part, (IntPtr)count);
                if (n < 0)
                    throw new IOException(portName + ": " + Error());
                offset += n;
                count -= n;
            }
        }

        public void Write(string text)
        {
            byte[] bytes = encoding.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Takes up to count buffered bytes, waiting up to ReadTimeout for the first one.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return 0;
            // Whether the port is open is not checked here: with nothing buffered this waits out
            // ReadTimeout, where .NET throws InvalidOperationException at once.
            lock (received)
            {
                if (received.Count == 0 && !Monitor.Wait(received, readTimeout))
                    throw new TimeoutException();
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            while (true)
            {
                int f = fd;
                if (f < 0)
                    return;
                PollFd p = new PollFd();
                p.fd = f;
                p.events = POLLIN;
                if (poll(ref p, 1, 100) <= 0)
                    continue;
                int n = read(f, chunk, (IntPtr)chunk.Length);
                // 0 or an error: the device is gone (for a pseudo-terminal, its master closed).
                if (n <= 0)
                    return;
                int buffered;
                lock (received)
                {
                    for (int i = 0; i < n; i++)
                        received.Add(chunk[i]);
                    buffered = received.Count;
                    Monitor.PulseAll(received);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && buffered >= receivedBytesThreshold)
                    handler(this, new SerialDataReceivedEventArgs(SerialData.Chars));
            }
        }

        private static string Error()
        {
            return Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error()));
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, F_SETFL = 4;
        private const uint CSIZE = 0x30, CSTOPB = 0x40, CREAD = 0x80, PARENB = 0x100, PARODD = 0x200, CLOCAL = 0x800;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)]
        private static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)]
        private static extern int tcsetattr(int fd, int actions, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")]
        private static extern IntPtr strerror(int errnum);
    }
}
