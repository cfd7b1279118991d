using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Drawing = System.Drawing;
using Drawing2D = System.Drawing.Drawing2D;
using Imaging = System.Drawing.Imaging;

namespace DORBETRA.Elrerio.Utility.Graphic
{
    /// <summary>
    /// Generador de la Imagen en base a la configuartion específica.
    /// </summary>
    public class GraphicKostick
    {
        /// <summary>
        /// Opciones de personalización.
        /// </summary>
        private class GraphicKostickCustomize
        {
            /// <summary>
            /// Ancho del círculo inicial.
            /// </summary>
            public int WidthEllipseInit { get; private set; }
            /// <summary>
            /// Ancho del intervalo entre el ancho inicial y los círculos de las PSI.
            /// </summary>
            public int WidthEllipseInterline { get; private set; }
            /// <summary>
            /// Ancho del círculo que contiene las PSI.
            /// </summary>
            public int WidthEllipsePsi { get; private set; }
            /// <summary>
            /// Ancho del círculo que contiene su descripción.
            /// </summary>
            public int WidthEllipsePsiDesc { get; private set; }
            /// <summary>
            /// Ancho del círculo que contiene las familias.
            /// </summary>
            public int WidthEllipseFamily { get; private set; }

            private Drawing.FontFamily fontFamily;

            /// <summary>
            /// Tipo de la fuente utilizada.
            /// </summary>
            public Drawing.FontFamily FontFamily
            {
                get
                {
                    // Created lazily and cached, so every font in one chart shares the same
                    // family.
                    if (this.fontFamily == null)
                        this.fontFamily = new Drawing.FontFamily("Arial");
                    return this.fontFamily;
                }
            }

            private Drawing.Color fontColor;

            /// <summary>
            /// Color de la fuente.
            /// </summary>
            public Drawing.Color FontColor
            {
                get
                {
                    // Color.Empty marks a colour that has not been set yet, so the default is
                    // assigned on first read.
                    if (this.fontColor == Drawing.Color.Empty)
                        this.fontColor = Drawing.Color.FromArgb(200, Drawing.Color.DarkGray);
                    return this.fontColor;
                }
            }

            private Drawing.Color fontColorLabelPsi;

            /// <summary>
            /// Color de la fuente para las PSI.
            /// </summary>
            public Drawing.Color FontColorLabelPsi
            {
                get
                {
                    if (this.fontColorLabelPsi == Drawing.Color.Empty)
                        this.fontColorLabelPsi = Drawing.Color.FromArgb(200, Drawing.Color.DarkGray);
                    return this.fontColorLabelPsi;
                }
            }

            private Drawing.Color lineColor;

            /// <summary>
            /// Color de las líneas.
            /// </summary>
            public Drawing.Color LineColor
            {
                get
                {
                    if (this.lineColor == Drawing.Color.Empty)
                        this.lineColor = Drawing.Color.FromArgb(100, Drawing.Color.DarkGray);
                    return this.lineColor;
                }
            }

            private Drawing.Pen penLight;

            /// <summary>
            /// Color de las líneas claras.
            /// </summary>
            public Drawing.Pen PenLight
            {
                get
                {
                    // Cached so every light line in the chart uses the same Pen object.
                    if (this.penLight == null)
                        this.penLight = new Drawing.Pen(this.LineColor, 1.0f);
                    return this.penLight;
                }
            }

            private Drawing.Pen penDark;

            /// <summary>
            /// Color de las línea obscuras.
            /// </summary>
            public Drawing.Pen PenDark
            {
                get
                {
                    if (this.penDark == null)
                        this.penDark = new Drawing.Pen(this.LineColor, 2.0f);
                    return this.penDark;
                }
            }

            /// <summary>
            /// Método inicial para el tamaño de las medidas del círculo.
            /// </summary>
            public GraphicKostickCustomize(int width)
            {
                // The scale is fixed at 3, so the guard below never fires. The constructor ignores
                // width, and every other size here is tied to 525, the centre of the 1050-pixel
                // image.
                var proportion = 3; //Proporcional, de 1 a 10
                if (proportion < 1)
                    proportion = 1;

                // With proportion 3 the sizes are: init 150, interline 30, PSI ring 54,
                // description ring 120 and family ring 165.
                var ellipseInit = proportion * 50;
                var ellipseInterline = ellipseInit / 5;

                this.WidthEllipseInit = ellipseInit;
                this.WidthEllipseInterline = ellipseInterline;
                this.WidthEllipsePsi = proportion * 18;
                this.WidthEllipsePsiDesc = ellipseInterline * 4;
                this.WidthEllipseFamily = proportion * 55;
            }
        }

