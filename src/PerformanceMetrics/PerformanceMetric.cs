/*
 * Defines a performance metric that adds nothing to PerformanceMetricBase and takes all its
 * behavior from it.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Code;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	public class PerformanceMetric : PerformanceMetricBase
	{
		/// <summary>
		/// Only runs the base constructor and sets no state of its own.
		/// </summary>
		public PerformanceMetric() : base()
		{
		}
	}
}
