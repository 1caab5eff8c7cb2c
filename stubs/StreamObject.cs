// Stand-in for the maker's framework (Dot.StreamObject), which can't be had: the data layer,
// handing on to SQLite through Mono.Data.Sqlite. Values always travel as parameters.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Mono.Data.Sqlite;

// Nothing of it is called; it is declared so that the screen's using resolves.
namespace Dot.StreamObject.ZZError
{
	internal static class ZZErrors
	{
	}
}

namespace Dot.StreamObject
{
	public class EntityObject
	{
		public Boolean Verified { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		private String _Name = "";
		public String Name { get { return _Name != "" ? _Name : ColumnName; } set { _Name = value; } }
		public String TableName { get; set; }
		public String ColumnName { get; set; }
	}

	public class LogisticException : Exception
	{
		public String Name { get; private set; }
		public String Logistic { get; private set; }
		public String Refx { get; private set; }

		public LogisticException(String cName, String cLogistic, String cRefx) : base(cName + " " + cLogistic)
		{
			Name = cName;
			Logistic = cLogistic;
			Refx = cRefx;
		}
	}

	public static class ZZTrace
	{
		public static Boolean IXLELIN_DEBUG_LOG = false;

		public static void Debug(String cFile, String cText)
		{
			if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine("[DEBUG] " + cFile + ": " + cText);
		}

		public static void Error(String cFile, Object oError)
		{
			Console.Error.WriteLine("[ERROR] " + cFile + ": " + oError);
		}
	}

	/// <summary>A bag of named string values; ToString and Parse carry it as text.</summary>
	public class VContexts
	{
		private readonly Dictionary<String, String> _Values = new Dictionary<String, String>();

		public String getValue(String cKey)
		{
			String cValue;
			return _Values.TryGetValue(cKey, out cValue) ? cValue : "";
		}

		public Int32 getInteger(String cKey)
		{
			Int32 iValue;
			return Int32.TryParse(getValue(cKey), NumberStyles.Any, CultureInfo.InvariantCulture, out iValue) ? iValue : 0;
		}

		public Boolean getBoolean(String cKey)
		{
			return IsTrue(getValue(cKey));
		}

		public void setValue(String cKey, String cValue)
		{
			_Values[cKey] = cValue ?? "";
		}

		public static Boolean IsTrue(String cValue)
		{
			String c = (cValue ?? "").Trim().ToUpperInvariant();
			return c == "YES" || c == "Y" || c == "TRUE" || c == "1";
		}