        /// <summary>
        /// Resolución base del gráfico en base a la resolución "normal" de la pantalla en pulgadas.
        /// </summary>
        private const float resolution = 192;  //Normal: 192
        /// <summary>
        /// Constante del grado del circulo.
        /// </summary>
        private const int radian = 180;
        /// <summary>
        /// Ancho "total" del gráfico.
        /// </summary>
        private const int widthTotal = 1050;   //Normal: 1050
        /// <summary>
        /// Tamaño de la fuente de las PSI.
        /// </summary>
        private const int fontSizeLabelPsi = 12;
        /// <summary>
        /// Tamaño de la fuente de las descripciones.
        /// </summary>
        private const int fontSizeLabelPsiDesc = 7;
        /// <summary>
        /// Tamaño de la fuente de las familias.
        /// </summary>
        private const int fontSizeLabelPsiFamily = 8;

        /// <summary>
        /// Generador del gráfico.
        /// </summary>
        /// <param name="config">Configuración específica del gráfico.</param>
        /// <param name="message">Mensaje de error.</param>
        /// <returns></returns>
        public static byte[] CreateGraphic(GraphicKostickConfig config, out string message)
        {
            byte[] result;

            // Returns null and leaves the validation text in message when the config is invalid.
            // Callers must check for null.
            if (config.IsValid(out message))
            {
                var custom = new GraphicKostickCustomize(widthTotal);
                // The canvas is widthTotal square. Its centre, 525, is hard-coded as the origin in
                // every drawing method below.
                using (var imageBitmap = new Drawing.Bitmap(widthTotal, widthTotal))
                {
                    imageBitmap.SetResolution(resolution, resolution);
                    using (var graphics = Drawing.Graphics.FromImage(imageBitmap))
                    {
                        // The background is filled white first, because JPEG has no transparency and the
                        // unfilled canvas starts transparent.
                        graphics.FillRectangle(Drawing.Brushes.White, new Drawing.Rectangle(0, 0, widthTotal, widthTotal));
                        DrawGraphic(graphics, config, custom);
                    }
                    using (var ms = new MemoryStream())
                    {
                        imageBitmap.Save(ms, Imaging.ImageFormat.Jpeg);
                        result = ms.ToArray();
                    }
                }
            }
            else
                return null;

            return result;
        }

        /// <summary>
        /// Realiza el dibujo del gráfico del método de Kostick.
        /// </summary>
        private static void DrawGraphic(Drawing.Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            //Pinta los círculos.
            DrawEllipses(g, config, custom);
            //Genera los puntos (todos aquellos que crean las líneas, etiquetas, perfiles y persona)
            var points = GetPoints(config, custom);
            //Pinta las líneas.
            DrawLines(g, points, custom.PenLight);
            //Pinta los Números de las PSI (del 0 al 9 o viceversa).
            DrawNumbers(g, config, custom, points);
            //Pinta los textos de PSI, Descripciones y Familias.
            DrawLabels(g, config, custom, points);
            //Pintado perfil (puntos que une).
            if (config.ValuesProfile.Sum() > 0)
                DrawProfile(g, config, points);
            //Pintado persona (puntos que une).
            DrawPerson(g, config, points);
        }

        /// <summary>
        /// Realiza el dibujo de los 3 circulos básicos que contiene los círculos que forman los rangos de marcación, alrededor del segundo círculo se crea el tercer círculo y alrededor del tercero el último.
        /// </summary>
        private static void DrawEllipses(Drawing.Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            //Crea los círculos que forman los rangos de marcación.
            var length = config.MaxValue + 1;
            // Draws one ring per score from MinValue to MaxValue inclusive. Ring i has radius 75 +
            // 30*i, so ring 9 has radius 345.
            for (int i = config.MinValue; i < length; i++)
            {
                // Every ring is centred on (525,525). At position 0 the bounding box starts at 450
                // with size 150.
                DrawEllipse(g, custom, custom.PenLight, i);                
            }

            // The outer rings are placed relative to ring 9, whose diameter is 690. Their radii
            // are 345 plus 54, 120 and 165.
            DrawEllipseOuter(g, custom, custom.PenLight, custom.WidthEllipsePsi);
            DrawEllipseOuter(g, custom, custom.PenLight, custom.WidthEllipsePsiDesc);            
            DrawEllipseOuter(g, custom, custom.PenDark, custom.WidthEllipseFamily);

            //Crea el círculo del perfil para identificar las líneas que pertencen a ese rango.
            DrawEllipseAreaProfileInvalid(g, custom);
        }

        /// <summary>
        /// Pinta el círculo.
        /// </summary>
        /// <param name="g">Objeto que pinta en la imagen.</param>
        /// <param name="custom">Configuración del Estilo que se utilizará en el gráfico.</param>
        /// <param name="position">Posición del círculo a pintar en la imagen.</param>
        private static void DrawEllipse(Drawing.Graphics g, GraphicKostickCustomize custom, Drawing.Pen pen, int position)
        {
            var space = custom.WidthEllipseInterline;
            var width = custom.WidthEllipseInit;
            // 525 is half of widthTotal, so the ellipse stays centred on the canvas.
            var initX = 525 - (width / 2);

            var point = new Drawing.Point()
            {
                X = initX - (space * position),
                Y = initX - (space * position)
            };

            var size = new Drawing.Size()
            {
                Width = width + (space * position * 2),
                Height = width + (space * position * 2)
            };

            var rectangle = new Drawing.Rectangle(point, size);

            g.DrawEllipse(pen, rectangle);
        }

