// Stand-in for Microsoft.VisualBasic.PowerPacks (ShapeContainer, Shape, LineShape), which Mono lacks: the
// members the EAP flowcharts (ucWorkFlow1/2/3) call. The container is a control over its parent that draws
// its line shapes from (X1, Y1) to (X2, Y2) with their width and dash style, in the window-text colour, and scales
// them with itself when the form auto-scales.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        internal ShapeContainer Parent;

        public string Name { get; set; }

        internal abstract void Draw(Graphics g);

        internal abstract void Scale(SizeF factor);

        protected void Changed()
        {
            if (Parent != null)
                Parent.Invalidate();
        }
    }

    public class LineShape : Shape
    {
        private int m_X1, m_Y1, m_X2, m_Y2;
        private int m_BorderWidth = 1;
        private DashStyle m_BorderStyle = DashStyle.Solid;

        public int X1 { get { return m_X1; } set { m_X1 = value; Changed(); } }
        public int Y1 { get { return m_Y1; } set { m_Y1 = value; Changed(); } }
        public int X2 { get { return m_X2; } set { m_X2 = value; Changed(); } }
        public int Y2 { get { return m_Y2; } set { m_Y2 = value; Changed(); } }
        public int BorderWidth { get { return m_BorderWidth; } set { m_BorderWidth = value; Changed(); } }
        public DashStyle BorderStyle { get { return m_BorderStyle; } set { m_BorderStyle = value; Changed(); } }

        internal override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(SystemColors.WindowText, m_BorderWidth))
            {
                pen.DashStyle = m_BorderStyle;
                g.DrawLine(pen, m_X1, m_Y1, m_X2, m_Y2);
            }
        }

        // The line follows its container when the form scales it (font or DPI auto-scaling).
        internal override void Scale(SizeF factor)
        {
            m_X1 = (int)Math.Round(m_X1 * factor.Width);
            m_X2 = (int)Math.Round(m_X2 * factor.Width);
            m_Y1 = (int)Math.Round(m_Y1 * factor.Height);
            m_Y2 = (int)Math.Round(m_Y2 * factor.Height);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer m_Owner;
        private readonly List<Shape> m_Shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            m_Owner = owner;
        }

        internal IEnumerable<Shape> Items
        {
            get { return m_Shapes; }
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Parent = m_Owner;
                m_Shapes.Add(shape);
            }
            m_Owner.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ShapeCollection Shapes { get; }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if ((specified & BoundsSpecified.Size) == 0)
                return; // (Mono scales a nested container twice: its location, then its size)
            foreach (Shape shape in Shapes.Items)
                shape.Scale(factor);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Shape shape in Shapes.Items)
                shape.Draw(e.Graphics);
        }
    }
}
