/*
 * Holds one drawable point as a thickness, a position and a System.Drawing.Point, each kept in a
 * plain backing field with no checks. The class is marked serializable, so PublicData.Clone can
 * deep-copy lists of it through BinaryFormatter.
 */
using System;
using System.Drawing;

namespace 钢筋检测分析软件
{
    [Serializable]
    public  class DrawImagePoint
    {
        private int _thick;
        private int _position;
        private Point _point;

        public int Thick
        {
            get
            {
                return _thick;
            }

            set
            {
                _thick = value;
            }
        }

        public int Position
        {
            get
            {
                return _position;
            }

            set
            {
                _position = value;
            }
        }

        public Point Point
        {
            get
            {
                return _point;
            }

            set
            {
                _point = value;
            }
        }
    }
}
