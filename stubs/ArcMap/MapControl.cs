// Stand-in for ArcMap's data view: draws the focus map (rasters as a grey ramp, feature layers' shapes, the graphics
// elements, text elements' text) with plain GDI, keeps the active view's display transformation in step with the
// window (and shows the Extent the add-in sets), sets the document's CurrentLocation and hands the mouse to the current
// tool. Without a tool, dragging pans; the wheel zooms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcMap
{
    public class MapControl : Control
    {
        static readonly Color[] LayerColors = { Color.RoyalBlue, Color.ForestGreen, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.DeepPink, Color.Olive };
        readonly MxApplicationClass m_application;
        readonly MxDocumentClass m_document;
        readonly Dictionary<ILayer, Bitmap> m_rasterImages = new Dictionary<ILayer, Bitmap>();
        double m_xmin = 0, m_ymin = 0, m_xmax = 1000, m_ymax = 1000;
        Point m_dragFrom;
        bool m_dragging;
        MapClass m_watched;

        public MapControl(MxApplicationClass application)
        {
            m_application = application;
            m_document = (MxDocumentClass)application.Document;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            WatchFocusMap();
        }

        public bool HasExtent { get; private set; }

        // the focus map asks for a repaint through Refresh/PartialRefresh (MapClass.Refreshed)
        public void WatchFocusMap()
        {
            MapClass map = m_document.FocusMap as MapClass;
            if (map == m_watched)
                return;
            if (m_watched != null)
            {
                m_watched.Refreshed -= Map_Refreshed;
                m_watched.ExtentChanged -= Map_ExtentChanged;
            }
            m_watched = map;
            if (map != null)
            {
                map.Refreshed += Map_Refreshed;
                map.ExtentChanged += Map_ExtentChanged;
            }
        }

        // the add-in set the active view's Extent: show it (widened to the window's proportions)
        void Map_ExtentChanged(object sender, EventArgs e)
        {
            ZoomTo(((MapClass)sender).Extent as EnvelopeClass, 0);
            UpdateDisplayTransformation();
        }

        void Map_Refreshed(object sender, EventArgs e)
        {
            Invalidate();
        }

        public new event EventHandler LocationChanged;

        public void ZoomToFullExtent()
        {
            EnvelopeClass full = new EnvelopeClass();
            IMap map = m_document.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
                IncludeLayer(full, map.get_Layer(i));
            foreach (IElement element in Elements())
                Include(full, element.Geometry);
            ZoomTo(full, 0.05);
        }

        public void ZoomToLayer(ILayer layer)
        {
            EnvelopeClass extent = new EnvelopeClass();
            IncludeLayer(extent, layer);
            ZoomTo(extent, 0.05);
        }

        // the extent and a margin around it (a fraction of its width and height)
        void ZoomTo(EnvelopeClass extent, double margin)
        {
            if (extent == null || extent.IsEmpty)
                return;
            double dx = Math.Max(extent.XMax - extent.XMin, 1e-6), dy = Math.Max(extent.YMax - extent.YMin, 1e-6);
            m_xmin = extent.XMin - dx * margin;
            m_xmax = extent.XMax + dx * margin;
            m_ymin = extent.YMin - dy * margin;
            m_ymax = extent.YMax + dy * margin;
            HasExtent = true;
            Invalidate();
        }

        // The visible extent: the requested one widened to the window's proportions, so that a pixel is square.
        void VisibleExtent(out double xmin, out double ymin, out double scale)
        {
            int width = Math.Max(ClientSize.Width, 1), height = Math.Max(ClientSize.Height, 1);
            scale = Math.Max((m_xmax - m_xmin) / width, (m_ymax - m_ymin) / height);
            xmin = (m_xmin + m_xmax) / 2 - scale * width / 2;
            ymin = (m_ymin + m_ymax) / 2 - scale * height / 2;
        }

        // the active view's transformation maps this window's pixels (what a tool's MouseEventArgs carry)
        void UpdateDisplayTransformation()
        {
            IActiveView view = m_document.ActiveView;
            DisplayTransformationClass transformation = view == null || view.ScreenDisplay == null ? null :
                view.ScreenDisplay.DisplayTransformation as DisplayTransformationClass;
            if (transformation == null)
                return;
            double xmin, ymin, scale;
            VisibleExtent(out xmin, out ymin, out scale);
            EnvelopeClass bounds = new EnvelopeClass();
            bounds.XMin = xmin;
            bounds.YMin = ymin;
            bounds.XMax = xmin + scale * Math.Max(ClientSize.Width, 1);
            bounds.YMax = ymin + scale * Math.Max(ClientSize.Height, 1);
            bounds.SpatialReference = m_document.FocusMap.SpatialReference;
            transformation.VisibleBounds = bounds;
            transformation.DeviceWidth = Math.Max(ClientSize.Width, 1);
            transformation.DeviceHeight = Math.Max(ClientSize.Height, 1);
        }

        PointF ToScreen(double x, double y)
        {
            double xmin, ymin, scale;
            VisibleExtent(out xmin, out ymin, out scale);
            return new PointF((float)((x - xmin) / scale), (float)(ClientSize.Height - (y - ymin) / scale));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UpdateDisplayTransformation();
            Graphics g = e.Graphics;
            IMap map = m_document.FocusMap;
            try
            {
                for (int i = map.LayerCount - 1; i >= 0; i--)
                    DrawLayer(g, map.get_Layer(i));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (IElement element in Elements())
                    DrawElement(g, element);
            }
            catch (Exception ex)
            {
                g.DrawString("Drawing failed: " + ex.Message, Font, Brushes.Red, 4, 4);
            }
        }

        void DrawLayer(Graphics g, ILayer layer)
        {
            if (!layer.Visible)
                return;
            ICompositeLayer group = layer as ICompositeLayer;
            if (group != null)
            {
                for (int i = group.Count - 1; i >= 0; i--)
                    DrawLayer(g, group.get_Layer(i));
                return;
            }
            if (layer is IRasterLayer)
            {
                DrawRaster(g, (IRasterLayer)layer);
                return;
            }
            IFeatureLayer featureLayer = layer as IFeatureLayer;
            if (featureLayer == null || featureLayer.FeatureClass == null)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color color = LayerColors[Math.Abs((layer.Name ?? "").GetHashCode()) % LayerColors.Length];
            IFeatureCursor cursor = featureLayer.FeatureClass.Search(null, false);
            IFeature feature;
            while ((feature = cursor.NextFeature()) != null)
                DrawGeometry(g, feature.Shape, color);
        }

        void DrawGeometry(Graphics g, IGeometry geometry, Color color)
        {
            if (geometry == null || geometry.IsEmpty)
                return;
            if (geometry is IPoint)
            {
                PointF p = ToScreen(((IPoint)geometry).X, ((IPoint)geometry).Y);
                using (Brush brush = new SolidBrush(color))
                    g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                g.DrawEllipse(Pens.Black, p.X - 4, p.Y - 4, 8, 8);
                return;
            }
            if (geometry is IEnvelope)
            {
                EnvelopeClass box = geometry as EnvelopeClass;
                if (box == null)
                    return;
                PointF a = ToScreen(box.XMin, box.YMax), b = ToScreen(box.XMax, box.YMin);
                using (Pen pen = new Pen(color, 2))
                    g.DrawRectangle(pen, a.X, a.Y, b.X - a.X, b.Y - a.Y);
                return;
            }
            if (geometry is IMultipoint)
            {
                foreach (PointF[] part in Parts(geometry))
                    foreach (PointF p in part)
                        using (Brush brush = new SolidBrush(color))
                            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                return;
            }
            bool polygon = geometry is IPolygon;
            using (Pen pen = new Pen(color, polygon ? 1.5f : 2f))
            using (Brush fill = new SolidBrush(Color.FromArgb(60, color)))
            {
                GraphicsPath path = new GraphicsPath(FillMode.Alternate);
                foreach (PointF[] part in Parts(geometry))
                {
                    if (part.Length < 2)
                        continue;
                    path.StartFigure();
                    path.AddLines(part);
                    if (polygon)
                        path.CloseFigure();
                }
                if (polygon)
                    g.FillPath(fill, path);
                g.DrawPath(pen, path);
                path.Dispose();
            }
        }

        // a multipart geometry's parts (IGeometryCollection) or its one run of points (IPointCollection)
        IEnumerable<PointF[]> Parts(IGeometry geometry)
        {
            IGeometryCollection parts = geometry as IGeometryCollection;
            if (parts != null && parts.GeometryCount > 0 && parts.get_Geometry(0) is IPointCollection)
            {
                for (int i = 0; i < parts.GeometryCount; i++)
                    yield return Points((IPointCollection)parts.get_Geometry(i));
                yield break;
            }
            IPointCollection points = geometry as IPointCollection;
            if (points != null)
                yield return Points(points);
        }

        PointF[] Points(IPointCollection points)
        {
            PointF[] screen = new PointF[points.PointCount];
            for (int i = 0; i < screen.Length; i++)
            {
                IPoint p = points.get_Point(i);
                screen[i] = ToScreen(p.X, p.Y);
            }
            return screen;
        }

        // a raster as a grey ramp from its lowest (black) to its highest value (white); no-data cells transparent
        void DrawRaster(Graphics g, IRasterLayer layer)
        {
            IEnvelope extent = layer is IGeoDataset ? ((IGeoDataset)layer).Extent : null;
            EnvelopeClass box = extent as EnvelopeClass;
            if (box == null || box.IsEmpty || layer.ColumnCount <= 0 || layer.RowCount <= 0)
                return;
            Bitmap image;
            if (!m_rasterImages.TryGetValue(layer, out image))
            {
                image = RasterImage(layer);
                m_rasterImages[layer] = image;
            }
            PointF a = ToScreen(box.XMin, box.YMax), b = ToScreen(box.XMax, box.YMin);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(image, new RectangleF(a.X, a.Y, b.X - a.X, b.Y - a.Y));
        }

        static Bitmap RasterImage(IRasterLayer layer)
        {
            IRaster2 raster = (IRaster2)layer.Raster;
            int step = Math.Max(1, Math.Max(layer.ColumnCount, layer.RowCount) / 2000);
            int width = (layer.ColumnCount + step - 1) / step, height = (layer.RowCount + step - 1) / step;
            double[] values = new double[width * height];
            double low = double.MaxValue, high = double.MinValue;
            for (int row = 0; row < height; row++)
                for (int column = 0; column < width; column++)
                {
                    object value = raster.GetPixelValue(0, column * step, row * step);
                    double v = value == null ? double.NaN : Convert.ToDouble(value);
                    values[row * width + column] = v;
                    if (!double.IsNaN(v))
                    {
                        low = Math.Min(low, v);
                        high = Math.Max(high, v);
                    }
                }
            int[] pixels = new int[width * height];
            for (int i = 0; i < pixels.Length; i++)
            {
                if (double.IsNaN(values[i]))
                    continue;
                int grey = high > low ? (int)Math.Round(255 * (values[i] - low) / (high - low)) : 128;
                pixels[i] = Color.FromArgb(255, grey, grey, grey).ToArgb();
            }
            Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int row = 0; row < height; row++)
                System.Runtime.InteropServices.Marshal.Copy(pixels, row * width, data.Scan0 + row * data.Stride, width);
            image.UnlockBits(data);
            return image;
        }

        // the focus map's graphics (those of its graphics layers too), group elements opened
        IEnumerable<IElement> Elements()
        {
            List<IElement> elements = new List<IElement>();
            MapClass map = m_document.FocusMap as MapClass;
            if (map != null)
                foreach (IElement element in map.AllElements)
                    AddElement(elements, element);
            return elements;
        }

        static void AddElement(List<IElement> elements, IElement element)
        {
            IGroupElement group = element as IGroupElement;
            if (group == null)
            {
                elements.Add(element);
                return;
            }
            for (int i = 0; i < group.ElementCount; i++)
                AddElement(elements, group.get_Element(i));
        }

        void DrawElement(Graphics g, IElement element)
        {
            if (element is ITextElement && element.Geometry is IPoint)
            {
                DrawText(g, (ITextElement)element, (IPoint)element.Geometry);
                return;
            }
            IColor symbolColor = null;
            if (element is IMarkerElement && ((IMarkerElement)element).Symbol != null)
                symbolColor = ((IMarkerElement)element).Symbol.Color;
            else if (element is ILineElement && ((ILineElement)element).Symbol != null)
                symbolColor = ((ILineElement)element).Symbol.Color;
            else if (element is IFillShapeElement && ((IFillShapeElement)element).Symbol != null)
                symbolColor = ((IFillShapeElement)element).Symbol.Color;
            Color color = Color.Red;
            if (symbolColor != null)
            {
                int rgb = symbolColor.RGB;
                color = Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
            }
            DrawGeometry(g, element.Geometry, color);
        }

        // a text element's text at its point, in its symbol's size (points), colour and alignment
        void DrawText(Graphics g, ITextElement element, IPoint at)
        {
            ITextSymbol symbol = element.Symbol;
            double size = symbol != null && symbol.Size > 0 ? symbol.Size : 10;
            Color color = Color.Black;
            if (symbol != null && symbol.Color != null)
            {
                int rgb = symbol.Color.RGB;
                color = Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
            }
            // esriTHALeft 0, esriTHACenter 1, esriTHARight 2; esriTVABaseline 0, esriTVABottom 1, esriTVACenter 2, esriTVATop 3
            int horizontal = symbol == null ? 1 : (int)symbol.HorizontalAlignment;
            int vertical = symbol == null ? 0 : (int)symbol.VerticalAlignment;
            using (StringFormat format = new StringFormat())
            using (Font font = new Font(Font.FontFamily, (float)size, GraphicsUnit.Point))
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = horizontal == 1 ? StringAlignment.Center : horizontal == 2 ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = vertical == 2 ? StringAlignment.Center : vertical == 3 ? StringAlignment.Near : StringAlignment.Far;
                PointF p = ToScreen(at.X, at.Y);
                g.DrawString(element.Text ?? "", font, brush, p, format);
            }
        }

        void IncludeLayer(EnvelopeClass extent, ILayer layer)
        {
            ICompositeLayer group = layer as ICompositeLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    IncludeLayer(extent, group.get_Layer(i));
                return;
            }
            if (layer is IRasterLayer && layer is IGeoDataset)
            {
                Include(extent, ((IGeoDataset)layer).Extent);
                return;
            }
            IFeatureLayer featureLayer = layer as IFeatureLayer;
            if (featureLayer == null || featureLayer.FeatureClass == null)
                return;
            IFeatureCursor cursor = featureLayer.FeatureClass.Search(null, false);
            IFeature feature;
            while ((feature = cursor.NextFeature()) != null)
                Include(extent, feature.Shape);
        }

        static void Include(EnvelopeClass extent, IGeometry geometry)
        {
            if (geometry == null || geometry.IsEmpty)
                return;
            EnvelopeClass box = geometry.Envelope as EnvelopeClass;
            if (box == null || box.IsEmpty)
                return;
            extent.XMin = extent.IsEmpty ? box.XMin : Math.Min(extent.XMin, box.XMin);
            extent.YMin = double.IsNaN(extent.YMin) ? box.YMin : Math.Min(extent.YMin, box.YMin);
            extent.XMax = double.IsNaN(extent.XMax) ? box.XMax : Math.Max(extent.XMax, box.XMax);
            extent.YMax = double.IsNaN(extent.YMax) ? box.YMax : Math.Max(extent.YMax, box.YMax);
        }

        // ---- the mouse: the document's CurrentLocation, then the current tool (or pan and zoom without one)

        CommandItemClass CurrentTool { get { return m_application.CurrentTool as CommandItemClass; } }

        void SetCurrentLocation(int x, int y)
        {
            UpdateDisplayTransformation();
            IDisplayTransformation transformation = m_document.ActiveView.ScreenDisplay.DisplayTransformation;
            m_document.CurrentLocation = transformation.ToMapPoint(x, y);
            if (LocationChanged != null)
                LocationChanged(this, EventArgs.Empty);
        }

        void ToTool(Action<CommandItemClass> call)
        {
            CommandItemClass tool = CurrentTool;
            if (tool == null)
                return;
            try
            {
                call(tool);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindForm(), tool.Caption + ": " + ex.Message + "\n\n" + ex.StackTrace, "ArcMap: add-in error");
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            SetCurrentLocation(e.X, e.Y);
            if (CurrentTool == null)
            {
                m_dragging = true;
                m_dragFrom = e.Location;
                return;
            }
            ToTool(t => t.Tool.MouseDown(e.X, e.Y));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetCurrentLocation(e.X, e.Y);
            if (m_dragging)
            {
                double xmin, ymin, scale;
                VisibleExtent(out xmin, out ymin, out scale);
                double dx = (e.X - m_dragFrom.X) * scale, dy = (e.Y - m_dragFrom.Y) * scale;
                m_xmin -= dx; m_xmax -= dx; m_ymin += dy; m_ymax += dy;
                m_dragFrom = e.Location;
                Invalidate();
                return;
            }
            CommandItemClass tool = CurrentTool;
            if (tool != null)
                try { tool.Tool.MouseMove(e.X, e.Y); }
                catch (Exception ex) { Console.Error.WriteLine("ArcMap: OnMouseMove of " + tool.Name + ": " + ex.Message); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_dragging)
            {
                m_dragging = false;
                return;
            }
            SetCurrentLocation(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ToTool(t => t.Tool.DoubleClick());
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetCurrentLocation(e.X, e.Y);
            IPoint at = m_document.CurrentLocation;
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            m_xmin = at.X + (m_xmin - at.X) * factor;
            m_xmax = at.X + (m_xmax - at.X) * factor;
            m_ymin = at.Y + (m_ymin - at.Y) * factor;
            m_ymax = at.Y + (m_ymax - at.Y) * factor;
            Invalidate();
        }
    }
}
