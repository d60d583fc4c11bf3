// The start: does the platform's part for one script and no more. It creates the script named on the
// command line (SetDefaults runs then), applies the Setting=Value pairs as the settings dialog would,
// reads the bars, takes the script through Configure, DataLoaded and Historical, runs it over every
// bar, then Terminated, and prints the last value of each plot and, for a strategy, the orders it
// submitted.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: Example <ScriptClassName> [Setting=Value ...]");
				return 2;
			}

			Type type = typeof(NinjaScriptBase).Assembly.GetTypes()
				.FirstOrDefault(t => t.Name == args[0] && typeof(NinjaScriptBase).IsAssignableFrom(t) && !t.IsAbstract);
			if (type == null)
			{
				Console.Error.WriteLine("no script named " + args[0]);
				return 2;
			}

			NinjaScriptBase script = (NinjaScriptBase)Activator.CreateInstance(type);
			foreach (string setting in args.Skip(1))
				Apply(script, setting);

			script.Bars = new Bars(new Instrument("ES 12-26", 0.25), ReadBars(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bars.csv")));
			script.SetState(State.Configure);
			script.SetState(State.DataLoaded);
			script.SetState(State.Historical);
			for (int i = 0; i < script.Bars.Count; i++)
			{
				script.Bars.CurrentBar = i;
				script.Update();
			}
			script.SetState(State.Terminated);

			for (int i = 0; i < script.Plots.Length; i++)
				Console.WriteLine(script.Plots[i].Name + " = " + script.Values[i][0].ToString(CultureInfo.InvariantCulture));
			StrategyBase strategy = script as StrategyBase;
			if (strategy != null)
			{
				Console.WriteLine(strategy.Orders.Count + " orders");
				foreach (Order order in strategy.Orders)
					Console.WriteLine("  " + order);
			}
			return 0;
		}

		private static void Apply(NinjaScriptBase script, string setting)
		{
			int eq = setting.IndexOf('=');
			if (eq <= 0)
				throw new ArgumentException("a setting is Name=Value: " + setting);
			PropertyInfo property = script.GetType().GetProperty(setting.Substring(0, eq));
			if (property == null || !property.CanWrite)
				throw new ArgumentException("no setting named " + setting.Substring(0, eq));
			object value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(setting.Substring(eq + 1));
			property.SetValue(script, value);
		}

		private static List<Bar> ReadBars(string path)
		{
			List<Bar> bars = new List<Bar>();
			foreach (string line in File.ReadLines(path).Skip(1))
			{
				string[] f = line.Split(',');
				bars.Add(new Bar
				{
					Time = DateTime.Parse(f[0], CultureInfo.InvariantCulture),
					Open = double.Parse(f[1], CultureInfo.InvariantCulture),
					High = double.Parse(f[2], CultureInfo.InvariantCulture),
					Low = double.Parse(f[3], CultureInfo.InvariantCulture),
					Close = double.Parse(f[4], CultureInfo.InvariantCulture),
					Volume = double.Parse(f[5], CultureInfo.InvariantCulture)
				});
			}
			return bars;
		}
	}
}
