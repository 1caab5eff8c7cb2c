// Stand-in for the maker's framework (Ixlelin.Framework), which can't be had: the request
// pipeline, the business-logic base, event arguments, captions and the sign-in stand-in.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
	/// <summary>The screen as ASP.NET calls it: OnInit, Process (the event of ZZEventArgs), Render.</summary>
	public abstract class BaseAction : IHttpHandler
	{
		public StreamContext Trans { get; set; }
		public String DbName { get; set; }
		public String ZZEventArgs { get; set; }
		public String ZZVIEW_STATUS_CODE { get; set; }

		public Boolean IsReusable { get { return false; } }

		public void ProcessRequest(HttpContext objHttpContext)
		{
			objHttpContext.Response.ContentType = "text/html";
			objHttpContext.Response.Charset = "utf-8";
			OnInit(objHttpContext);
			Process();
			Render(new HtmlTextWriter(objHttpContext.Response.Output));
		}

		public virtual void OnInit(HttpContext objHttpContext) { }
		public virtual void Render(HtmlTextWriter objTextWriter) { }
		public virtual void OnRetrieve(String cDefined_Code) { }
		public virtual void OnDefault() { }
		public virtual void OnAddNew() { }
		public virtual void OnUpdate() { }
		public virtual void OnDelete() { }
		public virtual void OnUserDef(String cAction_Code, String cDefined_Code) { }

		/// <summary>Sends the event named by ZZEventArgs; an empty one sends nothing.</summary>
		public virtual void Process()
		{
			String cEvent = ZZEventArgs ?? "";
			int i = cEvent.IndexOf(':');
			String cAction = i < 0 ? cEvent : cEvent.Substring(0, i);
			String cCode = i < 0 ? "" : cEvent.Substring(i + 1);
			if (cAction == "RETRIEVE") OnRetrieve(cCode);
			else if (cAction == "DEFAULT") OnDefault();
			else if (cAction == "ADDNEW") OnAddNew();
			else if (cAction == "UPDATE") OnUpdate();
			else if (cAction == "DELETE") OnDelete();
			else if (i > 0) OnUserDef(cAction, cCode);
		}
	}

	public class BLogic
	{
		public StreamContext Trans { get; set; }
		public String ZZLiveBlock { get; set; }
		public String ZZLOGON_ID { get; set; }
	}

	/// <summary>String values by key, "" for a missing key.</summary>
	public class XData
	{
		private readonly Dictionary<String, String> _Values = new Dictionary<String, String>();

		public String this[String cKey]
		{
			get { String cValue; return _Values.TryGetValue(cKey, out cValue) ? cValue : ""; }
			set { _Values[cKey] = value ?? ""; }
		}

		public Int32 Count { get { return _Values.Count; } }
	}

	public class XEventArgs
	{
		public String UDEF_CODE { get; set; }
		public String Events { get; set; }
		public String STATUS_CODE { get; set; }
		public String Sender { get; set; }
		public XData Data = new XData();
		/// <summary>The rows a query asks for: a page of 10 unless set.</summary>
		public Int32 Top = 10;
	}

	/// <summary>Captions from the stand-in's caption table: the screen's own, else the shared one, else the label id.</summary>
	public class ZZCaptions
	{
		private readonly Dictionary<String, String> _Captions = new Dictionary<String, String>();

		public String DbName { get; set; }

		public void LoadCaption()
		{
			_Captions.Clear();
			foreach (Object[] oRow in new StreamContext(DbName).Query("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
			{
				_Captions[oRow[0] + "|" + oRow[1]] = Convert.ToString(oRow[2]);
			}
		}

		public String Caption(String cUID_CODE, String cLabel)
		{
			String cCaption;
			return _Captions.TryGetValue(cUID_CODE + "|" + cLabel, out cCaption) ? cCaption : Caption(cLabel);
		}

		public String Caption(String cLabel)
		{
			String cCaption;
			return _Captions.TryGetValue("|" + cLabel, out cCaption) ? cCaption : cLabel;
		}
	}

	/// <summary>
	/// Stand-in for the sign-in service: a session (live block) is a row of ZZLIVEBLOCK giving
	/// LOGON_ID and LOGON_LANG. An unknown block has no values, so its logon has no rights.
	/// </summary>
	public class XLiveManagement
	{
		private static readonly XLiveManagement _Instance = new XLiveManagement();

		public String DbName { get; set; }

		public static XLiveManagement getInstance() { return _Instance; }

		public VContexts this[String cLiveBlock]
		{
			get
			{
				VContexts oContexts = new VContexts();
				foreach (Object[] oRow in new StreamContext(DbName).Query("SELECT LOGON_ID, LOGON_LANG FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", cLiveBlock ?? ""))
				{
					oContexts.setValue("LOGON_ID", Convert.ToString(oRow[0]));
					oContexts.setValue("LOGON_LANG", Convert.ToString(oRow[1]));
				}
				return oContexts;
			}
		}
	}
}
