// Stand-in for the trading platform (the host that loads these scripts): its globals, helpers,
// string resources and the namespaces that the scripts name only in using directives.
#region Using declarations
using System;
#endregion

namespace NinjaTrader.Core
{
	public static class Globals
	{
		public static string InstallDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		public static DateTime MinDate { get { return new DateTime(1800, 1, 1); } }
		/// <summary>
		/// Null in this stub; the platform gives its shared Direct2D factory here, which chart
		/// rendering uses to build geometry.
		/// </summary>
		public static SharpDX.Direct2D1.Factory D2DFactory { get { return null; } }
	}
}

namespace NinjaTrader.Core.FloatingPoint
{
	public static class Extensions
	{
		/// <summary>0 when the two are equal within 1e-10, else -1 or 1.</summary>
		public static int ApproxCompare(this double double1, double double2)
		{
			return Math.Abs(double1 - double2) < 1e-10 ? 0 : double1.CompareTo(double2);
		}
	}
}

namespace NinjaTrader.Custom
{
	/// <summary>The platform's display strings that the scripts read.</summary>
	public static class Resource
	{
		/// <summary>
		/// Fixed English text in this stub, where the platform reads these names and descriptions
		/// from its localized resources.
		/// </summary>
		public static string NinjaScriptIndicatorNameEMA { get { return "EMA"; } }
		public static string NinjaScriptIndicatorDescriptionEMA { get { return "Exponential moving average."; } }
		public static string NinjaScriptIndicatorNameATR { get { return "ATR"; } }
		public static string NinjaScriptIndicatorDescriptionATR { get { return "Average true range."; } }
		public static string NinjaScriptIndicatorNameVMA { get { return "VMA"; } }
		public static string NinjaScriptIndicatorDescriptionVMA { get { return "Variable moving average."; } }
		public static string NinjaScriptIndicatorNameCCI { get { return "CCI"; } }
		public static string NinjaScriptIndicatorDescriptionCCI { get { return "Commodity channel index."; } }
		public static string NinjaScriptIndicatorZeroLine { get { return "Zero line"; } }
		public static string CCILevel1 { get { return "Level 1"; } }
		public static string CCILevel2 { get { return "Level 2"; } }
		public static string CCILevelMinus1 { get { return "Level -1"; } }
		public static string CCILevelMinus2 { get { return "Level -2"; } }
		public static string Period { get { return "Period"; } }
		public static string VolatilityPeriod { get { return "Volatility period"; } }
		public static string NinjaScriptParameters { get { return "Parameters"; } }
	}
}

namespace NinjaTrader.Code { internal static class NamespaceHolder { } }
namespace NinjaTrader.CQG.ProtoBuf { internal static class NamespaceHolder { } }
namespace NinjaTrader.Core.Attributes { internal static class NamespaceHolder { } }
namespace NinjaTrader.Core.DataAnnotations { internal static class NamespaceHolder { } }
namespace NinjaTrader.NinjaScript.AddOns { internal static class NamespaceHolder { } }
namespace NinjaTrader.NinjaScript.StrategyAddOns { internal static class NamespaceHolder { } }
