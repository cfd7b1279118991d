/*
 * PointKostick carries the values for one plotted point of a report drawing: angle and division
 * numbers, ten positions, label text and positions, a key flag and two integer values. Each member
 * is a property over a private field with no checks or derived values, so the code that fills it
 * sets every range and meaning. Unset members keep their defaults: zero, false, null strings and
 * Point.Empty.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using System.Drawing;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// A mutable class, so every reference to one instance sees the same values; copy it field by
    /// field if a separate point is needed.
    /// </summary>
    public class PointKostick
    {
        private decimal _Degress;
        /// <summary>
        /// Decimal, unlike the int PIs and Divs beside it, so fractional values are kept exactly.
        /// </summary>
        public decimal Degress
        {
            get { return _Degress; }
            set { _Degress = value; }
        }

        private int _Pis;
        public int PIs
        {
            get { return _Pis; }
            set { _Pis = value; }
        }

        private int _Divs;
        public int Divs
        {
            get { return _Divs; }
            set { _Divs = value; }
        }
        /// <summary>
        /// Point is a struct, so each getter returns a copy; to move a point, assign a whole new
        /// Point, since changing X or Y on the getter result does not compile.
        /// </summary>
        private System.Drawing.Point _Point0;
        public System.Drawing.Point Point0
        {
            get { return _Point0; }
            set { _Point0 = value; }
        }

        /// <summary>
        /// Point0 through Point9 are ten separate properties rather than an array, so code that
        /// walks them has to name each one.
        /// </summary>
        private System.Drawing.Point _Point1;
        public System.Drawing.Point Point1
        {
            get { return _Point1; }
            set { _Point1 = value; }
        }

        private System.Drawing.Point _Point2;
        public System.Drawing.Point Point2
        {
            get { return _Point2; }
            set { _Point2 = value; }
        }

        private System.Drawing.Point _Point3;
        public System.Drawing.Point Point3
        {
            get { return _Point3; }
            set { _Point3 = value; }
        }

        private System.Drawing.Point _Point4;
        public System.Drawing.Point Point4
        {
            get { return _Point4; }
            set { _Point4 = value; }
        }

        private System.Drawing.Point _Point5;
        public System.Drawing.Point Point5
        {
            get { return _Point5; }
            set { _Point5 = value; }
        }

        private System.Drawing.Point _Point6;
        public System.Drawing.Point Point6
        {
            get { return _Point6; }
            set { _Point6 = value; }
        }

        private System.Drawing.Point _Point7;
        public System.Drawing.Point Point7
        {
            get { return _Point7; }
            set { _Point7 = value; }
        }

        private System.Drawing.Point _Point8;
        public System.Drawing.Point Point8
        {
            get { return _Point8; }
            set { _Point8 = value; }
        }

        private System.Drawing.Point _Point9;
        public System.Drawing.Point Point9
        {
            get { return _Point9; }
            set { _Point9 = value; }
        }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        private int _Position;
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// The Center members mirror Degress, PIs and Divs with the same types but are stored
        /// separately, so setting one set leaves the other unchanged.
        /// </summary>
        private decimal _DegressCenter;
        public decimal DegressCenter
        {
            get { return _DegressCenter; }
            set { _DegressCenter = value; }
        }

        private int _PIsCenter;
        public int PIsCenter
        {
            get { return _PIsCenter; }
            set { _PIsCenter = value; }
        }

        private int _DivsCenter;
        public int DivsCenter
        {
            get { return _DivsCenter; }
            set { _DivsCenter = value; }
        }

        /// <summary>
        /// Both label strings start as null, not empty, until a caller sets them.
        /// </summary>
        private string _LabelPsi;
        public string LabelPsi
        {
            get { return _LabelPsi; }
            set { _LabelPsi = value; }
        }

        private string _LabelPsiDesc;
        public string LabelPsiDesc
        {
            get { return _LabelPsiDesc; }
            set { _LabelPsiDesc = value; }
        }

        /// <summary>
        /// The six label and PSI positions default to Point.Empty, that is (0,0), so an unset one
        /// cannot be told apart from one set to the origin.
        /// </summary>
        private System.Drawing.Point _PointLabel;
        public System.Drawing.Point PointLabel
        {
            get { return _PointLabel; }
            set { _PointLabel = value; }
        }

        private System.Drawing.Point _PointFamilyTop;
        public System.Drawing.Point PointFamilyTop
        {
            get { return _PointFamilyTop; }
            set { _PointFamilyTop = value; }
        }

        private System.Drawing.Point _PointPsiDescTop;
        public System.Drawing.Point PointPsiDescTop
        {
            get { return _PointPsiDescTop; }
            set { _PointPsiDescTop = value; }
        }

        private System.Drawing.Point _PointPsiDescCenter;
        public System.Drawing.Point PointPsiDescCenter
        {
            get { return _PointPsiDescCenter; }
            set { _PointPsiDescCenter = value; }
        }

        private System.Drawing.Point _PointPsiTop;
        public System.Drawing.Point PointPsiTop
        {
            get { return _PointPsiTop; }
            set { _PointPsiTop = value; }
        }

        private System.Drawing.Point _PointPsiBottom;
        public System.Drawing.Point PointPsiBottom
        {
            get { return _PointPsiBottom; }
            set { _PointPsiBottom = value; }
        }


        /// <summary>
        /// Defaults to false; nothing in this class sets it from the other values.
        /// </summary>
        private bool _IsKey;
        public bool IsKey
        {
            get { return _IsKey; }
            set { _IsKey = value; }
        }

        /// <summary>
        /// ValueProfile and ValuePerson are two independent ints, both 0 until set; the class does
        /// not compare or combine them.
        /// </summary>
        private int _ValueProfile;
        public int ValueProfile
        {
            get { return _ValueProfile; }
            set { _ValueProfile = value; }
        }

        private int _ValuePerson;
        public int ValuePerson
        {
            get { return _ValuePerson; }
            set { _ValuePerson = value; }
        }
    }

}
