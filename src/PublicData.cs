/*
 * Holds application-wide state in static fields: one list per record type, a raw byte buffer, four
 * offset values, the executable name and the file passed on the command line. Static helpers give
 * the largest, smallest and mean Thick of PointInfo or PointJGJ lists. Clone deep-copies an object
 * graph by serializing it into memory with BinaryFormatter and reading it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
namespace 钢筋检测分析软件
{
    public class PublicData
    {
        public static List<DataNormal> listDataNormal = new List<DataNormal>();
        public static List<DataGrid> listDataGrid = new List<DataGrid>();
        public static List<DataProfile> listDataProfile = new List<DataProfile>();
        public static List<DataJGJ> listDataJGJ = new List<DataJGJ>();
        public static List<DataSignal> listDataSignal = new List<DataSignal>();
        public static List<DataImage> listDataImage = new List<DataImage>();
        public static List<DataThick> listDataThick = new List<DataThick>();
        public static List<DataDiam> listDataDiam = new List<DataDiam>();
        public static List<DataLine> listDataLine = new List<DataLine>();
        public static List<DataGridC> listDataGridC = new List<DataGridC>();
        public static List<DataProfileC> listDataProfileC = new List<DataProfileC>();
        public static List<DataPlane> listDataPlane = new List<DataPlane>();
        public static List<byte> listByteData = new List<byte>();

        /// <summary>
        /// Positive and negative offsets for Liang and Ban; they stay 0 until assigned.
        /// </summary>
        public static int offsetPositiveLiang;
        public static int offsetNegativeLiang;
        public static int offsetPositiveBan;
        public static int offsetNegativeBan;

        /// <summary>
        /// Default name, replaced in Program.Main when the command line does not name an existing
        /// file.
        /// </summary>
        public static string exeName = "钢筋扫描仪分析软件.exe";

        public static string offsetDataPath;

        /// <summary>
        /// Set by Program.Main to the full path of an existing file given on the command line,
        /// otherwise to "".
        /// </summary>
        public static string DoubleClickFilePath;

        public static int MaxThick(List<PointInfo> points)
        {
            // An empty list yields 0 instead of letting Max throw InvalidOperationException; a
            // null list still throws on Count.
            if (points.Count <= 0)
            {
                return 0;
            }
            else
            {
                List<int> thicks = new List<int>();
                foreach (PointInfo item in points)
                {
                    thicks.Add(item.Thick);
                }
                return thicks.Max();
            }
        }
        public static int MinThick(List<PointInfo> points)
        {
            // Same guard as MaxThick: an empty list yields 0 rather than an exception from Min.
            if (points.Count <= 0)
            {
                return 0;
            }
            else
            {
                List<int> thicks = new List<int>();
                foreach (PointInfo item in points)
                {
                    thicks.Add(item.Thick);
                }
                return thicks.Min();
            }
        }
        /// <summary>
        /// Has no empty check, so an empty list makes Average throw InvalidOperationException; for
        /// Thick values 20, 25 and 30 the result is 25.0.
        /// </summary>
        public static double AveThick(List<PointInfo> points)
        {
            List<int> thicks = new List<int>();
            foreach (PointInfo item in points)
            {
                thicks.Add(item.Thick);
            }
            return thicks.Average();
        }

        /// <summary>
        /// The JGJ helpers have no empty check, so Max, Min and Average throw
        /// InvalidOperationException when given an empty list.
        /// </summary>
        public static int MaxThickJGJ(List<PointJGJ> points)
        {
            List<int> thicks = new List<int>();
            foreach (PointJGJ item in points)
            {
                thicks.Add(item.Thick);
            }
            return thicks.Max();
        }
        public static int MinThickJGJ(List<PointJGJ> points)
        {
            List<int> thicks = new List<int>();
            foreach (PointJGJ item in points)
            {
                thicks.Add(item.Thick);
            }
            return thicks.Min();
        }
        public static double AveThickJGJ(List<PointJGJ> points)
        {
            List<int> thicks = new List<int>();
            foreach (PointJGJ item in points)
            {
                thicks.Add(item.Thick);
            }
            return thicks.Average();
        }


        /// <summary>
        /// Every type in the graph must be marked [Serializable] or Serialize throws. The result is
        /// cast with as, so an object that is not a List&lt;T&gt; comes back as null.
        /// </summary>
        public static List<T> Clone<T>(object List)
        {
            using (Stream objStream = new MemoryStream())
            {
                //利用 System.Runtime.Serialization序列化与还序列化实体类，使其深度克隆
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objStream, List);
                // The stream is rewound after writing; without this, Deserialize would start
                // reading at the end of the data.
                objStream.Seek(0, SeekOrigin.Begin);
                return formatter.Deserialize(objStream) as List<T>;
            }
        }
    }
}