		public override String ToString()
		{
			return String.Join("&", _Values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
		}

		public static VContexts Parse(String cText)
		{
			VContexts oContexts = new VContexts();
			foreach (String cPair in (cText ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int i = cPair.IndexOf('=');
				if (i > 0) oContexts.setValue(Uri.UnescapeDataString(cPair.Substring(0, i)), Uri.UnescapeDataString(cPair.Substring(i + 1)));
			}
			return oContexts;
		}
	}

	public class CriteriaRetrieve
	{
		internal readonly Type EntityType;
		internal readonly List<Condition> Conditions = new List<Condition>();
		internal readonly List<String> Orders = new List<String>();

		public Int32 Top { get; set; }

		public CriteriaRetrieve(Type oEntityType)
		{
			EntityType = oEntityType;
		}

		public Condition NewCondition()
		{
			Condition oCondition = new Condition();
			Conditions.Add(oCondition);
			return oCondition;
		}

		public void OrderBy(String cColumn, Boolean isAsc)
		{
			Orders.Add(cColumn + (isAsc ? " ASC" : " DESC"));
		}
	}

	/// <summary>
	/// Terms AND-ed together; the child groups made by NewCondition are OR-ed with each other,
	/// and that group is AND-ed with the terms.
	/// </summary>
	public class Condition
	{
		internal readonly List<KeyValuePair<String, String>> Terms = new List<KeyValuePair<String, String>>();
		internal readonly List<Object> Values = new List<Object>();
		internal readonly List<Condition> Children = new List<Condition>();

		public void Equals(String cColumn, Object oValue) { Add(cColumn, "=", oValue); }
		public void GreaterThan(String cColumn, Object oValue) { Add(cColumn, ">", oValue); }
		public void LessThan(String cColumn, Object oValue) { Add(cColumn, "<", oValue); }

		/// <summary>The column contains the text; an empty column adds nothing.</summary>
		public void Expression(String cColumn, String cText)
		{
			if ((cColumn ?? "").Trim() == "") return;
			Add(cColumn, "LIKE", "%" + StreamContext.EscapeLike(cText) + "%");
		}

		public Condition NewCondition()
		{
			Condition oCondition = new Condition();
			Children.Add(oCondition);
			return oCondition;
		}

		private void Add(String cColumn, String cOperator, Object oValue)
		{
			Terms.Add(new KeyValuePair<String, String>(cColumn.Trim(), cOperator));
			Values.Add(oValue);
		}

		internal String ToSql(TableInfo oTable, SqliteCommand oCommand)
		{
			List<String> oParts = new List<String>();
			for (int i = 0; i < Terms.Count; i++)
			{
				String cColumn = oTable.Column(Terms[i].Key);
				String cName = StreamContext.AddParameter(oCommand, Values[i]);
				oParts.Add(Terms[i].Value == "LIKE"
					? "IFNULL(" + cColumn + ",'') LIKE " + cName + " ESCAPE '\\'"
					: cColumn + " " + Terms[i].Value + " " + cName);
			}
			List<String> oAny = Children.Select(c => c.ToSql(oTable, oCommand)).Where(c => c != "").ToList();
			if (oAny.Count > 0) oParts.Add("(" + String.Join(" OR ", oAny) + ")");
			return oParts.Count == 0 ? "" : "(" + String.Join(" AND ", oParts) + ")";
		}
	}

	/// <summary>A table's columns and primary key, read from the schema.</summary>
	internal class TableInfo
	{
		public String Name;
		public List<String> Columns = new List<String>();
		public List<String> Keys = new List<String>();

		/// <summary>The real column a name stands for (TABLE.COLUMN accepted); any other name is refused.</summary>
		public String Column(String cName)
		{
			String cColumn = cName.Contains(".") ? cName.Substring(cName.LastIndexOf('.') + 1) : cName;
			String cTable = cName.Contains(".") ? cName.Substring(0, cName.LastIndexOf('.')) : Name;
			String cFound = Columns.FirstOrDefault(c => String.Equals(c, cColumn, StringComparison.OrdinalIgnoreCase));
			if (cFound == null || !String.Equals(cTable, Name, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("not a column of " + Name + ": " + cName);
			}
			return Name + "." + cFound;
		}
	}

	public class StreamContext
	{
		private static readonly Dictionary<String, TableInfo> _Tables = new Dictionary<String, TableInfo>();
		private readonly String _ConnectionString;
		private SqliteConnection _Connection;
		private SqliteTransaction _Transaction;
		private Boolean _Writeable;
		internal readonly Dictionary<String, Object> Parameters = new Dictionary<String, Object>();

		public StreamContext(String cDbName)
		{
			ConnectionStringSettings oSettings = ConfigurationManager.ConnectionStrings[cDbName ?? ""];
			if (oSettings == null) throw new ConfigurationErrorsException("no connection string named '" + cDbName + "'");
			String cDataDirectory = Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory")) ?? "";
			_ConnectionString = oSettings.ConnectionString.Replace("|DataDirectory|", cDataDirectory.TrimEnd('/') + "/");
		}

		/// <summary>A writable context works in one transaction until Commit or RollBack, then starts the next.</summary>
		public Boolean Writeable
		{
			get { return _Writeable; }
			set
			{
				_Writeable = value;
				if (value && _Transaction == null) Begin();
			}
		}

		private void Begin()
		{
			if (_Connection == null)
			{
				_Connection = new SqliteConnection(_ConnectionString);
				_Connection.Open();
			}
			_Transaction = _Connection.BeginTransaction();
		}

		public void Commit()
		{
			if (_Transaction == null) return;
			_Transaction.Commit();
			Begin();
		}

		public void RollBack()
		{
			if (_Transaction == null) return;
			_Transaction.Rollback();
			Begin();
		}

		public void Close()
		{
			if (_Transaction != null) _Transaction.Dispose();
			if (_Connection != null) _Connection.Dispose();
			_Transaction = null;
			_Connection = null;
			_Writeable = false;
		}

		/// <summary>Runs work on the context's connection, or on a connection of its own for a read-only context.</summary>
		internal T Run<T>(Func<SqliteCommand, T> oWork)
		{
			SqliteConnection oConnection = _Writeable ? _Connection : new SqliteConnection(_ConnectionString);
			try
			{
				if (!_Writeable) oConnection.Open();
				using (SqliteCommand oCommand = oConnection.CreateCommand())
				{
					oCommand.Transaction = _Writeable ? _Transaction : null;
					return oWork(oCommand);
				}
			}
			finally
			{
				if (!_Writeable) oConnection.Dispose();
			}
		}

		/// <summary>Rows of a query whose values are given in order as @p0, @p1, …</summary>
		internal List<Object[]> Query(String cSql, params Object[] oValues)
		{
			return Run(oCommand =>
			{
				oCommand.CommandText = cSql;
				foreach (Object oValue in oValues) AddParameter(oCommand, oValue);
				return Read(oCommand, 0);
			});
		}

		internal Int32 Execute(String cSql, params Object[] oValues)
		{
			return Run(oCommand =>
			{
				oCommand.CommandText = cSql;
				foreach (Object oValue in oValues) AddParameter(oCommand, oValue);
				return oCommand.ExecuteNonQuery();
			});
		}

		internal static List<Object[]> Read(SqliteCommand oCommand, Int32 iTop)
		{
			List<Object[]> oRows = new List<Object[]>();
			using (SqliteDataReader oReader = oCommand.ExecuteReader())
			{
				while ((iTop <= 0 || oRows.Count < iTop) && oReader.Read())
				{
					Object[] oRow = new Object[oReader.FieldCount];
					for (int i = 0; i < oRow.Length; i++) oRow[i] = oReader.IsDBNull(i) ? null : oReader.GetValue(i);
					oRows.Add(oRow);
				}
			}
			return oRows;
		}

		internal static String AddParameter(SqliteCommand oCommand, Object oValue)
		{
			String cName = "@p" + oCommand.Parameters.Count;
			oCommand.Parameters.Add(new SqliteParameter(cName, ToDb(oValue)));
			return cName;
		}

		internal static String EscapeLike(String cText)
		{
			return (cText ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
		}

		internal static Object ToDb(Object oValue)
		{
			if (oValue is DateTime)
			{
				DateTime dtValue = (DateTime)oValue;
				return dtValue == DateTime.MinValue ? null : dtValue.ToString(dtValue.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			if (oValue is Boolean) return (Boolean)oValue ? 1 : 0;
			if (oValue is Decimal) return ((Decimal)oValue).ToString(CultureInfo.InvariantCulture);
			return oValue;
		}

		internal static Object FromDb(Object oValue, Type oType)
		{
			if (oType == typeof(String)) return oValue == null ? "" : Convert.ToString(oValue, CultureInfo.InvariantCulture);
			if (oValue == null || oValue as String == "") return oType == typeof(DateTime) ? DateTime.MinValue : Activator.CreateInstance(oType);
			if (oType == typeof(DateTime)) return oValue is DateTime ? oValue : DateTime.Parse(Convert.ToString(oValue, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			if (oType == typeof(Boolean)) return Convert.ToInt64(oValue, CultureInfo.InvariantCulture) != 0;
			return Convert.ChangeType(oValue, oType, CultureInfo.InvariantCulture);
		}

		/// <summary>The table's columns and key, from the schema (PRAGMA table_info).</summary>
		internal TableInfo Table(String cTable)
		{
			String cKey = _ConnectionString + "|" + cTable.ToUpperInvariant();
			lock (_Tables)
			{
				TableInfo oTable;
				if (_Tables.TryGetValue(cKey, out oTable)) return oTable;
				oTable = new TableInfo { Name = cTable };
				foreach (Object[] oRow in Query("SELECT name, pk FROM pragma_table_info(@p0) ORDER BY pk", cTable))
				{
					oTable.Columns.Add(Convert.ToString(oRow[0]));
					if (Convert.ToInt64(oRow[1]) > 0) oTable.Keys.Add(Convert.ToString(oRow[0]));
				}
				if (oTable.Columns.Count == 0) throw new ArgumentException("no table " + cTable);
				_Tables[cKey] = oTable;
				return oTable;
			}
		}

		private static List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings(Type oType)
		{
			return oType.GetProperties()
				.Select(p => new KeyValuePair<PropertyInfo, AttributeMapping>(p, (AttributeMapping)Attribute.GetCustomAttribute(p, typeof(AttributeMapping))))
				.Where(kv => kv.Value != null).ToList();
		}

		private TableInfo TableOf(Type oType)
		{
			return Table(Mappings(oType)[0].Value.TableName);
		}

		public List<EntityObject> RetrieveEntitys(CriteriaRetrieve oCriteria)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> oMappings = Mappings(oCriteria.EntityType);
			TableInfo oTable = TableOf(oCriteria.EntityType);
			return Run(oCommand =>
			{
				StringBuilder oSql = new StringBuilder("SELECT ");
				oSql.Append(String.Join(", ", oMappings.Select(m => oTable.Column(m.Value.ColumnName))));
				oSql.Append(" FROM " + oTable.Name);
				List<String> oWhere = oCriteria.Conditions.Select(c => c.ToSql(oTable, oCommand)).Where(c => c != "").ToList();
				if (oWhere.Count > 0) oSql.Append(" WHERE " + String.Join(" AND ", oWhere));
				if (oCriteria.Orders.Count > 0)
				{
					oSql.Append(" ORDER BY " + String.Join(", ", oCriteria.Orders.Select(o => oTable.Column(o.Split(' ')[0]) + " " + o.Split(' ')[1])));
				}
				if (oCriteria.Top > 0) oSql.Append(" LIMIT " + oCriteria.Top);
				oCommand.CommandText = oSql.ToString();
				List<EntityObject> oEntitys = new List<EntityObject>();
				foreach (Object[] oRow in Read(oCommand, 0))
				{
					EntityObject oEntity = (EntityObject)Activator.CreateInstance(oCriteria.EntityType);
					for (int i = 0; i < oMappings.Count; i++) oMappings[i].Key.SetValue(oEntity, FromDb(oRow[i], oMappings[i].Key.PropertyType), null);
					oEntity.Verified = true;
					oEntitys.Add(oEntity);
				}
				return oEntitys;
			});
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve oCriteria) where T : EntityObject
		{
			return RetrieveEntitys(oCriteria).Cast<T>().ToList();
		}

		/// <summary>The first entity that matches, or null.</summary>
		public EntityObject RetrieveEntity(CriteriaRetrieve oCriteria)
		{
			oCriteria.Top = 1;
			return RetrieveEntitys(oCriteria).FirstOrDefault();
		}

		/// <summary>Fills the entity by its primary key and sets Verified when the row is there.</summary>
		public void RetrieveEntity(EntityObject oEntity)
		{
			CriteriaRetrieve oCriteria = KeyCriteria(oEntity);
			EntityObject oFound = RetrieveEntity(oCriteria);
			oEntity.Verified = oFound != null;
			if (oFound == null) return;
			foreach (KeyValuePair<PropertyInfo, AttributeMapping> m in Mappings(oEntity.GetType())) m.Key.SetValue(oEntity, m.Key.GetValue(oFound, null), null);
		}

		private CriteriaRetrieve KeyCriteria(EntityObject oEntity)
		{
			TableInfo oTable = TableOf(oEntity.GetType());
			CriteriaRetrieve oCriteria = new CriteriaRetrieve(oEntity.GetType());
			Condition oCondition = oCriteria.NewCondition();
			foreach (String cKey in oTable.Keys) oCondition.Equals(cKey, ValueOf(oEntity, cKey));
			return oCriteria;
		}

		private static Object ValueOf(EntityObject oEntity, String cColumn)
		{
			return Mappings(oEntity.GetType()).First(m => String.Equals(m.Value.ColumnName, cColumn, StringComparison.OrdinalIgnoreCase)).Key.GetValue(oEntity, null);
		}

		/// <summary>Inserts a new entity, or updates a Verified one by its key.</summary>
		public void SaveChanges(EntityObject oEntity)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> oMappings = Mappings(oEntity.GetType());
			TableInfo oTable = TableOf(oEntity.GetType());
			Run(oCommand =>
			{
				List<String> oNames = oMappings.Select(m => AddParameter(oCommand, m.Key.GetValue(oEntity, null))).ToList();
				List<String> oColumns = oMappings.Select(m => oTable.Column(m.Value.ColumnName)).ToList();
				if (oEntity.Verified)
				{
					oCommand.CommandText = "UPDATE " + oTable.Name + " SET "
						+ String.Join(", ", oColumns.Select((c, i) => c.Substring(c.IndexOf('.') + 1) + " = " + oNames[i]))
						+ " WHERE " + KeyWhere(oEntity, oTable, oCommand);
				}
				else
				{
					oCommand.CommandText = "INSERT INTO " + oTable.Name + " (" + String.Join(", ", oColumns.Select(c => c.Substring(c.IndexOf('.') + 1)))
						+ ") VALUES (" + String.Join(", ", oNames) + ")";
				}
				return oCommand.ExecuteNonQuery();
			});
			oEntity.Verified = true;
		}

		public void DeleteEntity(EntityObject oEntity)
		{
			TableInfo oTable = TableOf(oEntity.GetType());
			Run(oCommand =>
			{
				oCommand.CommandText = "DELETE FROM " + oTable.Name + " WHERE " + KeyWhere(oEntity, oTable, oCommand);
				return oCommand.ExecuteNonQuery();
			});
			oEntity.Verified = false;
		}

		private static String KeyWhere(EntityObject oEntity, TableInfo oTable, SqliteCommand oCommand)
		{
			return String.Join(" AND ", oTable.Keys.Select(k => k + " = " + AddParameter(oCommand, ValueOf(oEntity, k))));
		}
	}

	/// <summary>
	/// Reads the rows of CommandText; the values that a ZZQLite made on the same context travel
	/// as its parameters. Top 0 reads every row.
	/// </summary>
	public class QueryRows
	{
		private readonly StreamContext _Trans;
		private List<Object[]> _Rows = new List<Object[]>();
		private Int32 _Position;

		public String CommandText { get; set; }
		public Int32 Top { get; set; }

		public QueryRows(StreamContext oTrans)
		{
			_Trans = oTrans;
		}

		public void Open()
		{
			_Rows = _Trans.Run(oCommand =>
			{
				oCommand.CommandText = CommandText;
				foreach (KeyValuePair<String, Object> p in _Trans.Parameters)
				{
					if (CommandText.Contains(p.Key)) oCommand.Parameters.Add(new SqliteParameter(p.Key, StreamContext.ToDb(p.Value)));
				}
				return StreamContext.Read(oCommand, Top);
			});
			_Position = 0;
		}

		public Boolean EOF { get { return _Position >= _Rows.Count; } }

		public Object this[int i] { get { return _Rows[_Position][i] ?? ""; } }

		public void MoveNext() { _Position++; }

		public void Close() { _Rows = new List<Object[]>(); }
	}
}
