using System.Drawing;
using ESRI.ArcGIS.ADF.Connection.Local;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;

namespace BradaVik.Services
{
    public partial class GraphicsLayerService
    {
        IElement IGraphicsLayerService.CreateTextElement(IGeometry geometry, string text, Font font, double size, IRgbColor color, double angle, esriTextHorizontalAlignment horizontalAlignment, esriTextVerticalAlignment verticalAlignment)
        {
            ITextSymbol textSymbol = new TextSymbolClass();
            textSymbol.Font = Converter.ToStdFont(font);
            textSymbol.Size = size;
            textSymbol.Color = color;
            textSymbol.Angle = angle;
            textSymbol.HorizontalAlignment = horizontalAlignment;
            textSymbol.VerticalAlignment = verticalAlignment;

            ITextElement textElement = new TextElementClass();
            textElement.Symbol = textSymbol;
            textElement.Text = text;

            IElement element = (IElement)textElement;
            element.Geometry = geometry;
            return element;
        }
    }
}
