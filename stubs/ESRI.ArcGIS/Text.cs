// Stand-in for ArcObjects (ArcGIS Desktop 10.x): text symbols and text elements (ESRI.ArcGIS.Display, ESRI.ArcGIS.Carto),
// the font converter of ESRI.ArcGIS.ADF.Connection.Local and stdole's IFontDisp, as GraphicsLayerService calls them.
using System.Drawing;
using ESRI.ArcGIS.Display;

namespace stdole
{
    /// <summary>An OLE font.</summary>
    public interface IFontDisp
    {
    }
}

namespace ESRI.ArcGIS.ADF.Connection.Local
{
    /// <summary>Converts .NET fonts to the OLE fonts ArcObjects symbols take.</summary>
    public static class Converter
    {
        public static stdole.IFontDisp ToStdFont(Font font) { return new StdFont(font); }

        private class StdFont : stdole.IFontDisp
        {
            public readonly Font Font;
            public StdFont(Font font) { Font = font; }
        }
    }
}

namespace ESRI.ArcGIS.Display
{
    public interface ITextSymbol
    {
        stdole.IFontDisp Font { get; set; }
        double Size { get; set; }
        IColor Color { get; set; }
        double Angle { get; set; }
        esriTextHorizontalAlignment HorizontalAlignment { get; set; }
        esriTextVerticalAlignment VerticalAlignment { get; set; }
    }

    public class TextSymbolClass : ITextSymbol
    {
        public stdole.IFontDisp Font { get; set; }
        public double Size { get; set; }
        public IColor Color { get; set; }
        public double Angle { get; set; }
        public esriTextHorizontalAlignment HorizontalAlignment { get; set; }
        public esriTextVerticalAlignment VerticalAlignment { get; set; }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public interface ITextElement
    {
        ITextSymbol Symbol { get; set; }
        string Text { get; set; }
    }

    public class TextElementClass : ElementBase, ITextElement
    {
        public ITextSymbol Symbol { get; set; }
        public string Text { get; set; }
    }
}
