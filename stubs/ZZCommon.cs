// Stand-in for the maker's framework (Ixlelin.Framework.Business.ZZCommon), which can't be had:
// key counters, stored queries and column facts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business.ZZCommon
{
	/// <summary>
	/// Serial numbers kept per PREFIX_CODE, table and link value (ZZKEYCOUNTER). DT_NO is the line
	/// key: the link value followed by the number in four digits.
	/// </summary>
	public class ZZHDKeyLib
	{
		public StreamContext Trans { get; set; }
		public String LNK_COLUMN_VALUE { get; set; }
		public String PREFIX_CODE { get; set; }
		public Int32 LAST_NO { get; private set; }
		public String DT_NO { get; private set; }

		public void LNK_COLUMN(String cColumn, String cValue)
		{
			LNK_COLUMN_VALUE = cValue;
		}

		public void getSerial(String cTable)
		{
			var oRows = Trans.Query("SELECT LAST_NO FROM ZZKEYCOUNTER WHERE PREFIX_CODE = @p0 AND TABLE_NAME = @p1 AND LNK_VALUE = @p2",
				PREFIX_CODE, cTable, LNK_COLUMN_VALUE);
			LAST_NO = (oRows.Count > 0 ? Convert.ToInt32(oRows[0][0]) : 0) + 1;
			Trans.Execute("INSERT OR REPLACE INTO ZZKEYCOUNTER (PREFIX_CODE, TABLE_NAME, LNK_VALUE, LAST_NO) VALUES (@p0, @p1, @p2, @p3)",
				PREFIX_CODE, cTable, LNK_COLUMN_VALUE, LAST_NO);
			DT_NO = LNK_COLUMN_VALUE + LAST_NO.ToString("0000");
		}
	}

	/// <summary>Loads a stored query (ZZUSQL) by its code into oZZQLite.</summary>
	public class ZZSQLStatement
	{
		public StreamContext Trans { get; set; }
		public String UID_CODE { get; set; }
		public String ZZLiveBlock { get; set; }
		public Int32 Restrict { get; set; }
		public ZZQLite oZZQLite { get; private set; }

		public void Process(String cUSQL_CODE)
		{
			var oRows = Trans.Query("SELECT SELECT_TEXT, ORDER_TEXT FROM ZZUSQL WHERE USQL_CODE = @p0", cUSQL_CODE);
			if (oRows.Count == 0) throw new ArgumentException("no stored query " + cUSQL_CODE);
			oZZQLite = new ZZQLite(Trans, Convert.ToString(oRows[0][0]), Convert.ToString(oRows[0][1]), Restrict);
		}
	}

	/// <summary>
	/// A stored query with where clauses added; Make() writes SQLStatement and hands its values to
	/// the StreamContext, so that a QueryRows opened on it binds them as parameters.
	/// </summary>
	public class ZZQLite
	{
		private readonly StreamContext _Trans;
		private readonly String _Select;
		private readonly String _Order;
		private readonly Int32 _Restrict;
		private readonly List<String> _Tables;
		private readonly List<String> _Where = new List<String>();
		private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();

		public String SQLStatement { get; private set; }
		public List<AttributeMapping> AttributeMappings { get; private set; }

		internal ZZQLite(StreamContext oTrans, String cSelect, String cOrder, Int32 iRestrict)
		{
			_Trans = oTrans;
			_Select = cSelect;
			_Order = cOrder;
			_Restrict = iRestrict;
			Match oMatch = Regex.Match(cSelect, @"^\s*SELECT\s+(.*?)\s+FROM\s+(\w+(?:\s*,\s*\w+)*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (!oMatch.Success) throw new ArgumentException("a stored query reads SELECT TABLE.COLUMN, … FROM TABLE");
			_Tables = oMatch.Groups[2].Value.Split(',').Select(t => t.Trim()).ToList();
			AttributeMappings = oMatch.Groups[1].Value.Split(',').Select(c => c.Trim().Split('.'))
				.Select(c => new AttributeMapping { TableName = c[0], ColumnName = c[1] }).ToList();
		}

		/// <summary>Equality on one column.</summary>
		internal void AddSimpleWhereClause(String cTable, String cColumn, String cValue)
		{
			_Where.Add(Column(cTable + "." + cColumn) + " = " + Value(cValue));
		}

		/// <summary>
		/// The text in any of the ';'-separated columns (ZZLOOKUP_ANY_COLUMN), or in the one column
		/// (""); an empty column or text adds nothing.
		/// </summary>
		public void AddXWhereClause(String cKind, String cColumns, String cText)
		{
			if (String.IsNullOrEmpty(cText) || String.IsNullOrEmpty(cColumns)) return;
			IEnumerable<String> oColumns = cKind == "ZZLOOKUP_ANY_COLUMN" ? cColumns.Split(';') : new[] { cColumns };
			List<String> oTerms = oColumns.Where(c => c.Trim() != "")
				.Select(c => "IFNULL(" + Column(c) + ",'') LIKE " + Value("%" + StreamContext.EscapeLike(cText) + "%") + " ESCAPE '\\'").ToList();
			if (oTerms.Count > 0) _Where.Add("(" + String.Join(" OR ", oTerms) + ")");
		}

		/// <summary>A real column of the query's tables; TABLE.COLUMN, or COLUMN of the first table.</summary>
		private String Column(String cName)
		{
			String[] oParts = cName.Trim().Split('.');
			String cTable = oParts.Length > 1 ? oParts[0] : _Tables[0];
			if (!_Tables.Contains(cTable, StringComparer.OrdinalIgnoreCase)) throw new ArgumentException("not a table of the query: " + cName);
			return _Trans.Table(cTable).Column(cTable + "." + oParts[oParts.Length - 1]);
		}

		private String Value(Object oValue)
		{
			String cName = "@q" + _Values.Count;
			_Values[cName] = oValue;
			return cName;
		}

		public void Make()
		{
			String cSql = _Select;
			if (_Where.Count > 0) cSql += (Regex.IsMatch(_Select, @"\bWHERE\b", RegexOptions.IgnoreCase) ? " AND " : " WHERE ") + String.Join(" AND ", _Where);
			if (!String.IsNullOrEmpty(_Order)) cSql += " ORDER BY " + _Order;
			if (_Restrict > 0) cSql += " LIMIT " + _Restrict;
			SQLStatement = cSql;
			_Trans.Parameters.Clear();
			foreach (KeyValuePair<String, Object> p in _Values) _Trans.Parameters[p.Key] = p.Value;
		}
	}

	/// <summary>Facts about a column from the schema: whether it belongs to the table's primary key.</summary>
	public class ZZCOLUMN
	{
		public StreamContext Trans { get; set; }
		public Boolean PK_COLUMN_BIT { get; private set; }

		public void getDefault(String cTable, String cColumn)
		{
			PK_COLUMN_BIT = Trans.Table(cTable).Keys.Contains(cColumn, StringComparer.OrdinalIgnoreCase);
		}
	}
}
