using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// Margin glyph of a breakpoint: a red dot.
    /// </summary>
    internal class BreakpointGlyph : Canvas
    {
        public BreakpointGlyph()
        {
            Width = 14;
            Height = 14;
            Children.Add(new Ellipse { Width = 12, Height = 12, Fill = Brushes.Red, Margin = new Thickness(1) });
        }
    }

    /// <summary>
    /// Margin glyph of the line being executed: a yellow arrow.
    /// </summary>
    internal class CurLineGlyph : Canvas
    {
        public CurLineGlyph()
        {
            Width = 14;
            Height = 14;
            Children.Add(new Polygon
            {
                Points = new PointCollection { new Point(1, 4), new Point(7, 4), new Point(7, 1), new Point(13, 7), new Point(7, 13), new Point(7, 10), new Point(1, 10) },
                Fill = Brushes.Yellow,
                Stroke = Brushes.Black,
                StrokeThickness = 0.5
            });
        }
    }
}
