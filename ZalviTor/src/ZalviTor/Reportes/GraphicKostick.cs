/*
 * Renders a circular chart as JPEG bytes. The image is a 1050-pixel square with concentric value
 * rings, one spoke per config entry carrying ring points numbered 0 to 9, outer bands for each
 * spoke's label and description, an outer arc of grouped family captions, and closed lines joining
 * a profile value and a person value on every spoke. CreateGraphic validates the config and calls
 * DrawGraphic. DrawGraphic draws the rings, builds the spoke geometry once through GetPoints, and
 * hands that list to every later drawing step. Every position is computed around a fixed centre of
 * 525 pixels, and every radius comes from the sizes in GraphicKostickCustomize, so ring drawing
 * and point placement must use the same formula.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ZalviTor.Reportes
{  
    /// <summary>
    /// Holds no state of its own: every method is static, and drawing data travels through the
    /// Graphics, config, customize and point-list arguments.
    /// </summary>
    public class GraphicKostick
    {
        /// <summary>
        /// Pixels per inch set on the bitmap, so point-sized fonts are scaled by it: an 8 pt font
        /// is drawn about 8 × 192 / 72 ≈ 21 pixels high.
        /// </summary>
        const float resolution = 192;
        /// <summary>
        /// Degrees in a half turn; used as the numerator when turning an angle into a fraction of π
        /// and as the bound of the lower-half checks.
        /// </summary>
        const int radian = 180;
        /// <summary>
        /// Side of the square bitmap; the centre 525 used throughout is half of it.
        /// </summary>
        const int widthTotal = 1050;//px
        /// <summary>
        /// Point size of the spoke labels; GetPointPositionLabel also reuses it as a pixel offset.
        /// </summary>
        const int fontSizeLabelPsi = 12;
        const int fontSizeLabelPsiDesc = 7;
        const int fontSizeLabelPsiFamily = 8;

        /// <summary>
        /// Returns null when IsValid fails, with its message left in the out parameter; otherwise
        /// returns the bytes of the finished JPEG.
        /// </summary>
        public static byte[] CreateGraphic(GraphicKostickConfig config, out string message)
        {
            if (config.IsValid(out message))
            {                
                var custom = new GraphicKostickCustomize(widthTotal);
                using (var bitmap = new Bitmap(widthTotal, widthTotal))
                {
                    bitmap.SetResolution(resolution, resolution);
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        // A new bitmap's pixels are transparent, so the white fill sets the
                        // background before anything is drawn.
                        graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, widthTotal, widthTotal));
                        DrawGraphic(graphics, config, custom);
                    }
                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, ImageFormat.Jpeg);
                        return stream.ToArray();
                    }
                }
            }
            else
                return null;
        }
        /// <summary>
        /// Order matters: rings, spokes and labels come first so the value lines lie on top, and
        /// the person line is drawn last, above the profile line.
        /// </summary>
        private static void DrawGraphic(Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            DrawEllipses(g, config, custom);
            var points = GetPoints(config, custom);
            DrawLines(g, points, custom.PenLight);
            DrawNumbers(g, config, custom, points);
            DrawLabels(g, config, custom, points);
            // The profile line and its legend are skipped when the profile values add up to zero
            // or less.
            if (config.ValuesProfile.Sum() > 0) DrawProfile(g, config, points);
            DrawPerson(g, config, points);
        }

        private static void DrawEllipses(Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            // One ring per value from MinValue to MaxValue inclusive; ring i has radius 75 + 30·i
            // pixels, matching GetPointPosition.
            var count = config.MaxValue + 1;
            for (int i = config.MinValue; i < count; i++)
                DrawEllipse(g, custom, custom.PenLight, i);

            // Outer bands sit beyond ring 9 at radii 345 + 54 = 399, 345 + 120 = 465 and 345 + 165
            // = 510, the last drawn with the 2-pixel pen.
            DrawEllipseOuter(g, custom, custom.PenLight, custom.WidthEllipsePsi);
            DrawEllipseOuter(g, custom, custom.PenLight, custom.WidthEllipsePsiDesc);
            DrawEllipseOuter(g, custom, custom.PenDark, custom.WidthEllipseFamily);
            DrawEllipseAreaProfileInvalid(g, custom);
        }
        /// <summary>
        /// Builds the bounding square of a ring from its diameter 150 + 60·position centred on 525;
        /// for position 2 that is a 270-pixel square starting at 390.
        /// </summary>
        private static void DrawEllipse(Graphics g, GraphicKostickCustomize custom, Pen pen, int position)
        {
            var FactorSpace = custom.WidthEllipseInterline;
            var FactorEdit = custom.WidthEllipseInit;
            // Integer halving: with WidthEllipseInit 150 this gives 525 - 75 = 450.
            var FactorEditBegin = 525 - FactorEdit / 2;
            Point pointBegin = new Point() { X = FactorEditBegin - FactorSpace * position, Y = FactorEditBegin - FactorSpace * position };
            Size pointSize = new Size() { Width = FactorEdit + FactorSpace * position * 2, Height = FactorEdit + FactorSpace * position * 2 };
            var rectangleEllipse = new Rectangle(pointBegin, pointSize);
            g.DrawEllipse(pen, rectangleEllipse);
        }
        /// <summary>
        /// Draws a circle whose radius is the ring-9 radius 345 plus space, fixed at ring 9
        /// whatever config.MaxValue is.
        /// </summary>
        private static void DrawEllipseOuter(Graphics g, GraphicKostickCustomize custom, Pen pen, int space)
        {
            var FactorEdit = custom.WidthEllipseInit + custom.WidthEllipseInterline * 9 * 2;
            var FactorEditBegin = 525 - FactorEdit / 2;
            Point pointBegin = new Point() { X = FactorEditBegin - space, Y = FactorEditBegin - space };
            Size pointSize = new Size() { Width = FactorEdit + space * 2, Height = FactorEdit + space * 2 };
            var rectangleEllipse = new Rectangle(pointBegin, pointSize);
            g.DrawEllipse(pen, rectangleEllipse);
        }
        /// <summary>
        /// Draws one wide translucent circle of radius 75 + 30·4.5 = 210 with a 90-pixel pen, so
        /// the centred stroke covers radii 165 to 255, the band from ring 3 to ring 6.
        /// </summary>
        private static void DrawEllipseAreaProfileInvalid(Graphics g, GraphicKostickCustomize custom)
        {
            Color myColor = Color.FromArgb(50, Color.Gray);
            Pen myPen = new Pen(myColor, custom.WidthEllipseInterline * 3);
            var FactorEdit = custom.WidthEllipseInit + (int)(custom.WidthEllipseInterline * 4.5 * 2);
            var FactorEditBegin = 525 - FactorEdit / 2;
            Point pointBegin = new Point() { X = FactorEditBegin, Y = FactorEditBegin };
            Size pointSize = new Size() { Width = FactorEdit, Height = FactorEdit };
            var rectangleEllipse = new Rectangle(pointBegin, pointSize);
            g.DrawEllipse(myPen, rectangleEllipse);
        }

        /// <summary>
        /// Builds one PointKostick per spoke, numbered from 1 and stepping add degrees from init.
        /// With CountPsi 20, add is 18, middle 9, init -(1 + 5)·18 = -108 and lastDegree 234,
        /// giving 20 spokes at -108, -90, …, 234. GDI+ angles grow clockwise because y points down,
        /// so -90 is straight up.
        /// </summary>
        private static List<PointKostick> GetPoints(GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            var position = 0;
            // Integer division, so the step is truncated when CountPsi does not divide 360.
            int add = 360 / config.CountPsi;
            int middle = add / 2;
            double init = -1 * (1 + Math.Truncate(config.CountPsi / 4.0)) * add;
            var lastDegree = 360 + (init - add);
            var degree = (int)init;
            var result = new List<PointKostick>();
            // Stops one step short of a full turn from init, so the starting angle is not
            // repeated.
            while (degree <= lastDegree)
            {
                result.Add(GetPoint(config, custom, degree, degree + middle, ++position));
                degree += add;
            }
            return result;
        }
        /// <summary>
        /// Reads each config array at index position - 1, so every array needs at least one entry
        /// per spoke. Ring points 0-9 lie along the spoke angle; the label and band points lie
        /// along the bisector degress + middle.
        /// </summary>
        private static PointKostick GetPoint(GraphicKostickConfig config, GraphicKostickCustomize custom, decimal degress, decimal degressCenter, int position)
        {
            var point = new PointKostick()
            {
                Position = position,
                Degress = degress,
                LabelPsi = config.StringsVarPsi[position - 1],
                LabelPsiDesc = config.StringsVarPsiDesc[position - 1],
                DegressCenter = degressCenter,
                IsKey = config.KeysProfile[position - 1],
                ValueProfile = config.ValuesProfile[position - 1],
                ValuePerson = config.ValuesPerson[position - 1],
            };
            // PIs and Divs must be set before the GetPointPosition calls, which read them.
            CalculateRadianes(point);
            point.Point0 = GetPointPosition(custom, point, 0);
            point.Point1 = GetPointPosition(custom, point, 1);
            point.Point2 = GetPointPosition(custom, point, 2);
            point.Point3 = GetPointPosition(custom, point, 3);
            point.Point4 = GetPointPosition(custom, point, 4);
            point.Point5 = GetPointPosition(custom, point, 5);
            point.Point6 = GetPointPosition(custom, point, 6);
            point.Point7 = GetPointPosition(custom, point, 7);
            point.Point8 = GetPointPosition(custom, point, 8);
            point.Point9 = GetPointPosition(custom, point, 9);
            // The bisector fractions must be set before SetPointPositionCenter reads them.
            CalculateRadianesCenter(point);
            point.PointLabel = GetPointPositionLabel(custom, point);
            SetPointPositionCenter(custom, point);
            return point;
        }
        /// <summary>
        /// Expresses the spoke angle as PIs·π/Divs by trying posPi = 1, 2, … until 180·posPi /
        /// Degress is whole. For -108, 180/-108 and 360/-108 are fractional, but 540/-108 = -5, so
        /// PIs 3 and Divs -5 give 3π/-5 = -108°. The degrees are whole numbers, so the recursion
        /// ends by posPi = |Degress| at the latest.
        /// </summary>
        private static void CalculateRadianes(PointKostick point, int posPi = 1)
        {
            // A zero angle divides by 1 instead, giving 180, which is stored as 1080 so the angle
            // becomes π/1080, close to zero.
            var result = (decimal)(radian * posPi) / (point.Degress == 0 ? 1 : point.Degress);
            if (Math.Truncate(result) == result)
            {
                point.PIs = posPi;
                point.Divs = (int)result == radian ? 1080 : (int)result;
            }
            else
                CalculateRadianes(point, posPi + 1);
        }
        /// <summary>
        /// Same search as CalculateRadianes, applied to the bisector angle.
        /// </summary>
        private static void CalculateRadianesCenter(PointKostick point, int posPi = 1)
        {
            var result = (decimal)(radian * posPi) / (point.DegressCenter == 0 ? 1 : point.DegressCenter);
            if (Math.Truncate(result) == result)
            {
                point.PIsCenter = posPi;
                point.DivsCenter = (int)result == radian ? 1080 : (int)result;
            }
            else
                CalculateRadianesCenter(point, posPi + 1);
        }
        /// <summary>
        /// Places a point on ring position along the spoke at radius 75 + 30·position + radioPluss.
        /// Ring 9 at -90° gives radius 345 and (525, 180). Coordinates are truncated toward zero
        /// before the centre is added.
        /// </summary>
        private static Point GetPointPosition(GraphicKostickCustomize custom, PointKostick point, int position, int radioPluss = 0)
        {
            int radius = custom.WidthEllipseInit / 2 + custom.WidthEllipseInterline * position + radioPluss;
            double tr = point.PIs * Math.PI / point.Divs;
            double x = radius * Math.Cos(tr);
            double y = radius * Math.Sin(tr);
            var center = 525;
            return new Point((int)x + center, (int)y + center);
        }
        /// <summary>
        /// Anchors the spoke label one spacing beyond ring 9 (radius 375), shifted 12 pixels left
        /// and up so the text's top-left corner sits before the spot.
        /// </summary>
        private static Point GetPointPositionLabel(GraphicKostickCustomize custom, PointKostick point)
        {
            Point pointPosition = GetPointPosition(custom, point, 9, custom.WidthEllipseInterline);
            int spacingTextPsi = fontSizeLabelPsi;
            pointPosition.X -= spacingTextPsi;
            pointPosition.Y -= spacingTextPsi;
            return pointPosition;
        }
        /// <summary>
        /// Places the band points on the bisector between this spoke and the next, measured from
        /// the ring-9 radius 345: PsiBottom at 345, PsiTop at 399, PsiDescCenter at 432, PsiDescTop
        /// at 465 and FamilyTop at 510.
        /// </summary>
        private static void SetPointPositionCenter(GraphicKostickCustomize custom, PointKostick point)
        {
            int widthEllipseFamily = custom.WidthEllipseFamily;
            int widthEllipsePsiDesc = custom.WidthEllipsePsiDesc;

            // Halfway across the description band: 120 - (120 - 54) / 2 = 87 beyond ring 9.
            int middlePsiDesc = custom.WidthEllipsePsiDesc - (custom.WidthEllipsePsiDesc - custom.WidthEllipsePsi) / 2;
            int positionPsi = custom.WidthEllipsePsi;
            int positionCenter = 0;

            int center = 525;
            int radioFullBase = custom.WidthEllipseInit / 2 + custom.WidthEllipseInterline * 9;
            int radioFamily = radioFullBase + widthEllipseFamily;
            int radioPsiDesc = radioFullBase + widthEllipsePsiDesc;
            int radioPsiDescMiddle = radioFullBase + middlePsiDesc;
            int radioPsi = radioFullBase + positionPsi;
            int radioCenter = radioFullBase + positionCenter;

            double tr = point.PIsCenter * Math.PI / point.DivsCenter;
            double xFamily = radioFamily * Math.Cos(tr);
            double yFamily = radioFamily * Math.Sin(tr);
            double xPsiDesc = radioPsiDesc * Math.Cos(tr);
            double yPsiDesc = radioPsiDesc * Math.Sin(tr);
            double xPsiDescMiddle = radioPsiDescMiddle * Math.Cos(tr);
            double yPsiDescMiddle = radioPsiDescMiddle * Math.Sin(tr);
            double xPsi = radioPsi * Math.Cos(tr);
            double yPsi = radioPsi * Math.Sin(tr);
            double xCenter = radioCenter * Math.Cos(tr);
            double yCenter = radioCenter * Math.Sin(tr);
            point.PointFamilyTop = new Point((int)xFamily + center, (int)yFamily + center);
            point.PointPsiDescTop = new Point((int)xPsiDesc + center, (int)yPsiDesc + center);
            point.PointPsiDescCenter = new Point((int)xPsiDescMiddle + center, (int)yPsiDescMiddle + center);
            point.PointPsiTop = new Point((int)xPsi + center, (int)yPsi + center);
            point.PointPsiBottom = new Point((int)xCenter + center, (int)yCenter + center);
        }

        /// <summary>
        /// Each spoke gets a line from ring 0 to ring 9, plus a divider on its bisector from radius
        /// 345 to 465 that separates neighbouring label cells.
        /// </summary>
        private static void DrawLines(Graphics g, List<PointKostick> points, Pen pen)
        {
            foreach (var point in points)
            {
                g.DrawLine(pen, point.Point0, point.Point9);
                g.DrawLine(pen, point.PointPsiBottom, point.PointPsiDescTop);
            }
        }
        /// <summary>
        /// Writes ring numbers at the ring points; spokes whose label is in StringsVarPsiInverse
        /// count down from 9 at the inner ring, the same mirroring PointByValueGet applies to
        /// values.
        /// </summary>
        private static void DrawNumbers(Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            int fontSize = 6;
            // Only the ring-0 digit is nudged 3 pixels left and up; the other digits have their
            // top-left corner on the ring point.
            var pointCenter = new Point() { X = fontSize / 2, Y = fontSize / 2 };
            var font = new Font(custom.FontFamily, fontSize);
            var brush = new SolidBrush(Color.Gray);
            foreach (var point in points)
            {
                bool isInverse = config.StringsVarPsiInverse.Contains(point.LabelPsi);
                g.DrawString((isInverse ? 9 : 0).ToString(), font, brush, Point.Subtract(point.Point0, new Size(pointCenter)));
                g.DrawString((isInverse ? 8 : 1).ToString(), font, brush, point.Point1);
                g.DrawString((isInverse ? 7 : 2).ToString(), font, brush, point.Point2);
                g.DrawString((isInverse ? 6 : 3).ToString(), font, brush, point.Point3);
                g.DrawString((isInverse ? 5 : 4).ToString(), font, brush, point.Point4);
                g.DrawString((isInverse ? 4 : 5).ToString(), font, brush, point.Point5);
                g.DrawString((isInverse ? 3 : 6).ToString(), font, brush, point.Point6);
                g.DrawString((isInverse ? 2 : 7).ToString(), font, brush, point.Point7);
                g.DrawString((isInverse ? 1 : 8).ToString(), font, brush, point.Point8);
                g.DrawString((isInverse ? 0 : 9).ToString(), font, brush, point.Point9);
            }
        }
        private static void DrawLabels(Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            var fontLabelPsi = new Font(custom.FontFamily, fontSizeLabelPsi);
            var fontLabelPsiDesc = new Font(custom.FontFamily, fontSizeLabelPsiDesc);
            var brushLabelPsi = new SolidBrush(Color.Blue);
            var brushPsiDesc = new SolidBrush(Color.DarkGray);
            // Starting with the final spoke makes the first description, like every other, span
            // from the previous spoke's bisector to its own.
            var pointLast = points.Last();
            foreach (var point in points)
            {
                g.DrawString(point.LabelPsi, fontLabelPsi, brushLabelPsi, point.PointLabel);
                // Degress + 90 is the tangent at the spoke, so the description runs across the
                // band instead of along the spoke.
                DrawLabelDegress(g, custom, fontLabelPsiDesc, brushPsiDesc, point.LabelPsiDesc, (int)point.Degress + 90, pointLast.PointPsiDescCenter, point.PointPsiDescCenter);
                pointLast = point;
            }
            DrawFamilies(g, config, custom, points);
        }
        /// <summary>
        /// Draws text rotated to angle using appended transforms, which apply in order: shift up
        /// one line height, rotate, then move to the anchor.
        /// </summary>
        private static void DrawLabelDegress(Graphics g, GraphicKostickCustomize custom, Font font, Brush brush, string text, int angle, Point pointPosition, Point pointPosition2)
        {
            var oldState = g.Save();
            g.TranslateTransform(0, -1 * g.MeasureString(text, font).Height, MatrixOrder.Append);
            // Spokes from 0 to 180 degrees lie in the lower half on screen; there an extra half
            // turn keeps the text upright, and the anchor switches to the current bisector so the
            // text still crosses its own cell.
            if (angle - 90 >= 0 && angle - 90 < radian)
            {
                angle += radian;
                g.RotateTransform(angle, MatrixOrder.Append);
                g.TranslateTransform(pointPosition2.X, pointPosition2.Y, MatrixOrder.Append);
            }
            else
            {
                g.RotateTransform(angle, MatrixOrder.Append);
                g.TranslateTransform(pointPosition.X, pointPosition.Y, MatrixOrder.Append);
            }
            // The layout box is 150 wide and (120 - 54)·2 = 132 tall, so longer descriptions wrap
            // inside it.
            g.DrawString(text, font, brush, new Rectangle(new Point(0, 0), new Size(custom.WidthEllipseInit, (custom.WidthEllipsePsiDesc - custom.WidthEllipsePsi) * 2)));
            g.Restore(oldState);
            g.Save();
        }
        /// <summary>
        /// Writes each family caption along an outer arc over its group of consecutive spokes, and
        /// draws a divider at each group boundary from radius 465 to 510.
        /// </summary>
        private static void DrawFamilies(Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            var fontLabelFamily = new Font(custom.FontFamily, fontSizeLabelPsiFamily);
            var brushLabelFamily = new SolidBrush(Color.Blue);

            // Diameter of the caption arc: the ring-9 diameter 690, plus 165, plus three widths of
            // the letter O in this font.
            var radiusSpace = custom.WidthEllipseInit + custom.WidthEllipseInterline * 9 * 2 + custom.WidthEllipseFamily + (int)g.MeasureString("O", fontLabelFamily).Width * 3;
            var FactorEditBegin = 525 - radiusSpace / 2;

            var pointFirst = new Point(FactorEditBegin, FactorEditBegin);
            var pointPsiDescList = new PointKostick[config.StringsVarPsiFamily.Length];
            var lengthVar = 0;
            int positionVar = 0;
            var position = 0;
            // Keeps the last spoke of each group; with LengthsVarPsiFamily {3, 2, …}, spokes 3 and
            // 5 are stored at indexes 0 and 1.
            foreach (var item in points)
            {
                if (lengthVar == 0)
                    lengthVar = config.LengthsVarPsiFamily[positionVar];
                if (++position == lengthVar)
                {
                    pointPsiDescList[positionVar++] = item;
                    lengthVar = 0;
                    position = 0;
                }
            }
            // Starting from the last group's end makes group 0 begin at the bisector just before
            // spoke 1, wrapping round the circle.
            var pointLast = pointPsiDescList.Last();
            for (int i = 0; i < pointPsiDescList.Length; i++)
            {
                var isDegressPositive = true;
                var pointPsiDesc = pointPsiDescList[i];
                var pathVarFamily = new GraphicsPath();
                var degressEndOuterFamily = (int)pointLast.DegressCenter;
                // Integer arithmetic: with 20 spokes and a group of 3, the sweep is 18·3 = 54
                // degrees.
                var degressSweepOuterFamily = 360 / points.Count * config.LengthsVarPsiFamily[i];
                // When the arc would start in the lower half and spans at most a half turn, it is
                // traced backwards from the group's last bisector so the caption reads left to
                // right, hanging below the path, which on the bottom is the outer side.
                if (degressEndOuterFamily >= 0 && degressEndOuterFamily <= radian && degressSweepOuterFamily >= 0 && degressSweepOuterFamily <= radian)
                {
                    isDegressPositive = false;
                    pathVarFamily.AddArc(new Rectangle(pointFirst, new Size(radiusSpace, radiusSpace)), (int)pointPsiDesc.DegressCenter, -1 * degressSweepOuterFamily);
                }
                else
                    pathVarFamily.AddArc(new Rectangle(pointFirst, new Size(radiusSpace, radiusSpace)), degressEndOuterFamily, degressSweepOuterFamily);

                // Divider on the bisector where the previous group ends.
                g.DrawLine(custom.PenLight, pointLast.PointPsiDescTop, pointLast.PointFamilyTop);
                // Spaces become underscores while measuring, because MeasureString leaves out
                // trailing spaces by default; DrawTextOnSegment shows them as spaces, and the
                // leading underscore leaves a gap at the start of the arc.
                DrawTextOnPath(g, brushLabelFamily, fontLabelFamily, "_" + config.StringsVarPsiFamily[i].Replace(' ', '_'), pathVarFamily, isDegressPositive);
                pointLast = pointPsiDesc;
            }
        }
        /// <summary>
        /// Joins the profile value of every spoke with a dashed red closed line, marking key spokes
        /// with a diamond and the others with a small circle, then adds a legend in the bottom
        /// right corner.
        /// </summary>
        private static void DrawProfile(Graphics g, GraphicKostickConfig config, List<PointKostick> points)
        {
            int factorMultSize = 2;
            var myColor = Color.FromArgb(255, Color.Red);
            var myPen = new Pen(myColor, factorMultSize);
            myPen.DashStyle = DashStyle.Dash;
            var pointTop = Point.Empty;
            var pointLastFirst = Point.Empty;
            foreach (var point in points)
            {
                var pointValue = PointByValueGet(point, config, point.ValueProfile);
                // Draws a diamond 8 pixels wide and 12 tall, centred on the value point, with a
                // 5-pixel pen.
                if (point.IsKey)
                {
                    var pointDraw = new GraphicsPath();
                    pointDraw.FillMode = FillMode.Alternate;
                    var myPenBlue = new Pen(myColor, 5);
                    pointDraw.AddPolygon(new Point[] { new Point(pointValue.X, pointValue.Y - 6), new Point(pointValue.X + 4, pointValue.Y), new Point(pointValue.X, pointValue.Y + 6), new Point(pointValue.X - 4, pointValue.Y) });
                    g.DrawPath(myPenBlue, pointDraw);
                }
                else
                {
                    var rectEllipse = new Rectangle(pointValue, new Size(factorMultSize, factorMultSize));
                    g.DrawEllipse(myPen, rectEllipse);
                }
                // Point.Empty marks "no previous point"; ring points never reach (0, 0), since the
                // outermost ring lies 345 pixels from the centre at 525.
                if (pointLastFirst == Point.Empty)
                    pointTop = pointValue;
                else
                    g.DrawLine(myPen, pointLastFirst, pointValue);
                pointLastFirst = pointValue;
            }
            // Closes the polygon back to the first spoke.
            if (pointTop != Point.Empty)
                g.DrawLine(myPen, pointLastFirst, pointTop);

            // Legend sample line and caption; the caption falls back to "Perfil" when LabelProfile
            // is null.
            g.DrawLine(myPen, new Point(900, 970), new Point(930, 970));
            g.DrawString(config.LabelProfile ?? "Perfil", new Font(new FontFamily("Arial"), 8), Brushes.Gray, new Point(940, 960));
        }
        /// <summary>
        /// Uses the same closed-line scheme as DrawProfile for the person values, with a solid blue
        /// pen, 2-pixel squares at every spoke and a legend 40 pixels lower. It runs even when all
        /// values are zero.
        /// </summary>
        private static void DrawPerson(Graphics g, GraphicKostickConfig config, List<PointKostick> points)
        {
            int factorMultSize = 2;
            var myColor = Color.FromArgb(255, Color.Blue);
            var myPen = new Pen(myColor, factorMultSize);
            var pointTop = Point.Empty;
            var pointLastFirst = Point.Empty;
            foreach (var point in points)
            {
                var pointValue = PointByValueGet(point, config, point.ValuePerson);
                var rectEllipse = new Rectangle(pointValue, new Size(factorMultSize, factorMultSize));
                g.DrawRectangle(myPen, rectEllipse);
                if (pointLastFirst == Point.Empty)
                    pointTop = pointValue;
                else
                    g.DrawLine(myPen, pointLastFirst, pointValue);
                pointLastFirst = pointValue;
            }
            if (pointTop != Point.Empty)
                g.DrawLine(myPen, pointLastFirst, pointTop);

            g.DrawLine(myPen, new Point(900, 1010), new Point(930, 1010));
            g.DrawString(config.LabelPerson ?? "Persona", new Font(new FontFamily("Arial"), 8), Brushes.Gray, new Point(940, 1000));
        }

        /// <summary>
        /// Maps a value to its ring point. On inverse spokes the value is mirrored as |value - 9|,
        /// so 2 picks Point7, which DrawNumbers labels 2 there. Values still outside 0-9 fall back
        /// to Point0, while an inverse 12 becomes 3.
        /// </summary>
        private static Point PointByValueGet(PointKostick point, GraphicKostickConfig config, int value)
        {
            var isInverse = config.StringsVarPsiInverse.Contains(point.LabelPsi);
            if (isInverse) value = Math.Abs(value - 9);
            switch (value)
            {
                case 0: return point.Point0;
                case 1: return point.Point1;
                case 2: return point.Point2;
                case 3: return point.Point3;
                case 4: return point.Point4;
                case 5: return point.Point5;
                case 6: return point.Point6;
                case 7: return point.Point7;
                case 8: return point.Point8;
                case 9: return point.Point9;
                default: return point.Point0;
            }
        }
        /// <summary>
        /// Lays txt along a path by flattening it into straight segments and passing each one to
        /// DrawTextOnSegment, which shares the next character index and the current start point
        /// through ref parameters. Characters left over when the path runs out are not drawn.
        /// </summary>
        private static void DrawTextOnPath(Graphics gr, Brush brush, Font font, string txt, GraphicsPath path, bool text_above_path)
        {
            // Works on a copy so flattening leaves the caller's path unchanged.
            path = (GraphicsPath)path.Clone();
            path.Flatten();

            int first_char = 0;

            PointF start_point = path.PathPoints[0];
            for (int i = 1; i < path.PointCount; i++)
            {
                PointF end_point = path.PathPoints[i];
                DrawTextOnSegment(gr, brush, font, txt, ref first_char, ref start_point, end_point, text_above_path);
                if (first_char >= txt.Length) break;
            }
        }
        /// <summary>
        /// Draws the longest piece of txt from first_ch that fits between start_point and
        /// end_point, then advances first_ch and moves start_point along the segment by the drawn
        /// width. If not one character fits, nothing is drawn and start_point stays, so the next
        /// call measures to a farther vertex.
        /// </summary>
        private static void DrawTextOnSegment(Graphics gr, Brush brush, Font font, string txt, ref int first_ch, ref PointF start_point, PointF end_point, bool text_above_segment)
        {
            float dx = end_point.X - start_point.X;
            float dy = end_point.Y - start_point.Y;
            float seg_len = (float)Math.Sqrt(dx * dx + dy * dy);
            // Unit direction of the segment, used both for the rotation and for the advance.
            dx /= seg_len;
            dy /= seg_len;
            int last_ch = first_ch;
            // Grows the piece one character at a time until its width exceeds the segment, then
            // steps back one.
            while (last_ch < txt.Length)
            {
                string str = txt.Substring(first_ch, last_ch - first_ch + 1);
                if (gr.MeasureString(str, font).Width > seg_len)
                {
                    last_ch--;
                    break;
                }
                last_ch++;
            }
            if (last_ch < first_ch) return;
            // The loop can also end by running out of text, leaving last_ch one past the end.
            if (last_ch >= txt.Length) last_ch = txt.Length - 1;
            string sgmt_txt = txt.Substring(first_ch, last_ch - first_ch + 1);
            GraphicsState state = gr.Save();
            if (text_above_segment)
            {
                // Lifts the text by its own height in the rotated frame, so its bottom edge rather
                // than its top sits on the path.
                gr.TranslateTransform(0, -gr.MeasureString(sgmt_txt, font).Height, MatrixOrder.Append);
            }
            float theta = (float)(180 * Math.Atan2(dy, dx) / Math.PI);
            gr.RotateTransform(theta, MatrixOrder.Append);
            gr.TranslateTransform(start_point.X, start_point.Y, MatrixOrder.Append);
            // Measuring used underscores; drawing shows them as spaces.
            gr.DrawString(sgmt_txt.Replace("_", " "), font, brush, 0, 0);
            gr.Restore(state);
            first_ch = last_ch + 1;
            float seg_txt_wid = gr.MeasureString(sgmt_txt, font).Width;
            // The next piece starts where this one ended, which may be short of end_point; the
            // following segment then spans from here to its own end vertex.
            start_point = new PointF(
                start_point.X + dx * seg_txt_wid,
                start_point.Y + dy * seg_txt_wid);
        }

        /// <summary>
        /// Supplies the ring sizes and the lazily created pens, colours and font family shared by
        /// the drawing methods; CreateGraphic makes one instance per image.
        /// </summary>
        private class GraphicKostickCustomize
        {
            FontFamily fontFamily;
            Color fontColor;
            Color fontColorLabelPsi;
            Color lineColor;
            Pen penLight;
            Pen penDark;
            /// <summary>
            /// Each getter creates its value on first read and keeps it in the field, with null or
            /// Color.Empty meaning not yet created.
            /// </summary>
            public FontFamily FontFamily => fontFamily == null ? fontFamily = new FontFamily("Arial") : fontFamily;
            public Color FontColor => fontColor == Color.Empty ? fontColor = Color.FromArgb(200, Color.DarkGray) : fontColor;
            public Color FontColorLabelPsi => fontColorLabelPsi == Color.Empty ? fontColorLabelPsi = Color.FromArgb(200, Color.DarkGray) : fontColorLabelPsi;
            public Color LineColor => lineColor == Color.Empty ? lineColor = Color.FromArgb(100, Color.DarkGray) : lineColor;
            public Pen PenLight => penLight == null ? penLight = new Pen(LineColor, 1) : penLight;
            public Pen PenDark => penDark == null ? penDark = new Pen(LineColor, 2) : penDark;
            public int WidthEllipseInit { get; private set; }
            public int WidthEllipseInterline { get; private set; }
            public int WidthEllipsePsi { get; private set; }
            public int WidthEllipsePsiDesc { get; private set; }
            public int WidthEllipseFamily { get; private set; }
            /// <summary>
            /// With zoom 3 this gives an inner ring diameter of 150, a ring spacing of 30, and
            /// outer offsets beyond ring 9 of 54, 120 (4 × 30) and 165.
            /// </summary>
            public GraphicKostickCustomize(int width)
            {
                int sizeZoom = 3;
                WidthEllipseInit = sizeZoom * 50;
                WidthEllipseInterline = WidthEllipseInit / 5;
                WidthEllipsePsi = sizeZoom * 18;
                WidthEllipsePsiDesc = WidthEllipseInterline * 4;
                WidthEllipseFamily = sizeZoom * 55;
            }
        }
    }
}
