// Stand-in for the host's SDK (namespace Mirilix.SDK), which is not here: the paper sizes, the page
// setup store, the log and the open document, with only the members the tab calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mirilix.SDK
{
	public enum MediaUnits
	{
		Imperial,
		Metric
	}

	/// <summary>
	///     A paper size of the printer. Width and Height are in inches, or in millimetres when Units is Metric.
	/// </summary>
	public class Media
	{
		public string MediaName;
		public double Width;
		public double Height;
		public MediaUnits Units;
		public bool Display;

		public override string ToString()
		{
			return MediaName;
		}
	}

	/// <summary>
	///     The page setup types, as stored under UsePageSetup.
	/// </summary>
	public enum pbPageSetupTypeEnu
	{
		NoScaling = 0,
		PrintableArea = 1,
		GlobalPageSetup = 2
	}

	public static class PushbuttonPub
	{
		public static readonly Log log = new Log();
	}

	/// <summary>
	///     Writes errors to standard error, named after the scope opened by Begin when no place is given.
	/// </summary>
	public class Log
	{
		private readonly Stack<string> m_oScopes = new Stack<string>();

		public void Begin(string sScope)
		{
			m_oScopes.Push(sScope);
		}

		public void End()
		{
			m_oScopes.Pop();
		}

		public void Err(string sWhere, string sMessage, Exception exc)
		{
			Console.Error.WriteLine("{0}: {1} {2}", sWhere ?? (m_oScopes.Count > 0 ? m_oScopes.Peek() : ""), sMessage, exc);
		}
	}

	/// <summary>
	///     The page setup values by key. A key that holds no value is neutral: the host leaves it empty when
	///     the selected sheets differ.
	/// </summary>
	public class PageSetupStore : Dictionary<string, object>
	{
		public PageSetupStore() { }

		public PageSetupStore(IDictionary<string, object> oValues) : base(oValues) { }

		/// <summary>
		///     Name of the default named page setup.
		/// </summary>
		public string DefaultPageSetup { get; set; }

		public object Get(string sKey)
		{
			object oValue;
			TryGetValue(sKey, out oValue);
			return oValue;
		}

		public void Set(string sKey, object oValue)
		{
			this[sKey] = oValue;
		}

		public bool IsNeutral(string sKey)
		{
			return Get(sKey) == null;
		}

		public int GetInt(string sKey)
		{
			return Convert.ToInt32(Get(sKey), CultureInfo.InvariantCulture);
		}

		public double GetDouble(string sKey)
		{
			return Convert.ToDouble(Get(sKey), CultureInfo.InvariantCulture);
		}

		public string GetString(string sKey)
		{
			return Convert.ToString(Get(sKey), CultureInfo.InvariantCulture);
		}

		/// <summary>
		///     True for "true" or a non-zero number.
		/// </summary>
		public bool GetBool(string sKey)
		{
			bool bValue;
			double dValue;
			string sValue = GetString(sKey);
			if (bool.TryParse(sValue, out bValue)) {
				return bValue;
			}
			return double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) && dValue != 0;
		}
	}

	/// <summary>
	///     The host's open document: the page setup of its print job and its named page setups.
	/// </summary>
	public class CoreDocument
	{
		public readonly PageSetupStore PageSetup = new PageSetupStore();
		public SortedDictionary<string, PageSetupStore> PageSetups = new SortedDictionary<string, PageSetupStore>();
	}

	public class ApplicationAccess
	{
		public static readonly ApplicationAccess Current = new ApplicationAccess();

		public CoreDocument ActiveCoreDocument { get; set; }
	}
}
