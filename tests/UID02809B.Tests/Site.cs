using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Mono.Data.Sqlite;
using Xunit;

namespace UID02809B.Tests
{
	/// <summary>Runs inside the hosted web application's domain.</summary>
	public class WebHost : MarshalByRefObject
	{
		public String Get(String cQuery)
		{
			StringWriter oWriter = new StringWriter();
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest("UID02809B.aspx", cQuery, oWriter));
			return oWriter.ToString();
		}

		public String Run(Func<String> oWork) { return oWork(); }

		public override Object InitializeLifetimeService() { return null; }
	}

	/// <summary>
	/// A temporary copy of web/ (Web.config, bin/, App_Data/) hosted in-process, so that requests go
	/// through the program's own Web.config, handler mapping and settings; each test gets a fresh
	/// database made from stubs/ and db/ SQL, with a signed-in logon "ann" (session S1) holding every right.
	/// </summary>
	public class Site : IDisposable
	{
		private static readonly String Here = Path.GetDirectoryName(new Uri(typeof(Site).Assembly.CodeBase).LocalPath);
		private readonly String _Dir = Path.Combine(Path.GetTempPath(), "uid02809b-" + Guid.NewGuid().ToString("N"));
		private readonly WebHost _Host;

		public Site()
		{
			Directory.CreateDirectory(Path.Combine(_Dir, "bin"));
			Directory.CreateDirectory(Path.Combine(_Dir, "App_Data"));
			File.Copy(Path.Combine(Here, "site", "Web.config"), Path.Combine(_Dir, "Web.config"));
			foreach (String cFile in Directory.GetFiles(Here, "*.dll")) File.Copy(cFile, Path.Combine(_Dir, "bin", Path.GetFileName(cFile)));
			_Host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", _Dir);
			Fresh();
			_Host.Get("");
		}

		public void Fresh()
		{
			String cDb = Path.Combine(_Dir, "App_Data", "UID02809B.db");
			if (File.Exists(cDb)) File.Delete(cDb);
			Sql(File.ReadAllText(Path.Combine(Here, "site", "framework.sql")) + File.ReadAllText(Path.Combine(Here, "site", "schema.sql")));
			Sql("INSERT INTO ZZLIVEBLOCK VALUES ('S1', 'ann', 'en');"
				+ "INSERT INTO ZZDOCSRIGHT SELECT 'UID02809B', 'ann', column1 FROM (VALUES ('ACCESS'), ('ADDNEW'), ('UPDATE'), ('DELETE'), ('SECURITY_CODE'));"
				+ "INSERT INTO ZNCOMPTM (COMP_CODE) VALUES ('C1'), ('C2');"
				+ "INSERT INTO PPOHDTM (PPO_NO, COMP_CODE) VALUES ('PO1', 'C1'), ('PO2', 'C2');"
				+ "INSERT INTO VENRTBM (VEN_CODE, VEN_NAME01, VEN_CCY, BUYER_CODE) VALUES ('V1', 'Vendor One', 'USD', 'B1');"
				+ "INSERT INTO PARTBLM (ITEM_NO, ITEM_NAME01, ITEM_NAME02, UOM_CODE) VALUES ('I1', 'Bolt', 'M6 bolt', 'PCS'), ('I2', 'Nut', 'M6 nut', 'BOX');"
				+ "INSERT INTO UOMTBLM (UOM_CODE) VALUES ('PCS'), ('BOX');"
				+ "INSERT INTO CCYRTBM (CCY_CODE) VALUES ('USD');"
				+ "INSERT INTO BUYERTM (BUYER_CODE) VALUES ('B1');"
				+ "INSERT INTO DELYTBM (DELY_CODE) VALUES ('D1');");
		}

		/// <summary>Line number iSerial of order cPPO_NO (key cPPO_NO + 0001, …), with the key counter moved past it.</summary>
		public void Line(String cPPO_NO, Int32 iSerial, String cITEM_NO = "I1", String cRemark = "", String cSecurity = "")
		{
			String cPPO_DT = cPPO_NO + iSerial.ToString("0000");
			Sql("INSERT INTO PPODTLM (PPO_NO, SERIAL_NO, PPO_DT, VEN_CODE, ITEM_NO, UOM_CODE, PU_REQ_QTY, UOM_XCHG, PPO_REQ_DATE, CCY_CODE, DELY_CODE, PPO_DT_RMKS, ZSECURITY_CODE1)"
				+ " VALUES ('" + cPPO_NO + "', " + iSerial + ", '" + cPPO_DT + "', 'V1', '" + cITEM_NO + "', 'PCS', 1, 1, '2026-12-24', 'USD', 'D1', '" + cRemark + "', '" + cSecurity + "');"
				+ "INSERT OR REPLACE INTO ZZKEYCOUNTER VALUES ('UID02809B', 'PPODTLM', '" + cPPO_NO + "', (SELECT MAX(SERIAL_NO) FROM PPODTLM WHERE PPO_NO = '" + cPPO_NO + "'));");
		}

		/// <summary>The screen as the signed-in ann sees it on order PO1, after the event cEvent; more fields override these.</summary>
		public String Screen(String cEvent, params String[] oMore)
		{
			Dictionary<String, String> oFields = new Dictionary<String, String> {
				{ "ZZLiveBlock", "S1" }, { "ZZPanels:UID02809A:XPPO_NO", "PO1" }, { "IsPostBack", "1" }, { "ZZEventArgs", cEvent }, { "ZZEventStatus", "VIEW" } };
			for (int i = 0; i + 1 < oMore.Length; i += 2) oFields[oMore[i]] = oMore[i + 1];
			return Get(oFields.SelectMany(f => new[] { f.Key, f.Value }).ToArray());
		}

		public void Sql(String cSql)
		{
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(_Dir, "App_Data", "UID02809B.db")))
			{
				oConnection.Open();
				using (SqliteCommand oCommand = oConnection.CreateCommand())
				{
					oCommand.CommandText = cSql;
					oCommand.ExecuteNonQuery();
				}
			}
		}

		public String Scalar(String cSql)
		{
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(_Dir, "App_Data", "UID02809B.db")))
			{
				oConnection.Open();
				using (SqliteCommand oCommand = oConnection.CreateCommand())
				{
					oCommand.CommandText = cSql;
					return Convert.ToString(oCommand.ExecuteScalar());
				}
			}
		}

		/// <summary>The page for these request fields (name, value, name, value, …).</summary>
		public String Get(params String[] oFields)
		{
			String cQuery = "";
			for (int i = 0; i + 1 < oFields.Length; i += 2) cQuery += (i > 0 ? "&" : "") + HttpUtility.UrlEncode(oFields[i]) + "=" + HttpUtility.UrlEncode(oFields[i + 1]);
			return _Host.Get(cQuery);
		}

		public String Run(Func<String> oWork) { return _Host.Run(oWork); }

		public void Dispose()
		{
			try { Directory.Delete(_Dir, true); } catch (IOException) { }
		}

		/// <summary>The exceptions the page shows, as NAME:CODE.</summary>
		public static String Errors(String cHtml)
		{
			return String.Join(" ", Regex.Matches(cHtml, "<span class=\"name\">([^<]*)</span> <span class=\"code\">([^<]*)</span>").Cast<Match>()
				.Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value));
		}

		public static Boolean IsEditable(String cHtml, String cName)
		{
			return Regex.IsMatch(cHtml, "<(input type=\"(text|number|date)\"|textarea) name=\"" + cName + "\"[^>]*>") && !Regex.IsMatch(cHtml, "name=\"" + cName + "\"[^>]*readonly");
		}

		/// <summary>The value of the input named cName on the page, null when there is none.</summary>
		public static String Field(String cHtml, String cName)
		{
			Match oMatch = Regex.Match(cHtml, "<input type=\"[a-z]+\" name=\"" + Regex.Escape(HttpUtility.HtmlEncode(cName)) + "\"(?: id=\"[^\"]*\")? value=\"([^\"]*)\"");
			return oMatch.Success ? HttpUtility.HtmlDecode(oMatch.Groups[1].Value) : null;
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<Site> { }
}
