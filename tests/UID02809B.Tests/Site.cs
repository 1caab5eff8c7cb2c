using System;
using System.IO;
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
		}

		public void Fresh()
		{
			String cDb = Path.Combine(_Dir, "App_Data", "UID02809B.db");
			if (File.Exists(cDb)) File.Delete(cDb);
			Sql(File.ReadAllText(Path.Combine(Here, "site", "framework.sql")) + File.ReadAllText(Path.Combine(Here, "site", "schema.sql")));
			Sql("INSERT INTO ZZLIVEBLOCK VALUES ('S1', 'ann', 'en');"
				+ "INSERT INTO ZZDOCSRIGHT SELECT 'UID02809B', 'ann', column1 FROM (VALUES ('ACCESS'), ('ADDNEW'), ('UPDATE'), ('DELETE'), ('SECURITY_CODE'));");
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
