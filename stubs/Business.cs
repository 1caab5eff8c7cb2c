// Stand-in for the maker's framework (Ixlelin.Framework.Business), which can't be had: rights,
// data access, settings and defaults, read from the stand-in's own tables (framework.sql).
using System;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
	/// <summary>A logon's rights on a screen: rows of ZZDOCSRIGHT.</summary>
	public class ZZDocsPermission
	{
		public String ZZLiveBlock { get; set; }
		public StreamContext Trans { get; set; }

		public Boolean AccessRight(String cUID_CODE, String cLOGON_ID, String cRIGHT_CODE)
		{
			return Trans.Query("SELECT 1 FROM ZZDOCSRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
				cUID_CODE, cLOGON_ID ?? "", cRIGHT_CODE).Count > 0;
		}
	}

	/// <summary>
	/// The logon's security codes for a table (ZZDATAACCESS). The conditions let through only rows
	/// stamped with each code that is set; a logon with no row for the table is not restricted.
	/// </summary>
	public class ZZDataPermission
	{
		private static readonly String[] Codes = { "SECURITY_CODE1", "SECURITY_CODE2", "SECURITY_CODE3", "SECURITY_CODE4", "SECURITY_CODE5", "SECURITY_CODE6" };

		public String ZZLiveBlock { get; set; }
		public StreamContext Trans { get; set; }
		public String TABLE_NAME { get; set; }
		public String ZZLOGON_ID { get; set; }
		public VContexts ACCESS_AUTH = new VContexts();

		public void DataAccessRight()
		{
			ACCESS_AUTH = Load();
		}

		private VContexts Load()
		{
			VContexts oAuth = new VContexts();
			var oRows = Trans.Query("SELECT " + String.Join(", ", Codes) + ", SECURITY_RIGHT FROM ZZDATAACCESS WHERE LOGON_ID = @p0 AND TABLE_NAME = @p1",
				ZZLOGON_ID ?? "", TABLE_NAME ?? "");
			if (oRows.Count == 0) return oAuth;
			for (int i = 0; i < Codes.Length; i++) oAuth.setValue(Codes[i], Convert.ToString(oRows[0][i]));
			oAuth.setValue("SECURITY_RIGHT", Convert.ToString(oRows[0][Codes.Length]));
			return oAuth;
		}

		public void AccessCondition(Condition oCondition)
		{
			VContexts oAuth = Load();
			foreach (String cCode in Codes.Where(c => oAuth.getValue(c) != ""))
			{
				oCondition.Equals("Z" + cCode, oAuth.getValue(cCode));
			}
		}

		public void UpdateCondition(Condition oCondition) { AccessCondition(oCondition); }
		public void DeleteCondition(Condition oCondition) { AccessCondition(oCondition); }
	}

	/// <summary>Settings (ZZSETTING): the logon's own row, else the shared row (LOGON_ID ''), else the default.</summary>
	public class ZZSetting
	{
		public String ZZLOGON_ID { get; set; }
		public StreamContext Trans { get; set; }

		public Boolean getBoolean(String cSETTING_CODE, String cDefault)
		{
			var oRows = Trans.Query("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0 AND LOGON_ID IN (@p1, '') ORDER BY LOGON_ID DESC",
				cSETTING_CODE, ZZLOGON_ID ?? "");
			return VContexts.IsTrue(oRows.Count > 0 ? Convert.ToString(oRows[0][0]) : cDefault);
		}
	}

	/// <summary>The screen's configured default for a column (ZZDEFAULT), used when the current value is empty.</summary>
	public class ZZDefault
	{
		private readonly XConvert _Convert = new XConvert();

		public String UID_CODE { get; set; }
		public String ZZLiveBlock { get; set; }
		public StreamContext Trans { get; set; }
		public String ZZLOGON_ID { get; set; }

		private String Configured(String cColumn)
		{
			var oRows = Trans.Query("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, cColumn);
			return oRows.Count > 0 ? Convert.ToString(oRows[0][0]) : "";
		}

		public String getDefault(String cColumn, String cCurrent) { return Util.Util.IsNullOrEmpty(cCurrent) ? Configured(cColumn) : cCurrent; }
		public Int32 getDefault(String cColumn, Int32 iCurrent) { return iCurrent == 0 ? _Convert.ToInt(Configured(cColumn)) : iCurrent; }
		public Decimal getDefault(String cColumn, Decimal dCurrent) { return dCurrent == 0 ? _Convert.ToDecimal(Configured(cColumn)) : dCurrent; }
		public DateTime getDefault(String cColumn, DateTime dtCurrent) { return dtCurrent == DateTime.MinValue ? _Convert.ToDateTime(Configured(cColumn)) : dtCurrent; }
		public Boolean getDefault(String cColumn, Boolean bCurrent) { return bCurrent || _Convert.ToBoolean(Configured(cColumn)); }
	}
}