        /// <summary>
        /// Pinta el círculo que contendrá un texto o identificador.
        /// </summary>
        /// <param name="g">Objeto que pinta en la imagen.</param>
        /// <param name="custom">Configuración del Estilo que se utilizará en el gráfico.</param>
        /// <param name="pen">Pluma con los colores y grosores utilizados.</param>
        /// <param name="space">Ancho que se dará al nuevo circulo para separarse del circulo exterior.</param>
        private static void DrawEllipseOuter(Drawing.Graphics g, GraphicKostickCustomize custom, Drawing.Pen pen, int space)
        {
            // 9 is the index of the outermost score ring. Keep this in step with the highest score
            // drawn.
            var width = custom.WidthEllipseInit + (custom.WidthEllipseInterline * 9 * 2);
            var initX = 525 - (width / 2);

            var point = new Drawing.Point()
            {
                X = initX - space,
                Y = initX - space
            };

            var size = new Drawing.Size()
            {
                Width = width + (space * 2),
                Height = width + (space * 2)
            };

            var rectangle = new Drawing.Rectangle(point, size);

            g.DrawEllipse(pen, rectangle);
        }

        /// <summary>
        /// Pinta el círculo que tendrá color para marcar la zona del perfil para Inválido.
        /// </summary>
        /// <param name="g">Objeto que pinta en la imagen.</param>
        /// <param name="custom">Configuración del Estilo que se utilizará en el gráfico.</param>
        private static void DrawEllipseAreaProfileInvalid(Drawing.Graphics g, GraphicKostickCustomize custom)
        {
            var invalidColorWithAlpha = Drawing.Color.FromArgb(50, Drawing.Color.Gray);
            // This is one wide translucent stroke, not a fill. It is 90 pixels wide, three
            // interlines, and sits on radius 210 (ring 4.5), so it shades the band from radius 165
            // to 255, which covers rings 3 to 6.
            var invalidPen = new Drawing.Pen(invalidColorWithAlpha, custom.WidthEllipseInterline * 3);
            var width = custom.WidthEllipseInit + (int)((custom.WidthEllipseInterline * 4.5) * 2);
            var initX = 525 - (width / 2);

            var point = new Drawing.Point()
            {
                X = initX,
                Y = initX
            };

            var size = new Drawing.Size()
            {
                Width = width,
                Height = width
            };

            var rectangle = new Drawing.Rectangle(point, size);

            g.DrawEllipse(invalidPen, rectangle);
        }

        /// <summary>
        /// Método que obtiene los puntos que se le asignan a cada PSI.
        /// </summary>
        private static List<PointKostick> GetPoints(GraphicKostickConfig config, GraphicKostickCustomize custom)
        {
            var position = 0;
            // Integer division, so a PSI count that does not divide 360 leaves a gap before the
            // last spoke closes the circle. For example, 20 PSI gives 18 degrees per spoke, with
            // each label centre offset by 9.
            var degreeUnit = 360 / config.CountPsi;
            var halfDegreeUnit = degreeUnit / 2;
            // Rotates the first spoke back so the layout starts near the top. For example, with 20
            // PSI the start is -(1+5)*18 = -108 and the end is 234, which gives exactly 20 spokes.
            var degreeStart = (double)(-1 * ((1 + Math.Truncate((decimal)config.CountPsi / 4)) * degreeUnit));

            double degreeEnd = 360 + (degreeStart - degreeUnit);
            int degreeInit = (int)degreeStart;

            var points = new List<PointKostick>();

            while (degreeInit <= degreeEnd)
            {
                // Positions are 1-based here, and GetPoint subtracts 1 to index the config arrays.
                // Every config array must therefore hold at least as many entries as there are
                // spokes.
                points.Add(GetPoint(config, custom, degreeInit, degreeInit + halfDegreeUnit, ++position));
                degreeInit += degreeUnit;
            }

            return points;
        }

        /// <summary>
        /// Método que obtiene y calcula las coordenadas de los puntos del gráfico.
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
                ValuePerson = config.ValuesPerson[position - 1]
            };
            // The angle is stored as PIs*pi/Divs. This must run before the ten score points are
            // computed, because they read those fields.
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

            // The label centre has its own angle fields, which must be set before the label and
            // centre positions below.
            CalculateRadianesCenter(point);

            point.PointLabel = GetPointPositionLabel(custom, point);

            SetPointPositionCenter(custom, point);

