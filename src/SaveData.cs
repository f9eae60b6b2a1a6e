/*
 * Holds twelve lists, one per measurement record type, as a single object that can be saved or
 * compared as a whole. A new instance has every list null until InitListData gives each an empty
 * list or CloneListData fills each from its PublicData counterpart. The properties are plain
 * accessors over the private fields, so callers read and replace whole lists through them, and no
 * list is created or copied on access.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// The content of a .zgjy file, one list per record type; RebarForm also keeps one as the
    /// baseline that IsDataChanged compares the PublicData lists with.
    /// </summary>
    [Serializable]
    public class SaveData
    {
        /// <summary>
        /// Runtime serialization of a [Serializable] type stores its fields by name and type, not
        /// its properties, so renaming, retyping or removing one of these fields changes what a
        /// serialized instance holds, and every element type in these lists must itself be
        /// serializable for the object to serialize.
        /// </summary>
        private List<DataNormal> _listNor;
        private List<DataJGJ> _listJGJ;
        private List<DataGrid> _listGrid;
        private List<DataProfile> _listProfile;
        private List<DataSignal> _listSignal;
        private List<DataImage> _listImage;
        private List<DataThick> _listThick;
        private List<DataDiam> _listDiam;
        private List<DataLine> _listLine;
        private List<DataGridC> _listGridC;
        private List<DataProfileC> _listProfileC;
        private List<DataPlane> _listPlane;

        /// <summary>
        /// Each property below only reads or replaces its field, and assigning swaps the whole list
        /// reference, so a caller that kept the previous list goes on using it unaffected; reading
        /// before any initialisation returns null.
        /// </summary>
        public List<DataNormal> ListNor
        {
            get
            {
                return _listNor;
            }

            set
            {
                _listNor = value;
            }
        }

        public List<DataJGJ> ListJGJ
        {
            get
            {
                return _listJGJ;
            }

            set
            {
                _listJGJ = value;
            }
        }

        public List<DataGrid> ListGrid
        {
            get
            {
                return _listGrid;
            }

            set
            {
                _listGrid = value;
            }
        }

        public List<DataProfile> ListProfile
        {
            get
            {
                return _listProfile;
            }

            set
            {
                _listProfile = value;
            }
        }

        public List<DataSignal> ListSignal
        {
            get
            {
                return _listSignal;
            }

            set
            {
                _listSignal = value;
            }
        }

        public List<DataImage> ListImage
        {
            get
            {
                return _listImage;
            }

            set
            {
                _listImage = value;
            }
        }

        public List<DataThick> ListThick
        {
            get
            {
                return _listThick;
            }

            set
            {
                _listThick = value;
            }
        }

        public List<DataDiam> ListDiam
        {
            get
            {
                return _listDiam;
            }

            set
            {
                _listDiam = value;
            }
        }

        public List<DataLine> ListLine
        {
            get
            {
                return _listLine;
            }

            set
            {
                _listLine = value;
            }
        }

        public List<DataGridC> ListGridC
        {
            get
            {
                return _listGridC;
            }

            set
            {
                _listGridC = value;
            }
        }

        public List<DataProfileC> ListProfileC
        {
            get
            {
                return _listProfileC;
            }

            set
            {
                _listProfileC = value;
            }
        }

        public List<DataPlane> ListPlane
        {
            get
            {
                return _listPlane;
            }

            set
            {
                _listPlane = value;
            }
        }

        /// <summary>
        /// Gives every list a new empty list.
        /// </summary>
        public void InitListData()
        {
            // Replaces all twelve lists with new empty ones and drops any held before, so
            // afterwards no property returns null and every list has a count of zero.
            ListNor = new List<DataNormal>();
            ListJGJ = new List<DataJGJ>();
            ListGrid = new List<DataGrid>();
            ListProfile = new List<DataProfile>();
            ListSignal = new List<DataSignal>();
            ListImage = new List<DataImage>();
            ListThick = new List<DataThick>();
            ListDiam = new List<DataDiam>();
            ListLine = new List<DataLine>();
            ListGridC = new List<DataGridC>();
            ListProfileC = new List<DataProfileC>();
            ListPlane = new List<DataPlane>();
        }

        /// <summary>
        /// Deep-copies each PublicData list into this object.
        /// </summary>
        public void CloneListData()
        {
            // Each list is set from PublicData.Clone of the PublicData list with the same element
            // type, so the type argument and the source list must match line by line; a record
            // type added to PublicData needs a field, a property and a line both here and in
            // InitListData to be kept.
            ListNor = PublicData.Clone<DataNormal>(PublicData.listDataNormal);
            ListJGJ = PublicData.Clone<DataJGJ>(PublicData.listDataJGJ);
            ListGrid = PublicData.Clone<DataGrid>(PublicData.listDataGrid);
            ListProfile = PublicData.Clone<DataProfile>(PublicData.listDataProfile);
            ListSignal = PublicData.Clone<DataSignal>(PublicData.listDataSignal);
            ListImage = PublicData.Clone<DataImage>(PublicData.listDataImage);
            ListThick = PublicData.Clone<DataThick>(PublicData.listDataThick);
            ListDiam = PublicData.Clone<DataDiam>(PublicData.listDataDiam);
            ListLine = PublicData.Clone<DataLine>(PublicData.listDataLine);
            ListGridC = PublicData.Clone<DataGridC>(PublicData.listDataGridC);
            ListProfileC = PublicData.Clone<DataProfileC>(PublicData.listDataProfileC);
            ListPlane = PublicData.Clone<DataPlane>(PublicData.listDataPlane);
        }
    }
}
