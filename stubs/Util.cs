// Stand-in for the maker's framework (Ixlelin.Framework.Util), which can't be had.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
	public static class ZZGeneral
	{
		public static String Base64Encoder(String cText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText ?? ""));
		}

		public static String DbName()
		{
			return ConfigurationManager.AppSettings["DbName"] ?? "";
		}

		/// <summary>A field of the current request, "" when absent.</summary>
		public static String XRequest(String cName)
		{
			HttpContext oContext = HttpContext.Current;
			return oContext == null ? "" : oContext.Request[cName] ?? "";
		}
	}

	public static class Util
	{
		public static Boolean IsNullOrEmpty(String cValue) { return String.IsNullOrEmpty(cValue); }
		public static Boolean IsNullOrEmpty(Decimal dValue) { return dValue == 0; }
		public static Boolean IsNullOrEmpty(DateTime dtValue) { return dtValue == DateTime.MinValue; }
	}

	/// <summary>Text to and from values; each pair round-trips, and "" stands for 0, MinValue and false.</summary>
	public class XConvert
	{
		public String ZZLiveBlock { get; set; }
		public StreamContext Trans { get; set; }

		public String ToString(String cValue) { return cValue ?? ""; }
		public String ToString(Int32 iValue) { return iValue == 0 ? "" : iValue.ToString(CultureInfo.InvariantCulture); }
		public String ToString(Decimal dValue) { return dValue == 0 ? "" : dValue.ToString(CultureInfo.InvariantCulture); }
		public String ToString(Boolean bValue) { return bValue ? "True" : ""; }

		public String ToString(DateTime dtValue)
		{
			if (dtValue == DateTime.MinValue) return "";
			return dtValue.ToString(dtValue.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public String ToDateTimeString(DateTime dtValue)
		{
			return dtValue == DateTime.MinValue ? "" : dtValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public Int32 ToInt(String cText)
		{
			Int32 iValue;
			return Int32.TryParse(cText, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : 0;
		}

		public Decimal ToDecimal(String cText)
		{
			Decimal dValue;
			return Decimal.TryParse(cText, NumberStyles.Number, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
		}

		public DateTime ToDateTime(String cText)
		{
			DateTime dtValue;
			return DateTime.TryParse(cText, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue) ? dtValue : DateTime.MinValue;
		}

		public Boolean ToBoolean(String cText)
		{
			return VContexts.IsTrue(cText);
		}
	}

	/// <summary>
	/// Splits "a|b|…" on Separator, Base64-decodes each item when DecodeBase64, and splits each on
	/// the first Separatorb into a key and a value: the format of PK_DATA.
	/// </summary>
	public class Spliter
	{
		private readonly String _Text;
		private readonly Dictionary<String, String> _Values = new Dictionary<String, String>();

		public Char Separator { get; set; }
		public Char Separatorb { get; set; }
		public Boolean DecodeBase64 { get; set; }

		public Spliter(String cText)
		{
			_Text = cText ?? "";
			Separator = '|';
			Separatorb = '=';
		}

		public void Split()
		{
			_Values.Clear();
			foreach (String cItem in _Text.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
			{
				String cPair = cItem;
				if (DecodeBase64)
				{
					try { cPair = Encoding.UTF8.GetString(Convert.FromBase64String(cItem)); }
					catch (FormatException) { continue; }
				}
				int i = cPair.IndexOf(Separatorb);
				if (i > 0) _Values[cPair.Substring(0, i)] = cPair.Substring(i + 1);
			}
		}

		public String this[String cKey]
		{
			get { String cValue; return _Values.TryGetValue(cKey, out cValue) ? cValue : ""; }
		}
	}

	/// <summary>Rows of named values, each with its PK_DATA.</summary>
	public class Wxf
	{
		private Dictionary<String, Object> _Row;

		public List<AttributeMapping> Columns = new List<AttributeMapping>();
		public List<Dictionary<String, Object>> Rows = new List<Dictionary<String, Object>>();

		public void XDeclareStart() { Columns = new List<AttributeMapping>(); }
		public void XDeclare(AttributeMapping oAttributeMapping) { Columns.Add(oAttributeMapping); }
		public void XDeclareFinal() { Rows = new List<Dictionary<String, Object>>(); }

		public void AddNew() { _Row = new Dictionary<String, Object>(); }

		public Object this[String cName]
		{
			get { Object oValue; return _Row != null && _Row.TryGetValue(cName, out oValue) ? oValue : ""; }
			set { _Row[cName] = value; }
		}

		public String PK_DATA
		{
			get { return Convert.ToString(this["PK_DATA"]); }
			set { _Row["PK_DATA"] = value; }
		}

		public void Update() { Rows.Add(_Row); }
	}
}