            return point;
        }

        /// <summary>
        /// Método que calcula los radianes del punto que se pintará para obtener la ubicación de cada punto+valor del gráfico.
        /// </summary>
        private static void CalculateRadianes(PointKostick point, int posPi = 1)
        {
            // Finds the smallest multiplier k for which 180*k/degrees is an integer, so k*pi/Divs
            // equals the angle in radians. For example, -108 degrees gives k=3 and Divs=-5, which
            // is -108 degrees. Integer degrees always stop by k=|degrees|.
            var degress = ((decimal)(radian * posPi)) / (point.Degress == 0 ? 1 : point.Degress);

            if (Math.Truncate(degress) == degress)
            {
                point.PIs = posPi;
                // A zero angle is divided by 1 instead. That gives Divs 1080 and an angle of
                // pi/1080, which is almost 0 but not exactly.
                point.Divs = ((int)degress) == radian ? radian * 6 : ((int)degress);
            }
            else
                CalculateRadianes(point, posPi + 1);
        }

        /// <summary>
        /// Método que calcula los radianes de la descripción del punto.
        /// </summary>
        private static void CalculateRadianesCenter(PointKostick point, int posPi = 1)
        {
            var degress = ((decimal)(radian * posPi)) / (point.DegressCenter == 0 ? 1 : point.DegressCenter);

            if (Math.Truncate(degress) == degress)
            {
                point.PIsCenter = posPi;
                point.DivsCenter = ((int)degress) == radian ? radian * 6 : ((int)degress);
            }
            else
                CalculateRadianesCenter(point, posPi + 1);
        }

        /// <summary>
        /// Método que obtiene las coordenadas del punto que se pintará.
        /// </summary>
        private static Drawing.Point GetPointPosition(GraphicKostickCustomize custom, PointKostick point, int position, int radioPlus = 0)
        {
            // The radius for score position p is 75 + 30*p, the same as ring p, so each point sits
            // on its ring. radioPlus pushes a point further out.
            var radio = (custom.WidthEllipseInit / 2) + (custom.WidthEllipseInterline * position) + radioPlus;
            var ang = ((double)point.PIs) * Math.PI / (double)point.Divs;
            var x = radio * Math.Cos(ang);
            var y = radio * Math.Sin(ang);
            int originX = 525;

            // Casting to int truncates toward zero rather than rounding, so points can be off by
            // up to one pixel.
            return new Drawing.Point(((int)x) + originX, ((int)y) + originX);
        }

        /// <summary>
        /// Método que obtiene las coordenadas de la etiqueta.
        /// </summary>
        private static Drawing.Point GetPointPositionLabel(GraphicKostickCustomize custom, PointKostick point)
        {
            // The PSI label sits one interline beyond ring 9 and is shifted up and left by the
            // font size, so the text roughly centres on the spoke.
            var position = GetPointPosition(custom, point, 9, custom.WidthEllipseInterline);
            var newFontSizePsi = fontSizeLabelPsi;

            position.X -= newFontSizePsi;
            position.Y -= newFontSizePsi;

            return position;
        }

        /// <summary>
        /// Método para obtener las coordenadas para las etiquetas descripción y familias.
        /// </summary>
        private static void SetPointPositionCenter(GraphicKostickCustomize custom, PointKostick point)
        {
            var radioFamily = custom.WidthEllipseFamily;
            var radioPsiDesc = custom.WidthEllipsePsiDesc;
            // This is the midpoint between the PSI ring and the description ring: 120 - (120-54)/2
            // = 87 pixels beyond ring 9.
            var radioPsiDescCenter = custom.WidthEllipsePsiDesc - ((custom.WidthEllipsePsiDesc - custom.WidthEllipsePsi) / 2);
            var radioPsi = custom.WidthEllipsePsi;
            var radioOrigin = 0;
            var originX = 525;
            // All label radii are measured out from ring 9, which has radius 345.
            var radioBase = (custom.WidthEllipseInit / 2) + (custom.WidthEllipseInterline * 9);
            var radioLabelFamily = radioBase + radioFamily;
            var radioLabelPsiDesc = radioBase + radioPsiDesc;
            var radioLabelPsiDescCenter = radioBase + radioPsiDescCenter;
            var radioLabelPsi = radioBase + radioPsi;
            var radioLabelPsiOrigin = radioBase + radioOrigin;

            var ang = ((double)point.PIsCenter) * Math.PI / (double)point.DivsCenter;
            var xLabelFamily = radioLabelFamily * Math.Cos(ang);
            var yLabelFamily = radioLabelFamily * Math.Sin(ang);
            var xLabelPsiDesc = radioLabelPsiDesc * Math.Cos(ang);
            var yLabelPsiDesc = radioLabelPsiDesc * Math.Sin(ang);
            var xLabelPsiDescCenter = radioLabelPsiDescCenter * Math.Cos(ang);
            var yLabelPsiDescCenter = radioLabelPsiDescCenter * Math.Sin(ang);
            var xLabelPsiTop = radioLabelPsi * Math.Cos(ang);
            var yLabelPsiTop = radioLabelPsi * Math.Sin(ang);
            var xLabelPsiOrigin = radioLabelPsiOrigin * Math.Cos(ang);
            var yLabelPsiOrigin = radioLabelPsiOrigin * Math.Sin(ang);

            point.PointFamilyTop = new Drawing.Point(((int)xLabelFamily) + originX, ((int)yLabelFamily) + originX);
            point.PointPsiDescTop = new Drawing.Point(((int)xLabelPsiDesc) + originX, ((int)yLabelPsiDesc) + originX);
            point.PointPsiDescCenter = new Drawing.Point(((int)xLabelPsiDescCenter) + originX, ((int)yLabelPsiDescCenter) + originX);
            point.PointPsiTop = new Drawing.Point(((int)xLabelPsiTop) + originX, ((int)yLabelPsiTop) + originX);
            point.PointPsiBottom = new Drawing.Point(((int)xLabelPsiOrigin) + originX, ((int)yLabelPsiOrigin) + originX);
        }

        /// <summary>
        /// Método que une los puntos entre el punto 0 al 9 y el punto de la PSI a la descripción.
        /// </summary>
        private static void DrawLines(Drawing.Graphics g, List<PointKostick> points, Drawing.Pen pen)
        {
            foreach (var point in points)
            {
                g.DrawLine(pen, point.Point0, point.Point9);
                // The spoke runs from ring 9 out to the description ring, so the description band
                // is split into sectors.
                g.DrawLine(pen, point.PointPsiBottom, point.PointPsiDescTop);
            }
        }

        /// <summary>
        /// Método que coloca las PSI ajustadas.
        /// </summary>
        private static void DrawNumbers(Drawing.Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            var numberFontSize = 6;
            var pos = new Drawing.Point()
            {
                X = numberFontSize / 2,
                Y = numberFontSize / 2
            };
            var font = new Drawing.Font(custom.FontFamily, numberFontSize, Drawing.FontStyle.Regular);
            var brushGray = new Drawing.SolidBrush(Drawing.Color.Gray);

            bool isInversePsi;
            foreach (var point in points)
            {
                // An inverse PSI numbers its rings 9 down to 0 from the centre outward.
                // PointByValueGet must use the same list, so that values land on the matching
                // number.
                isInversePsi = config.StringsVarPsiInverse.Contains(point.LabelPsi);

                // Only the 0 label is nudged up and left by half the font size, so it does not sit
                // on the innermost ring line.
                g.DrawString((isInversePsi ? 9 : 0).ToString(), font, brushGray, Drawing.Point.Subtract(point.Point0, new Drawing.Size(pos)));
                g.DrawString((isInversePsi ? 8 : 1).ToString(), font, brushGray, point.Point1);
                g.DrawString((isInversePsi ? 7 : 2).ToString(), font, brushGray, point.Point2);
                g.DrawString((isInversePsi ? 6 : 3).ToString(), font, brushGray, point.Point3);
                g.DrawString((isInversePsi ? 5 : 4).ToString(), font, brushGray, point.Point4);
                g.DrawString((isInversePsi ? 4 : 5).ToString(), font, brushGray, point.Point5);
                g.DrawString((isInversePsi ? 3 : 6).ToString(), font, brushGray, point.Point6);
                g.DrawString((isInversePsi ? 2 : 7).ToString(), font, brushGray, point.Point7);
                g.DrawString((isInversePsi ? 1 : 8).ToString(), font, brushGray, point.Point8);
                g.DrawString((isInversePsi ? 0 : 9).ToString(), font, brushGray, point.Point9);
            }
        }

        /// <summary>
        /// Método que pinta los textos de las PSI, descripciones y familias.
        /// </summary>
        private static void DrawLabels(Drawing.Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            var fontPsi = new Drawing.Font(custom.FontFamily, fontSizeLabelPsi, Drawing.FontStyle.Regular);
            var fontPsiDesc = new Drawing.Font(custom.FontFamily, fontSizeLabelPsiDesc, Drawing.FontStyle.Regular);
            var brushBlue = new Drawing.SolidBrush(Drawing.Color.Blue);
            var brushDarkGray = new Drawing.SolidBrush(Drawing.Color.DarkGray);
            // Starts with the last point so the first PSI's neighbour wraps around the circle.
            // Each description is placed using the previous spoke's centre.
            var lastPoint = points[points.Count - 1];

            foreach (var point in points)
            {
                g.DrawString(point.LabelPsi, fontPsi, brushBlue, point.PointLabel);

                // The +90 turns the text perpendicular to the spoke.
                DrawLabelDegress(g, custom, fontPsiDesc, brushDarkGray, point.LabelPsiDesc, ((int)point.Degress) + 90, lastPoint.PointPsiDescCenter, point.PointPsiDescCenter);

                lastPoint = point;
            }

            DrawFamilies(g, config, custom, points);
        }

        /// <summary>
        /// Método que pinta la descripción dentro del segundo circulo, estos estarán dentro de un rango en grados y se rotarán en base a la posición de cada PSI.
        /// </summary>
        private static void DrawLabelDegress(Drawing.Graphics g, GraphicKostickCustomize custom, Drawing.Font font, Drawing.Brush brush, string text, int angle, Drawing.Point pointPosition, Drawing.Point pointPosition2)
        {
            Drawing2D.GraphicsState g_state = g.Save();

            // Transforms are appended, so they apply in this order: shift up by the text height,
            // rotate, then move to the anchor.
            g.TranslateTransform(0, -g.MeasureString(text, font).Height, Drawing2D.MatrixOrder.Append);
            // Text on the half of the circle between 0 and 180 degrees would read upside down. It
            // is turned a further 180 degrees and anchored at this spoke's own centre instead of
            // the previous one.
            if (angle - 90 >= 0 && angle - 90 < radian)
            {
                angle = angle + radian;
                g.RotateTransform(angle, Drawing2D.MatrixOrder.Append);
                g.TranslateTransform(pointPosition2.X, pointPosition2.Y, Drawing2D.MatrixOrder.Append);
            }
            else
            {
                g.RotateTransform(angle, Drawing2D.MatrixOrder.Append);
                g.TranslateTransform(pointPosition.X, pointPosition.Y, Drawing2D.MatrixOrder.Append);
            }

            g.DrawString(text, font, brush, new Drawing.Rectangle(new Drawing.Point(0, 0), new Drawing.Size(custom.WidthEllipseInit, (custom.WidthEllipsePsiDesc - custom.WidthEllipsePsi) * 2)));

            // This restores the state saved on entry, so the rotation does not leak into later
            // drawing.
            g.Restore(g_state);
            g.Save();
        }

        /// <summary>
        /// Método que pinta los nombres de las familias sobre el círculo exterior, siguiendo el arco que ocupan sus PSI.
        /// </summary>
        private static void DrawFamilies(Drawing.Graphics g, GraphicKostickConfig config, GraphicKostickCustomize custom, List<PointKostick> points)
        {
            var fontLabelFamily = new Drawing.Font(custom.FontFamily, 8, Drawing.FontStyle.Regular);
            var brushBlue = new Drawing.SolidBrush(Drawing.Color.Blue);
            // This is the diameter, not the radius. It takes ring 9's 690 plus the 165 family
            // ring, then adds three letter widths so the text clears the ring.
            var radio = (custom.WidthEllipseInit + (custom.WidthEllipseInterline * 9 * 2)) + custom.WidthEllipseFamily + ((int)g.MeasureString("O", fontLabelFamily).Width * 3);
            var initX = 525 - (radio / 2);
            var position = new Drawing.Point(initX, initX);

            var pointsPsiGroup = new PointKostick[config.StringsVarPsiFamily.Length];
            int countGroupPsi = 0, keyGroupPsi = 0, countKeyPsi = 0;
            foreach (var point in points)
            {
                // For each family, the entry records its last PSI, counting spokes in order. The
                // LengthsVarPsiFamily values should add up to the number of spokes, and there
                // should be one per family name.
                if (countGroupPsi == 0)
                    countGroupPsi = config.LengthsVarPsiFamily[keyGroupPsi];

                if (++countKeyPsi == countGroupPsi)
                {
                    pointsPsiGroup[keyGroupPsi++] = point;
                    countGroupPsi = 0;
                    countKeyPsi = 0;
                }
            }

            // Starting from the last family makes the first arc begin at the end of the previous
            // group, wrapping around the circle.
            PointKostick lastPoint = pointsPsiGroup[pointsPsiGroup.Length - 1];
            PointKostick prevPoint = pointsPsiGroup[pointsPsiGroup.Length - 1];

            #region Graphic          

            for (int i = 0; i < pointsPsiGroup.Length; prevPoint = lastPoint, i++)
            {
                var isFamilyOk = true;

                lastPoint = pointsPsiGroup[i];
                var textPath = new Drawing.Drawing2D.GraphicsPath();

                var startAngle = (int)prevPoint.DegressCenter;
                // The sweep is the spoke step times the family size. For example, with 18 degrees
                // per spoke and 4 PSI in a family, the sweep is 72 degrees.
                var sweepAngle = ((360 / points.Count) * config.LengthsVarPsiFamily[i]);
                // Arcs in the 0 to 180 range are drawn backwards from the group's end. Their text
                // is then laid below the path, so it does not read upside down.
                if ((startAngle >= 0 && startAngle <= 180) && (sweepAngle >= 0 && sweepAngle <= 180))
                {
                    isFamilyOk = false;
                    textPath.AddArc(new Drawing.Rectangle(position, new Drawing.Size(radio, radio)), (int)lastPoint.DegressCenter, -1 * sweepAngle);
                }
                else
                    textPath.AddArc(new Drawing.Rectangle(position, new Drawing.Size(radio, radio)), startAngle, sweepAngle);

                g.DrawLine(custom.PenLight, prevPoint.PointPsiDescTop, prevPoint.PointFamilyTop);

                // Spaces become underscores so MeasureString counts them when fitting characters.
                // The leading underscore adds a gap after the separator line. DrawTextOnSegment
                // turns them back into spaces.
                DrawTextOnPath(g, brushBlue, fontLabelFamily, "_" + config.StringsVarPsiFamily[i].Replace(" ", "_"), textPath, isFamilyOk);
            }

            #endregion
        }

        /// <summary>
        /// Método que pinta la línea del perfil y su posición.
        /// </summary>
        private static void DrawProfile(Drawing.Graphics g, GraphicKostickConfig config, List<PointKostick> points)
        {
            var PSI_Profile_LineWidth = 2;
            var PSI_Profile_LineColor = Drawing.Color.FromArgb(255, Drawing.Color.Red);
            var penProfile = new Drawing.Pen(PSI_Profile_LineColor, PSI_Profile_LineWidth);
            penProfile.DashStyle = Drawing.Drawing2D.DashStyle.Dash;

            var pointOrigin = Drawing.Point.Empty;
            var pointLast = Drawing.Point.Empty;

            foreach (var point in points)
            {
                // Key PSI are drawn as a diamond and the rest as a small circle. Both shapes are
                // anchored at the score point.
                var positionPoint = PointByValueGet(point, config, point.ValueProfile);
                if (point.IsKey)
                {
                    var path = new Drawing.Drawing2D.GraphicsPath();
                    path.FillMode = Drawing.Drawing2D.FillMode.Alternate;
                    var pen = new Drawing.Pen(PSI_Profile_LineColor, 5f);
                    path.AddPolygon(new Drawing.Point[] { new Drawing.Point(positionPoint.X, positionPoint.Y - 6), new Drawing.Point(positionPoint.X + 4, positionPoint.Y), new Drawing.Point(positionPoint.X, positionPoint.Y + 6), new Drawing.Point(positionPoint.X - 4, positionPoint.Y) });
                    g.DrawPath(pen, path);
                }
                else
                {
                    var rectangle = new Drawing.Rectangle(positionPoint, new Drawing.Size(PSI_Profile_LineWidth, PSI_Profile_LineWidth));
                    g.DrawEllipse(penProfile, rectangle);
                }

                // Point.Empty marks the first point. Real points lie between radius 75 and 345
                // around (525,525), so a real point is never (0,0).
                if (pointLast == Drawing.Point.Empty)
                    pointOrigin = positionPoint;
                else
                    g.DrawLine(penProfile, pointLast, positionPoint);

                pointLast = positionPoint;
            }

            //Unir punto final con el inicio
            if (pointOrigin != Drawing.Point.Empty)
                g.DrawLine(penProfile, pointLast, pointOrigin);

            //Imprimir leyenda
            g.DrawLine(penProfile, new Drawing.Point(900, 970), new Drawing.Point(930, 970));
            // When no label is set, the Spanish default "Perfil" is used. The legend sits at a
            // fixed place in the lower-right corner.
            g.DrawString(config.LabelProfile ?? "Perfil", new Drawing.Font(new Drawing.FontFamily("Arial"), 8f), Drawing.Brushes.Gray, new Drawing.Point(940, 960));
        }

        /// <summary>
        /// Método que pinta la línea de la persona y su posición.
        /// </summary>
        private static void DrawPerson(Drawing.Graphics g, GraphicKostickConfig config, List<PointKostick> points)
        {
            var PSI_Profile_LineWidth = 2;
            var PSI_Profile_LineColor = Drawing.Color.FromArgb(255, Drawing.Color.Blue);
            var penProfile = new Drawing.Pen(PSI_Profile_LineColor, PSI_Profile_LineWidth);

            var pointOrigin = Drawing.Point.Empty;
            var pointLast = Drawing.Point.Empty;

            foreach (var point in points)
            {
                var positionPoint = PointByValueGet(point, config, point.ValuePerson);
                var rectangle = new Drawing.Rectangle(positionPoint, new Drawing.Size(PSI_Profile_LineWidth, PSI_Profile_LineWidth));

                g.DrawRectangle(penProfile, rectangle);

                if (pointLast == Drawing.Point.Empty)
                    pointOrigin = positionPoint;
                else
                    g.DrawLine(penProfile, pointLast, positionPoint);

                pointLast = positionPoint;
            }

            //Unir punto final con el inicio
            if (pointOrigin != Drawing.Point.Empty)
                g.DrawLine(penProfile, pointLast, pointOrigin);

            //Imprimir leyenda
            g.DrawLine(penProfile, new Drawing.Point(900, 1010), new Drawing.Point(930, 1010));
            // The person legend sits 40 pixels below the profile legend, and "Persona" is used
            // when no label is set.
            g.DrawString(config.LabelPerson ?? "Persona", new Drawing.Font(new Drawing.FontFamily("Arial"), 8f), Drawing.Brushes.Gray, new Drawing.Point(940, 1000));
        }

        private static Drawing.Point PointByValueGet(PointKostick point, GraphicKostickConfig config, int value)
        {
            // For an inverse PSI the value is flipped to 9 - value, matching the reversed numbers
            // in DrawNumbers.
            if (config.StringsVarPsiInverse.Contains(point.LabelPsi))
                value = Math.Abs(value - 9);

            switch (value)
            {
                case 0:
                    return point.Point0;
                case 1:
                    return point.Point1;
                case 2:
                    return point.Point2;
                case 3:
                    return point.Point3;
                case 4:
                    return point.Point4;
                case 5:
                    return point.Point5;
                case 6:
                    return point.Point6;
                case 7:
                    return point.Point7;
                case 8:
                    return point.Point8;
                case 9:
                    return point.Point9;
                // Values outside 0 to 9 fall back to the innermost point.
                default:
                    return point.Point0;
            }
        }

        /// <summary>
        /// Método para pintar el texto en la ruta del círculo exterior.
        /// </summary>
        /// <param name="gr">Objeto que pinta en la imagen.</param>
        /// <param name="brush">Brocha con los estilos de color.</param>
        /// <param name="font">Fuente utilizada.</param>
        /// <param name="txt">Texto a pintar.</param>
        /// <param name="path">Circulo a utilizar para la ruta del texto.</param>
        /// <param name="text_above_path">Marca el texto hacia arriba.</param>
        private static void DrawTextOnPath(Drawing.Graphics gr, Drawing.Brush brush, Drawing.Font font, string txt, Drawing.Drawing2D.GraphicsPath path, bool text_above_path)
        {
            // Make a copy of the path.
            path = (Drawing.Drawing2D.GraphicsPath)path.Clone();
            // Flattening turns the arc into straight segments, so the text can be laid piece by
            // piece along them.
            path.Flatten();

            int first_ch = 0;

            // Start at the first point.
            Drawing.PointF start_point = path.PathPoints[0];

            // Stops as soon as every character is placed. Text longer than the path is cut off.
            for (int i = 1; i < path.PointCount; i++)
            {
                // Draw the next piece of the path.
                Drawing.PointF end_point = path.PathPoints[i];
                DrawTextOnSegment(gr, brush, font, txt,
                    ref first_ch, ref start_point, end_point,
                    text_above_path);

                // Stop if we've used all of the text.
                if (first_ch >= txt.Length) return;
            }
        }

        /// <summary>
        /// Método que imprime el segmento del texto y lo orienta con la ruta del círculo exterior.
        /// </summary>
        /// <param name="gr">Objeto que pinta en la imagen.</param>
        /// <param name="brush">Brocha con los estilos de color.</param>
        /// <param name="font">Fuente utilizada.</param>
        /// <param name="txt">Texto a pintar.</param>
        /// <param name="first_ch">.</param>
        /// <param name="start_point">.</param>
        /// <param name="end_point">.</param>
        /// <param name="text_above_segment">.</param>
        private static void DrawTextOnSegment(Drawing.Graphics gr, Drawing.Brush brush, Drawing.Font font, string txt, ref int first_ch, ref Drawing.PointF start_point, Drawing.PointF end_point, bool text_above_segment)
        {
            // Find the direction vector's components.
            float dx = end_point.X - start_point.X;
            float dy = end_point.Y - start_point.Y;
            // A zero-length segment makes dx and dy NaN. In that case nothing fits, so nothing is
            // drawn and first_ch is not advanced.
            float segment_length = (float)Math.Sqrt(dx * dx + dy * dy);
            dx /= segment_length;
            dy /= segment_length;

            // Find the characters that will fit on this segment.
            int last_ch;
            for (last_ch = first_ch; last_ch < txt.Length; last_ch++)
            {
                // See if the next character will fit.
                string test_str = txt.Substring(first_ch, last_ch - first_ch + 1);
                var size = gr.MeasureString(test_str, font);
                // When the first character alone is too wide, last_ch drops below first_ch. That
                // character then carries over to the next segment.
                if (size.Width > segment_length)
                {
                    last_ch--;
                    break;
                }
            }
            // See if we cannot draw anything on this segment.
            if (last_ch < first_ch) return;
            // See if we're out of characters.
            if (last_ch >= txt.Length)
                last_ch = txt.Length - 1;

            // Get a string with the characters that should fit this segment.
            string segment_txt =
                txt.Substring(first_ch, last_ch - first_ch + 1);

            // Save the state.
            Drawing.Drawing2D.GraphicsState g_state = gr.Save();

            // Translate to position the text.
            if (text_above_segment)
                gr.TranslateTransform(0,
                    -gr.MeasureString(segment_txt, font).Height,
                    Drawing.Drawing2D.MatrixOrder.Append);

            // Rotate to line up with the path.
            float theta = (float)
            (180 * Math.Atan2(dy, dx) / Math.PI);
            // Appended transforms apply in order: optionally shift above the segment, then rotate
            // to the segment's angle, then move to its start.
            gr.RotateTransform(theta, Drawing.Drawing2D.MatrixOrder.Append);
            gr.TranslateTransform(
                start_point.X, start_point.Y,
                Drawing.Drawing2D.MatrixOrder.Append);

            // Draw the text.
            gr.DrawString(segment_txt.Replace("_", " "), font, brush, 0, 0);

            // Restore the graphics state.
            gr.Restore(g_state);

            // Prepare to draw the next segment.
            first_ch = last_ch + 1;
            // The next segment starts from where the drawn text ends rather than at the path
            // point. This keeps the characters evenly spaced across corners.
            float width = gr.MeasureString(segment_txt, font).Width;

            start_point = new Drawing.PointF(
                start_point.X + (dx * width),
                start_point.Y + (dy * width));
        }
    }
}
