// Stand-in for the trading platform (the host that loads these scripts): its chart, plot, drawing
// and window types. Charts are not rebuilt: a script run by the stand-in has no chart, so what
// draws or renders does nothing. The WPF base types come from the .NET Framework itself.
#region Using declarations
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.Gui
{
	public enum PlotStyle { Bar, Dot, Hash, Line, Square, TriangleDown, TriangleUp }
	public enum DashStyleHelper { Dash, DashDot, DashDotDot, Dot, Solid }

	public class Stroke
	{
		public Stroke(Brush brush) : this(brush, 1) { }
		public Stroke(Brush brush, float width) { Brush = brush; Width = width; DashStyleHelper = DashStyleHelper.Solid; }
		public Brush Brush { get; set; }
		public float Width { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
	}

	public class Plot : Stroke
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name) : base(stroke.Brush, stroke.Width)
		{
			DashStyleHelper = stroke.DashStyleHelper;
			PlotStyle = plotStyle;
			Name = name;
			IsOpacityVisible = true;
		}
		public string Name { get; set; }
		public PlotStyle PlotStyle { get; set; }
		public bool IsOpacityVisible { get; set; }
	}

	/// <summary>Brushes to and from text, for the settings saved as XML.</summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush) { return brush == null ? string.Empty : brush.ToString(); }

		public static Brush StringToBrush(string brushString)
		{
			if (string.IsNullOrEmpty(brushString))
				return null;
			Brush brush = (Brush)new BrushConverter().ConvertFromInvariantString(brushString);
			brush.Freeze();
			return brush;
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		/// <summary>
		/// Category and order are discarded in this stub; the platform uses them to order the
		/// categories of the property grid.
		/// </summary>
		public CategoryOrderAttribute(string category, int order) { }
	}

	/// <summary>A property descriptor whose value is read and written through the given delegates.</summary>
	public class PropertyDescriptorExtended : PropertyDescriptor
	{
		private readonly PropertyDescriptor descriptor;
		private readonly Func<object, object> getter;
		private readonly Action<object, object> setter;

		public PropertyDescriptorExtended(PropertyDescriptor descriptor, Func<object, object> getter, Action<object, object> setter, params Attribute[] attributes)
			: base(descriptor, attributes)
		{
			this.descriptor = descriptor;
			this.getter = getter;
			this.setter = setter;
		}

		public override Type ComponentType { get { return descriptor.ComponentType; } }
		public override bool IsReadOnly { get { return setter == null; } }
		public override Type PropertyType { get { return descriptor.PropertyType; } }
		public override bool CanResetValue(object component) { return false; }
		public override void ResetValue(object component) { }
		public override bool ShouldSerializeValue(object component) { return true; }
		public override object GetValue(object component) { return getter != null ? getter(component) : descriptor.GetValue(component); }

		public override void SetValue(object component, object value)
		{
			if (setter != null)
				setter(component, value);
			else
				descriptor.SetValue(component, value);
		}
	}

	public static class DxExtensions
	{
		public static SharpDX.Direct2D1.Brush ToDxBrush(this Brush brush, SharpDX.Direct2D1.RenderTarget renderTarget)
		{
			SolidColorBrush solid = brush as SolidColorBrush;
			Color c = solid != null ? solid.Color : Colors.Transparent;
			return new SharpDX.Direct2D1.SolidColorBrush(renderTarget, new SharpDX.Mathematics.Interop.RawColor4(c.R / 255f, c.G / 255f, c.B / 255f, (float)(c.A / 255f * brush.Opacity)));
		}
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right, Left, Overlay }
	public enum BarSpacingType { Equidistant, EquidistantMulti, TimeBased }

	public class ChartControl : FrameworkElement
	{
		public BarSpacingType BarSpacingType { get; set; }
		/// <summary>
		/// Returns the bar index itself here; the platform returns the bar's x position in pixels
		/// on the chart.
		/// </summary>
		public int GetXByBarIndex(ChartBars chartBars, int barIndex) { return barIndex; }
	}

	public class ChartScale
	{
		/// <summary>
		/// Returns the value cut to an int here; the platform returns the price's y position in
		/// pixels on the chart's scale.
		/// </summary>
		public int GetYByValue(double val) { return (int)val; }
	}

	public class ChartBars
	{
		public int FromIndex { get; set; }
		public int ToIndex { get; set; }
		public int Panel { get; set; }
	}

	public class ChartPanel
	{
		public int PanelIndex { get; set; }
	}

	public class Chart : Tools.NTWindow { }

	public static class ChartCommands
	{
		public static readonly System.Windows.Input.RoutedCommand Strategies = new System.Windows.Input.RoutedCommand();
	}
}

namespace NinjaTrader.Gui.Tools
{
	public class NTWindow : Window
	{
		private readonly ObservableCollection<object> mainMenu = new ObservableCollection<object>();
		public ObservableCollection<object> MainMenu { get { return mainMenu; } }
	}

	/// <summary>A whole-number spinner for the chart's toolbar.</summary>
	public class QuantityUpDown : System.Windows.Controls.Control
	{
		private int value;

		public event RoutedEventHandler ValueChanged;

		public int Value
		{
			get { return value; }
			set
			{
				this.value = value;
				if (ValueChanged != null)
					ValueChanged(this, new RoutedEventArgs());
			}
		}
	}

	public class SimpleFont
	{
		/// <summary>
		/// Family and size are discarded in this stub, unlike the platform's font, which keeps them
		/// for the text drawn with it.
		/// </summary>
		public SimpleFont(string familySerialize, double size) { }
	}
}

namespace NinjaTrader.Gui.SuperDom
{
	internal static class NamespaceHolder { }
}
