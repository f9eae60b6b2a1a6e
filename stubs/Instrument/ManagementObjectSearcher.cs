// Stand-in for System.Management (WMI), which does not run under Mono. Compiled into the program
// on non-Windows builds only. It answers the one query DataTransfer.MulGetHardwareInfo makes,
// "select * from Win32_PnPEntity", with the USB serial devices of this machine (/dev/ttyUSB*,
// /dev/ttyACM*) and the port of the instrument stand-in named by REBAR_INSTRUMENT_PORT, each named
// as Windows names a CH340 adapter: "USB-SERIAL CH340 (<device path>)".
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// The environment variable that names the path where the instrument stand-in
        /// (stubs/Instrument/instrument.py) links its pseudo-terminal.
        /// </summary>
        public const string PortVariable = "REBAR_INSTRUMENT_PORT";

        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (!queryString.EndsWith(" from Win32_PnPEntity"))
                throw new NotSupportedException(queryString);
            List<string> ports = new List<string>();
            ports.AddRange(Directory.GetFiles("/dev", "ttyUSB*"));
            ports.AddRange(Directory.GetFiles("/dev", "ttyACM*"));
            // Listed last, so DataTransfer (the last matching device wins) takes the stand-in.
            string standIn = Environment.GetEnvironmentVariable(PortVariable);
            if (!string.IsNullOrEmpty(standIn) && File.Exists(standIn))
                ports.Add(standIn);

            ManagementObjectCollection devices = new ManagementObjectCollection();
            foreach (string port in ports)
            {
                ManagementBaseObject device = new ManagementBaseObject();
                device.Properties["Name"] = new PropertyData("USB-SERIAL CH340 (" + port + ")");
                devices.Add(device);
            }
            return devices;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementBaseObject>
    {
    }

    public class ManagementBaseObject
    {
        private Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>();

        public Dictionary<string, PropertyData> Properties
        {
            get
            {
                return properties;
            }
        }
    }

    public class PropertyData
    {
        private object value;

        public PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get
            {
                return value;
            }
        }
    }
}
