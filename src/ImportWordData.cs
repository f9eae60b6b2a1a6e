using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// Records picked for the Word report, one list per record type, mirroring the lists in
    /// PublicData.
    /// </summary>
    public class ImportWordData
    {
        public static List<DataNormal> lsNormalChecked = new List<DataNormal>();
        public static List<DataGrid> lsGridChecked = new List<DataGrid>();
        public static List<DataProfile> lsProfileChecked = new List<DataProfile>();
        public static List<DataJGJ> lsJGJChecked = new List<DataJGJ>();
        public static List<DataSignal> lsSignalChecked = new List<DataSignal>();
        public static List<DataImage> lsImageChecked = new List<DataImage>();
        public static List<DataThick> lsThickChecked = new List<DataThick>();
        public static List<DataDiam> lsDiamChecked = new List<DataDiam>();
        public static List<DataLine> lsLineChecked = new List<DataLine>();
        public static List<DataGridC> lsGridCChecked = new List<DataGridC>();
        public static List<DataProfileC> lsProfileCChecked = new List<DataProfileC>();
        public static  List<DataPlane> lsPlaneChecked = new List<DataPlane>();

        /// <summary>
        /// Report mode set by the tick rules: 1 normal, grid, profile or signal records, 2 JGJ,
        /// 3 image, 7 line, grid or profile, 8 diameter, 9 plane, 10 thickness, 0 nothing ticked.
        /// </summary>
        public static int reportMode=0;

    }
}
