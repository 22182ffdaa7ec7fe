// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Display: only the types and members the add-in calls.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    public interface IAlgorithmicColorRamp : IColorRamp
    {
        IColor FromColor { get; set; }
        IColor ToColor { get; set; }
    }

    public interface IColor
    {
        int RGB { get; set; }
    }

    public interface IColorRamp
    {
        void CreateRamp(out bool ok);
        int Size { get; set; }
    }

    public interface IDisplay
    {
        IDisplayTransformation DisplayTransformation { get; set; }
    }

    public interface IDisplayTransformation
    {
        IPoint ToMapPoint(int X, int Y);
    }

    public interface IFillSymbol
    {
        IColor Color { get; set; }
        ILineSymbol Outline { get; set; }
    }

    public interface ILineSymbol
    {
        IColor Color { get; set; }
        double Width { get; set; }
    }

    public interface IMarkerSymbol
    {
        IColor Color { get; set; }
        double Size { get; set; }
    }

    public interface IRgbColor : IColor
    {
        int Blue { get; set; }
        int Green { get; set; }
        int Red { get; set; }
    }

    public interface IScreenDisplay : IDisplay
    {
    }

    public interface ISimpleFillSymbol : IFillSymbol
    {
        esriSimpleFillStyle Style { get; set; }
    }

    public interface ISimpleLineSymbol : ILineSymbol
    {
        esriSimpleLineStyle Style { get; set; }
    }

    public interface ISimpleMarkerSymbol : IMarkerSymbol
    {
        bool Outline { get; set; }
        IColor OutlineColor { get; set; }
        esriSimpleMarkerStyle Style { get; set; }
    }

    /// <summary>ArcObjects' RgbColor coclass; RGB packs Red + Green*256 + Blue*65536 as ArcObjects does.</summary>
    public class RgbColor : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        public int RGB
        {
            get { return (Red & 0xFF) | ((Green & 0xFF) << 8) | ((Blue & 0xFF) << 16); }
            set { Red = value & 0xFF; Green = (value >> 8) & 0xFF; Blue = (value >> 16) & 0xFF; }
        }
    }

    public class RgbColorClass : RgbColor
    {
    }

    /// <summary>A ramp of Size colours blended linearly from FromColor to ToColor.</summary>
    public class AlgorithmicColorRampClass : IAlgorithmicColorRamp
    {
        public IColor FromColor { get; set; }
        public IColor ToColor { get; set; }
        public int Size { get; set; }
        public readonly List<IColor> Colors = new List<IColor>();

        public void CreateRamp(out bool ok)
        {
            Colors.Clear();
            ok = FromColor != null && ToColor != null && Size > 0;
            if (!ok) return;
            int a = FromColor.RGB, b = ToColor.RGB;
            for (int i = 0; i < Size; i++)
            {
                double t = Size == 1 ? 0 : (double)i / (Size - 1);
                RgbColor c = new RgbColor();
                c.Red = (int)Math.Round((a & 0xFF) + t * ((b & 0xFF) - (a & 0xFF)));
                c.Green = (int)Math.Round(((a >> 8) & 0xFF) + t * (((b >> 8) & 0xFF) - ((a >> 8) & 0xFF)));
                c.Blue = (int)Math.Round(((a >> 16) & 0xFF) + t * (((b >> 16) & 0xFF) - ((a >> 16) & 0xFF)));
                Colors.Add(c);
            }
        }
    }

    /// <summary>Cancel tracker: nothing cancels in the stand-in.</summary>
    public class CancelTrackerClass : ITrackCancel
    {
    }

    public class SimpleFillSymbolClass : ISimpleFillSymbol
    {
        public IColor Color { get; set; }
        public ILineSymbol Outline { get; set; }
        public esriSimpleFillStyle Style { get; set; }
    }

    public class SimpleLineSymbolClass : ISimpleLineSymbol
    {
        public IColor Color { get; set; }
        public double Width { get; set; }
        public esriSimpleLineStyle Style { get; set; }
    }

    public class SimpleMarkerSymbolClass : ISimpleMarkerSymbol
    {
        public IColor Color { get; set; }
        public double Size { get; set; }
        public bool Outline { get; set; }
        public IColor OutlineColor { get; set; }
        public esriSimpleMarkerStyle Style { get; set; }
    }

    /// <summary>Maps device pixels of a view (DeviceWidth x DeviceHeight) onto the map extent VisibleBounds.</summary>
    public class DisplayTransformationClass : IDisplayTransformation
    {
        public IEnvelope VisibleBounds { get; set; }
        public int DeviceWidth { get; set; }
        public int DeviceHeight { get; set; }

        public IPoint ToMapPoint(int X, int Y)
        {
            IPoint p = new PointClass();
            IEnvelope e = VisibleBounds;
            if (e == null || e.IsEmpty || DeviceWidth <= 0 || DeviceHeight <= 0)
            {
                p.X = X;
                p.Y = Y;
                return p;
            }
            p.X = e.LowerLeft.X + X * e.Width / DeviceWidth;
            p.Y = e.LowerLeft.Y + e.Height - Y * e.Height / DeviceHeight;
            p.SpatialReference = e.SpatialReference;
            return p;
        }
    }

    /// <summary>The screen display of a view: holds its display transformation.</summary>
    public class ScreenDisplayClass : IScreenDisplay
    {
        public ScreenDisplayClass() { DisplayTransformation = new DisplayTransformationClass(); }
        public IDisplayTransformation DisplayTransformation { get; set; }
    }

    public enum esriSimpleFillStyle
    {
        esriSFSForwardDiagonal = 4
    }

    public enum esriSimpleLineStyle
    {
        esriSLSSolid = 0
    }

    public enum esriSimpleMarkerStyle
    {
        esriSMSCircle = 0
    }

    public enum esriTextHorizontalAlignment
    {
        esriTHACenter = 1
    }

    public enum esriTextVerticalAlignment
    {
        esriTVABottom = 1
    }
}
