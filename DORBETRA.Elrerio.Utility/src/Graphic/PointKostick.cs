using System.Drawing;

namespace DORBETRA.Elrerio.Utility.Graphic
{
    /// <summary>
    /// Data holder for one drawn variable. It has no logic, and unset members keep their defaults:
    /// 0, a (0,0) Point, null strings and false.
    /// </summary>
    public class PointKostick
    {
        /// <summary>
        /// Gets or sets the degress.
        /// </summary>
        /// <value>
        /// The degress.
        /// </value>
        public decimal Degress { get; set; }

        /// <summary>
        /// Gets or sets the pi.
        /// </summary>
        /// <value>
        /// The pi.
        /// </value>
        public int PIs { get; set; }

        /// <summary>
        /// Gets or sets the divs.
        /// </summary>
        /// <value>
        /// The divs.
        /// </value>
        public int Divs { get; set; }

        /// <summary>
        /// Gets or sets the point0.
        /// </summary>
        /// <value>
        /// The point0.
        /// </value>
        public Point Point0 { get; set; }

        /// <summary>
        /// Gets or sets the point1.
        /// </summary>
        /// <value>
        /// The point1.
        /// </value>
        public Point Point1 { get; set; }

        /// <summary>
        /// Gets or sets the point2.
        /// </summary>
        /// <value>
        /// The point2.
        /// </value>
        public Point Point2 { get; set; }

        /// <summary>
        /// Gets or sets the point3.
        /// </summary>
        /// <value>
        /// The point3.
        /// </value>
        public Point Point3 { get; set; }

        /// <summary>
        /// Gets or sets the point4.
        /// </summary>
        /// <value>
        /// The point4.
        /// </value>
        public Point Point4 { get; set; }

        /// <summary>
        /// Gets or sets the point5.
        /// </summary>
        /// <value>
        /// The point5.
        /// </value>
        public Point Point5 { get; set; }

        /// <summary>
        /// Gets or sets the point6.
        /// </summary>
        /// <value>
        /// The point6.
        /// </value>
        public Point Point6 { get; set; }

        /// <summary>
        /// Gets or sets the point7.
        /// </summary>
        /// <value>
        /// The point7.
        /// </value>
        public Point Point7 { get; set; }

        /// <summary>
        /// Gets or sets the point8.
        /// </summary>
        /// <value>
        /// The point8.
        /// </value>
        public Point Point8 { get; set; }

        /// <summary>
        /// Gets or sets the point9.
        /// </summary>
        /// <value>
        /// The point9.
        /// </value>
        public Point Point9 { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public int Position { get; set; }

        /// <summary>
        /// Gets or sets the degress center.
        /// </summary>
        /// <value>
        /// The degress center.
        /// </value>
        public decimal DegressCenter { get; set; }

        /// <summary>
        /// Gets or sets the pi center.
        /// </summary>
        /// <value>
        /// The pi center.
        /// </value>
        public int PIsCenter { get; set; }

        /// <summary>
        /// Gets or sets the divs center.
        /// </summary>
        /// <value>
        /// The divs center.
        /// </value>
        public int DivsCenter { get; set; }

        /// <summary>
        /// Gets or sets the label psi.
        /// </summary>
        /// <value>
        /// The label psi.
        /// </value>
        public string LabelPsi { get; set; }

        /// <summary>
        /// Gets or sets the label psi description.
        /// </summary>
        /// <value>
        /// The label psi description.
        /// </value>
        public string LabelPsiDesc { get; set; }

        /// <summary>
        /// Gets or sets the point label.
        /// </summary>
        /// <value>
        /// The point label.
        /// </value>
        public Point PointLabel { get; set; }

        /// <summary>
        /// Gets or sets the point family top.
        /// </summary>
        /// <value>
        /// The point family top.
        /// </value>
        public Point PointFamilyTop { get; set; }

        /// <summary>
        /// Gets or sets the point psi desc top.
        /// </summary>
        /// <value>
        /// The point psi desc top.
        /// </value>
        public Point PointPsiDescTop { get; set; }

        /// <summary>
        /// Gets or sets the point psi desc center.
        /// </summary>
        /// <value>
        /// The point psi desc center.
        /// </value>
        public Point PointPsiDescCenter { get; set; }

        /// <summary>
        /// Gets or sets the point psi top.
        /// </summary>
        /// <value>
        /// The point psi top.
        /// </value>
        public Point PointPsiTop { get; set; }

        /// <summary>
        /// Gets or sets the point psi bottom.
        /// </summary>
        /// <value>
        /// The point psi bottom.
        /// </value>
        public Point PointPsiBottom { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is key.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is key; otherwise, <c>false</c>.
        /// </value>
        public bool IsKey { get; set; }

        /// <summary>
        /// Gets or sets the value profile.
        /// </summary>
        /// <value>
        /// The value profile.
        /// </value>
        public int ValueProfile { get; set; }

        /// <summary>
        /// Gets or sets the value person.
        /// </summary>
        /// <value>
        /// The value person.
        /// </value>
        public int ValuePerson { get; set; }
    }
}
