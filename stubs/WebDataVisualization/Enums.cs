// Stand-in for System.Web.DataVisualization: the enumerations of the chart control, values the sites name.
namespace System.Web.UI.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Bar, StackedBar, Column, Radar }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
    public enum RenderType { ImageTag, ImageMap, BinaryStreaming }
    public enum ImageStorageMode { UseHttpHandler, UseImageLocation }
    public enum ChartImageType { Png, Jpeg, Emf, Bmp }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf }
    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }
    public enum BorderSkinStyle { None, Emboss, Raised, Sunken }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    /// <summary>
    /// Only None is defined here, while the library's ChartHatchStyle also names its hatch
    /// patterns.
    /// </summary>
    public enum ChartHatchStyle { None }
    public enum AxisEnabled { Auto, True, False }
    public enum TickMarkStyle { None, OutsideArea, InsideArea, AcrossAxis }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum LabelMarkStyle { None, SideMark, LineSideMark, Box }
}
