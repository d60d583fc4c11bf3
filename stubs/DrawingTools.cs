// Stand-in for the trading platform (the host that loads these scripts): its drawing tools.
// Charts are not rebuilt, so each call returns a drawing object that nothing shows.
#region Using declarations
using System.Windows.Media;
using NinjaTrader.Gui.Tools;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public enum TextPosition { BottomLeft, BottomRight, Center, TopLeft, TopRight }

	public class DrawingTool { }

	public class TextFixed : DrawingTool { }
	public class VerticalLine : DrawingTool { }
	public class RegionHighlightY : DrawingTool { }
	public class ArrowUp : DrawingTool { }
	public class Dot : DrawingTool { }
	public class ArrowDown : DrawingTool { }
	public class Line : DrawingTool { }

	public static class Draw
	{
		/// <summary>
		/// Here each call returns a new object and keeps no argument; the platform draws on the
		/// chart and, for a tag already in use, updates that drawing instead of adding another.
		/// </summary>
		public static TextFixed TextFixed(NinjaScriptBase owner, string tag, string text, TextPosition textPosition, Brush textBrush, SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return new TextFixed();
		}

		public static VerticalLine VerticalLine(NinjaScriptBase owner, string tag, int barsAgo, Brush brush)
		{
			return new VerticalLine();
		}

		public static Dot Dot(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return new Dot();
		}

		public static ArrowUp ArrowUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return new ArrowUp();
		}

		public static ArrowDown ArrowDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return new ArrowDown();
		}

		public static Line Line(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, Gui.DashStyleHelper dashStyle, int width)
		{
			return new Line();
		}

		public static RegionHighlightY RegionHighlightY(NinjaScriptBase owner, string tag, bool isAutoScale, double startY, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			return new RegionHighlightY();
		}
	}
}
