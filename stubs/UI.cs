// Stand-in for the maker's framework (Ixlelin.Framework.UI), which can't be had: the page. The
// pop-up browsers (WebBrowser, UGET_CODE), the client scripts behind OnBlurEvents, XOption and
// XDepend belong to the framework's client-side renderer, which is not rebuilt: their values are
// kept and OnBlurEvents is written as it is, and XDepend.Process() leaves Depends empty. Of those
// scripts only RefreshData is defined: a VIEW refresh while adding or editing posts DEFAULT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Business.ZZCommon;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	internal static class Html
	{
		public static String E(String cText) { return HttpUtility.HtmlEncode(cText ?? ""); }
		public static String Js(String cText) { return E(HttpUtility.JavaScriptStringEncode(cText ?? "")); }
		public static String Hidden(String cName, String cValue) { return "<input type=\"hidden\" name=\"" + E(cName) + "\" value=\"" + E(cValue) + "\">"; }
	}

	/// <summary>The page's status fields, read from the request.</summary>
	public class XStatus
	{
		internal static readonly String[] EventFields = { "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts" };
		private static readonly String[] StatusFields = { "ZZLiveBlock", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "LOGON_LANG", "IsPostBack" };
		internal readonly Dictionary<String, String> Values = new Dictionary<String, String>();

		public void OnInit(HttpContext objHttpContext)
		{
			foreach (String cField in EventFields.Concat(StatusFields)) Values[cField] = objHttpContext.Request[cField] ?? "";
		}

		public String this[String cKey]
		{
			get { String cValue; return Values.TryGetValue(cKey, out cValue) ? cValue : ""; }
			set { Values[cKey] = value ?? ""; }
		}
	}

	/// <summary>Values shared between the tabs of a document, posted as ZZPanels:panel:key fields.</summary>
	public class WebPanels
	{
		internal readonly Dictionary<String, String> Values = new Dictionary<String, String>();

		public String this[String cPanel, String cKey]
		{
			get { String cValue; return Values.TryGetValue(cPanel + ":" + cKey, out cValue) ? cValue : ""; }
			set { Values[cPanel + ":" + cKey] = value ?? ""; }
		}

		public void setValue(String cPanel, String cKey, VContexts oContexts) { this[cPanel, cKey] = oContexts.ToString(); }

		public VContexts getVContexts(String cPanel, String cKey) { return VContexts.Parse(this[cPanel, cKey]); }
	}

	public class dbTab
	{
		public String UID_CODE { get; set; }
		public StreamContext Trans { get; set; }
		public WebPanels Panels { get; private set; }

		public void Create()
		{
			Panels = new WebPanels();
			HttpContext oContext = HttpContext.Current;
			foreach (String cField in oContext.Request.QueryString.AllKeys.Concat(oContext.Request.Form.AllKeys).Where(f => f != null && f.StartsWith("ZZPanels:")))
			{
				Panels.Values[cField.Substring("ZZPanels:".Length)] = oContext.Request[cField];
			}
		}
	}

	public class WebBrowser
	{
		public String UGET_CODE { get; set; }
		public String Data_Viewer { get; set; }
		public String ACTIVE_FIELD { get; set; }
	}

	/// <summary>A control of the form. STATUS_CODE HIDDEN hides it; a list holding the view status makes it editable.</summary>
	public class AComponent
	{
		private String _Text = "";

		public String Name { get; set; }
		public String Text { get { return _Text; } set { _Text = value ?? ""; } }
		public String Caption { get; set; }
		public String Title { get; set; }
		public String STATUS_CODE { get; set; }
		public String OnBlurEvents { get; set; }
		public String UGET_CODE { get; set; }
		public WebBrowser Browser { get; set; }
		public Int32 Length { get; set; }
		public Int32 Height { get; set; }
		public Int32 Decimal_Point { get; set; }
		public Int32 COLSPAN { get; set; }
		public Int32 ROWSPAN { get; set; }
		public Int32 Index { get; set; }
		public Boolean Compulsory { get; set; }
		public Boolean NEW_LINE { get; set; }
		public Boolean NEW_CELL { get; set; }
		public Boolean LINE_REVEAL { get; set; }

		internal Boolean IsHidden { get { return STATUS_CODE == "HIDDEN"; } }

		internal Boolean IsEditable(String cViewStatus)
		{
			return cViewStatus != "" && (STATUS_CODE ?? "").Split(',').Contains(cViewStatus);
		}

		internal virtual String Render(Boolean isEditable)
		{
			return Input("text", isEditable, "");
		}

		protected String Input(String cType, Boolean isEditable, String cExtra)
		{
			return "<input type=\"" + cType + "\" name=\"" + Html.E(Name) + "\" id=\"" + Html.E(Name) + "\" value=\"" + Html.E(Text) + "\""
				+ (Length > 0 ? " size=\"" + Math.Min(Length, 40) + "\"" : "")
				+ (String.IsNullOrEmpty(Title) ? "" : " title=\"" + Html.E(Title) + "\"")
				+ (String.IsNullOrEmpty(OnBlurEvents) ? "" : " onblur=\"" + Html.E(OnBlurEvents) + "\"")
				+ (isEditable ? "" : " readonly") + cExtra + ">";
		}
	}

	public class WebTextBox : AComponent
	{
		internal override String Render(Boolean isEditable)
		{
			return Input("text", isEditable, Length > 0 ? " maxlength=\"" + Length + "\"" : "");
		}
	}

	public class WebDigitBox : AComponent
	{
		internal override String Render(Boolean isEditable) { return Input("number", isEditable, " step=\"1\""); }
	}

	public class WebFloatBox : AComponent
	{
		internal override String Render(Boolean isEditable)
		{
			return Input("number", isEditable, " step=\"" + (1m / (Decimal)Math.Pow(10, Decimal_Point)).ToString(CultureInfo.InvariantCulture) + "\"");
		}
	}

	public class WebDateBox : AComponent
	{
		internal override String Render(Boolean isEditable) { return Input("date", isEditable, ""); }
	}

	public class WebCheckBox : AComponent
	{
		internal override String Render(Boolean isEditable)
		{
			String cChecked = VContexts.IsTrue(Text) ? " checked" : "";
			if (isEditable) return "<input type=\"checkbox\" name=\"" + Html.E(Name) + "\" id=\"" + Html.E(Name) + "\" value=\"True\"" + cChecked + ">";
			return Html.Hidden(Name, Text) + "<input type=\"checkbox\" disabled" + cChecked + ">";
		}
	}

	public class WebMemoBox : AComponent
	{
		internal override String Render(Boolean isEditable)
		{
			return "<textarea name=\"" + Html.E(Name) + "\" id=\"" + Html.E(Name) + "\" cols=\"60\" rows=\"2\"" + (isEditable ? "" : " readonly") + ">" + Html.E(Text) + "</textarea>";
		}
	}

	public class WebHideBox : AComponent
	{
		internal override String Render(Boolean isEditable) { return Html.Hidden(Name, Text); }
	}

	/// <summary>Text shown as it is; nothing posts back.</summary>
	public class WebCaption : AComponent
	{
		internal override String Render(Boolean isEditable) { return "<span id=\"" + Html.E(Name) + "\">" + Html.E(Text) + "</span>"; }
	}

	/// <summary>A select named by Name; HIDDEN renders a hidden field holding Text, else the first option.</summary>
	public class WebOption : AComponent
	{
		internal readonly List<KeyValuePair<String, String>> Options = new List<KeyValuePair<String, String>>();

		public String VIEW_STATUS_CODE { get; set; }
		public String VIEW_STAGEU_CODE { get; set; }

		public void Add(String cValue, String cCaption) { Options.Add(new KeyValuePair<String, String>(cValue, cCaption)); }

		internal override String Render(Boolean isEditable)
		{
			if (IsHidden) return Html.Hidden(Name, Text != "" || Options.Count == 0 ? Text : Options[0].Key);
			return "<select name=\"" + Html.E(Name) + "\">"
				+ String.Concat(Options.Select(o => "<option value=\"" + Html.E(o.Key) + "\"" + (o.Key == Text ? " selected" : "") + ">" + Html.E(o.Value) + "</option>"))
				+ "</select>";
		}
	}

	/// <summary>The lookup: a text box, the column option and a Find button (RETRIEVE:LOOKUP).</summary>
	public class WebLookup : AComponent
	{
		public StreamContext Trans { get; set; }
		public String DbName { get; set; }
		public WebOption XWebOption { get; set; }

		public WebLookup() { Name = "Txt_Quick_Text"; }

		internal override String Render(Boolean isEditable)
		{
			return "<div class=\"lookup\">" + Input("text", true, "") + (XWebOption == null ? "" : XWebOption.Render(true))
				+ " <button type=\"button\" onclick=\"return zzEvent('RETRIEVE:LOOKUP','VIEW')\">Find</button></div>";
		}
	}

	public class XForm
	{
		private readonly List<AComponent> _Objects = new List<AComponent>();
		private readonly List<AComponent> _AuthObjects = new List<AComponent>();

		public String UID_CODE { get; set; }
		public String DbName { get; set; }

		public void AddObject(AComponent oComponent) { _Objects.Add(oComponent); }
		public void AuthObject(AComponent oComponent) { _AuthObjects.Add(oComponent); }
		public void AddXDepend(List<String> oDepends) { }

		internal IEnumerable<AComponent> Components { get { return _Objects.Concat(_AuthObjects); } }

		/// <summary>The controls in Index order (the captions last), a row starting at each NEW_LINE.</summary>
		internal String Render(String cViewStatus)
		{
			StringBuilder oHtml = new StringBuilder();
			IEnumerable<AComponent> oShown = _Objects.OrderBy(o => o.Index).Concat(_AuthObjects);
			foreach (AComponent o in oShown.Where(o => o.IsHidden)) oHtml.Append(Html.Hidden(o.Name, o.Text));
			oHtml.Append("<table class=\"form\"><tr>");
			Boolean isEmptyRow = true;
			foreach (AComponent o in oShown.Where(o => !o.IsHidden))
			{
				if (o.NEW_LINE && !isEmptyRow) oHtml.Append("</tr><tr>");
				oHtml.Append("<th>" + Html.E(o.Caption) + (o.Compulsory ? "<span class=\"compulsory\">*</span>" : "") + "</th>");
				oHtml.Append("<td" + (o.COLSPAN > 1 ? " colspan=\"" + o.COLSPAN + "\"" : "") + ">" + o.Render(o.IsEditable(cViewStatus)) + "</td>");
				isEmptyRow = false;
			}
			return oHtml.Append("</tr></table>").ToString();
		}
	}

	public class WebBTNS
	{
		internal List<VContexts> Buttons = new List<VContexts>();
		/// <summary>The buttons of a Verified line, shown while a line is edited (UPDATE) even after a refresh left it unproven.</summary>
		internal List<VContexts> Editing = new List<VContexts>();
	}

	/// <summary>Buttons of the stand-in's button table (ZZBTNS) by code and class, kept where their data status fits.</summary>
	public class ZZBTNS
	{
		public String BTNS_CODE { get; set; }
		public String UID_CODE { get; set; }
		public String BTN_CLASS_CODE { get; set; }
		public String DATA_STATUS_CODE { get; set; }
		public String VIEW_STAGEU_CODE { get; set; }
		public StreamContext Trans { get; set; }
		public List<VContexts> BTNS { get; private set; }

		public void Process()
		{
			List<VContexts> oButtons = new List<VContexts>();
			foreach (String cCode in (BTNS_CODE ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				foreach (Object[] oRow in Trans.Query("SELECT CAPTION, EVENT_ARGS, EVENT_STATUS FROM ZZBTNS WHERE BTNS_CODE = @p0 AND BTN_CLASS_CODE = @p1"
					+ " AND (DATA_STATUS_CODE = '' OR DATA_STATUS_CODE = @p2) ORDER BY ORDINAL", cCode, BTN_CLASS_CODE, DATA_STATUS_CODE ?? ""))
				{
					VContexts oButton = new VContexts();
					oButton.setValue("CAPTION", Convert.ToString(oRow[0]));
					oButton.setValue("EVENT_ARGS", Convert.ToString(oRow[1]));
					oButton.setValue("EVENT_STATUS", Convert.ToString(oRow[2]));
					oButtons.Add(oButton);
				}
			}
			BTNS = oButtons.Count > 0 ? oButtons : null;
		}
	}

	/// <summary>The toolbar: the TOOL buttons of BTNS_CODE, and those of a Verified line for a line being edited.</summary>
	public class dbToolbar
	{
		public String BTNS_CODE { get; set; }
		public String UID_CODE { get; set; }
		public String DATA_STATUS_CODE { get; set; }
		public StreamContext Trans { get; set; }
		public WebBTNS XWebBTNS { get; private set; }

		public void Process()
		{
			XWebBTNS = new WebBTNS { Buttons = Tool(DATA_STATUS_CODE), Editing = Tool("Verified") };
		}

		private List<VContexts> Tool(String cDataStatus)
		{
			ZZBTNS oBTNS = new ZZBTNS { BTNS_CODE = BTNS_CODE, UID_CODE = UID_CODE, BTN_CLASS_CODE = "TOOL", DATA_STATUS_CODE = cDataStatus, Trans = Trans };
			oBTNS.Process();
			return oBTNS.BTNS ?? new List<VContexts>();
		}
	}

	/// <summary>Client-side option rules of the framework's renderer: not rebuilt.</summary>
	public class XOption
	{
		public String UID_CODE { get; set; }
		public StreamContext Trans { get; set; }
	}

	/// <summary>Client-side dependency rules of the framework's renderer: not rebuilt, so Process() leaves Depends empty.</summary>
	public class XDepend
	{
		public String UID_CODE { get; set; }
		public StreamContext Trans { get; set; }
		public List<String> Depends { get; private set; }

		public void Process() { Depends = new List<String>(); }
	}

	/// <summary>The screen's user-defined field definitions (ZZCDF), in ORDINAL order.</summary>
	public class ZZCDF
	{
		private static readonly String[] Columns = { "CDF_CODE", "CDF_TP_CODE", "CDF_LENGTH", "DECIMAL_POINT", "STATUS_CODE", "COLUMN_NULLABLE", "LABEL_ID", "CDF_NAME01", "ORDINAL" };

		public String UID_CODE { get; set; }
		public StreamContext Trans { get; set; }
		public List<VContexts> ZZCDFS { get; private set; }

		public void Process()
		{
			ZZCDFS = new List<VContexts>();
			foreach (Object[] oRow in Trans.Query("SELECT " + String.Join(", ", Columns) + " FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE))
			{
				VContexts oCDF = new VContexts();
				for (int i = 0; i < Columns.Length; i++) oCDF.setValue(Columns[i], Convert.ToString(oRow[i], CultureInfo.InvariantCulture));
				ZZCDFS.Add(oCDF);
			}
		}
	}

	/// <summary>
	/// The list: the stored query USQL_CODE with its where clauses, PageSize rows of the page kept in
	/// VIEW_STATUS, each row with its PK_DATA and a link that picks it (RETRIEVE:PICKUP). A logon
	/// without the ACCESS right on UID_CODE sees no rows.
	/// </summary>
	public class WebCellsPanel
	{
		private readonly List<Action<ZZQLite>> _Clauses = new List<Action<ZZQLite>>();
		private Wxf _Wxf = new Wxf();
		private Int32 _Page = 1;
		private Int32 _Pages = 1;
		private String _LOGON_ID = "";

		public String ZZMUKI_EDITION { get; set; }
		public String Name { get; set; }
		public String UID_CODE { get; set; }
		public String USQL_CODE { get; set; }
		public String STATUS_CODE { get; set; }
		public Boolean IsRender { get; set; }
		public Boolean WxfLook_Up { get; set; }
		public String DbName { get; set; }
		public Int32 PageSize { get; set; }
		public StreamContext Trans { get; set; }
		public String VIEW_STATUS_CODE { get; set; }
		public String VIEW_STAGEU_CODE { get; set; }
		public String ZZEventArgs { get; set; }
		public String Pointer_Value { get; set; }
		public VContexts VIEW_STATUS = new VContexts();

		public void OnInit(System.Web.HttpContext objHttpContext)
		{
			XLiveManagement oLive = XLiveManagement.getInstance();
			oLive.DbName = DbName;
			_LOGON_ID = oLive[objHttpContext.Request["ZZLiveBlock"]].getValue("LOGON_ID");
			String cPage = objHttpContext.Request[Name + "_PAGE"];
			if (!String.IsNullOrEmpty(cPage)) VIEW_STATUS.setValue("PAGE", cPage);
		}

		public void AddSimpleWhereClause(String cTable, String cColumn, String cValue) { _Clauses.Add(q => q.AddSimpleWhereClause(cTable, cColumn, cValue)); }
		public void AddXWhereClause(String cKind, String cColumns, String cText) { _Clauses.Add(q => q.AddXWhereClause(cKind, cColumns, cText)); }

		public void Process()
		{
			_Wxf = new Wxf();
			if (!new ZZDocsPermission { Trans = Trans }.AccessRight(UID_CODE, _LOGON_ID, "ACCESS")) return;
			ZZSQLStatement oStatement = new ZZSQLStatement { Trans = Trans, UID_CODE = UID_CODE };
			oStatement.Process(USQL_CODE);
			ZZQLite oZZQLite = oStatement.oZZQLite;
			foreach (Action<ZZQLite> oClause in _Clauses) oClause(oZZQLite);
			oZZQLite.Make();
			QueryRows oQueryRows = new QueryRows(Trans) { CommandText = oZZQLite.SQLStatement };
			oQueryRows.Open();
			ZZCOLUMN oZZCOLUMN = new ZZCOLUMN { Trans = Trans };
			_Wxf.XDeclareStart();
			foreach (AttributeMapping m in oZZQLite.AttributeMappings) _Wxf.XDeclare(m);
			_Wxf.XDeclareFinal();
			for (; !oQueryRows.EOF; oQueryRows.MoveNext())
			{
				_Wxf.AddNew();
				List<String> oKeys = new List<String>();
				for (int i = 0; i < oZZQLite.AttributeMappings.Count; i++)
				{
					AttributeMapping m = oZZQLite.AttributeMappings[i];
					_Wxf[m.Name] = oQueryRows[i];
					oZZCOLUMN.getDefault(m.TableName, m.ColumnName);
					if (oZZCOLUMN.PK_COLUMN_BIT) oKeys.Add(ZZGeneral.Base64Encoder(m.ColumnName + "=" + oQueryRows[i]));
				}
				_Wxf.PK_DATA = String.Join("|", oKeys);
				_Wxf.Update();
			}
			oQueryRows.Close();
			_Pages = Math.Max(1, (_Wxf.Rows.Count + PageSize - 1) / Math.Max(PageSize, 1));
			_Page = Math.Min(Math.Max(VIEW_STATUS.getInteger("PAGE"), 1), _Pages);
		}

		internal String Render()
		{
			if (!IsRender) return "";
			ZZCaptions oCaptions = new ZZCaptions { DbName = DbName };
			oCaptions.LoadCaption();
			StringBuilder oHtml = new StringBuilder("<div class=\"list\">" + Html.Hidden(Name + "_PAGE", _Page.ToString(CultureInfo.InvariantCulture)) + "<table class=\"list\"><tr>");
			foreach (AttributeMapping m in _Wxf.Columns) oHtml.Append("<th>" + Html.E(oCaptions.Caption(UID_CODE, "lbl_" + m.ColumnName)) + "</th>");
			oHtml.Append("</tr>");
			foreach (Dictionary<String, Object> oRow in _Wxf.Rows.Skip((_Page - 1) * PageSize).Take(PageSize))
			{
				String cKey = Convert.ToString(oRow["PK_DATA"]);
				oHtml.Append("<tr" + (cKey == Pointer_Value ? " class=\"pointer\"" : "") + ">");
				foreach (AttributeMapping m in _Wxf.Columns)
				{
					oHtml.Append("<td><a href=\"#\" onclick=\"return zzEvent('RETRIEVE:PICKUP','VIEW','" + Html.Js(cKey) + "')\">"
						+ Html.E(Convert.ToString(oRow[m.Name], CultureInfo.InvariantCulture)) + "</a></td>");
				}
				oHtml.Append("</tr>");
			}
			oHtml.Append("</table><div class=\"pages\">");
			for (int p = 1; p <= _Pages; p++)
			{
				oHtml.Append(p == _Page ? " <b>" + p + "</b>" : " <a href=\"#\" onclick=\"return zzPage('" + Html.Js(Name) + "'," + p + ")\">" + p + "</a>");
			}
			return oHtml.Append("</div></div>").ToString();
		}
	}

	/// <summary>The page: status and panel fields, toolbar, exceptions, lookup, form and list, posting back to the screen.</summary>
	public class Window
	{
		private const String Script = "function zzEvent(a,s,o){var f=document.forms[0];f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;"
			+ "f.ZZEventStage.value=f.ZZVIEW_STAGEU_CODE.value;if(o!=null)f.ZZEventOpts.value=o;f.submit();return false;}"
			+ "function RefreshData(u,k,n){var s=document.forms[0].ZZVIEW_STATUS_CODE.value;if(k=='VIEW'&&(s=='ADDNEW'||s=='UPDATE'))zzEvent('DEFAULT',s);}"
			+ "function zzPage(n,p){var f=document.forms[0];f.elements[n+'_PAGE'].value=p;f.submit();return false;}";
		private readonly List<XForm> _Forms = new List<XForm>();
		private WebPanels _Panels = new WebPanels();
		private WebLookup _Lookup;
		private WebCellsPanel _WxfPanel;
		private WebBTNS _ToolBar = new WebBTNS();

		public StreamContext Trans { get; set; }
		public String ZZLiveBlock { get; set; }
		public String LOGON_LANG { get; set; }
		public String DbName { get; set; }
		public String UID_CODE { get; set; }
		public String Template { get; set; }
		public String VIEW_STATUS_CODE { get; set; }
		public String VIEW_STAGEU_CODE { get; set; }
		public XStatus WindowsStatus { get; set; }
		public List<LogisticException> Exceptions = new List<LogisticException>();

		public void AddPanels(WebPanels oPanels) { _Panels = oPanels; }
		public void AddLookUp(WebLookup oLookup) { _Lookup = oLookup; }
		public void AddWebForm(XForm oForm) { _Forms.Add(oForm); }
		public void AddWxfPanel(WebCellsPanel oPanel) { _WxfPanel = oPanel; }
		public void AddToolBar(WebBTNS oBTNS) { _ToolBar = oBTNS; }

		/// <summary>Loads the posted values into every control, the lookup text and the option.</summary>
		public void OnInit(HttpContext objHttpContext)
		{
			HttpRequest oRequest = objHttpContext.Request;
			IEnumerable<AComponent> oComponents = _Forms.SelectMany(f => f.Components);
			if (_Lookup != null) oComponents = oComponents.Concat(new AComponent[] { _Lookup, _Lookup.XWebOption }.Where(c => c != null));
			foreach (AComponent o in oComponents.Where(o => !(o is WebCaption) && !String.IsNullOrEmpty(o.Name)))
			{
				if (oRequest[o.Name] != null) o.Text = oRequest[o.Name];
			}
		}

		public void Render(HtmlTextWriter objTextWriter)
		{
			StringBuilder oHtml = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Html.E(UID_CODE) + "</title>");
			oHtml.Append("<script>" + Script + "</script></head><body>\n");
			oHtml.Append("<form method=\"post\" action=\"" + Html.E(UID_CODE) + ".aspx\">\n");
			foreach (String cField in XStatus.EventFields) oHtml.Append(Html.Hidden(cField, ""));
			if (WindowsStatus != null)
			{
				foreach (KeyValuePair<String, String> s in WindowsStatus.Values.Where(s => !XStatus.EventFields.Contains(s.Key) && s.Key != "IsPostBack"))
				{
					oHtml.Append(Html.Hidden(s.Key, s.Value));
				}
			}
			oHtml.Append(Html.Hidden("IsPostBack", "1"));
			foreach (KeyValuePair<String, String> p in _Panels.Values) oHtml.Append(Html.Hidden("ZZPanels:" + p.Key, p.Value));
			oHtml.Append("\n<div class=\"toolbar\">");
			foreach (VContexts b in VIEW_STATUS_CODE == "UPDATE" ? _ToolBar.Editing : _ToolBar.Buttons)
			{
				oHtml.Append("<button type=\"button\" onclick=\"return zzEvent('" + Html.Js(b.getValue("EVENT_ARGS")) + "','" + Html.Js(b.getValue("EVENT_STATUS")) + "')\">"
					+ Html.E(b.getValue("CAPTION")) + "</button> ");
			}
			oHtml.Append("</div>\n");
			if (Exceptions != null && Exceptions.Count > 0)
			{
				oHtml.Append("<ul class=\"exceptions\">");
				foreach (LogisticException ex in Exceptions)
				{
					oHtml.Append("<li><span class=\"name\">" + Html.E(ex.Name) + "</span> <span class=\"code\">" + Html.E(ex.Logistic) + "</span> <span class=\"refx\">" + Html.E(ex.Refx) + "</span></li>");
				}
				oHtml.Append("</ul>\n");
			}
			if (_Lookup != null) oHtml.Append(_Lookup.Render(true) + "\n");
			foreach (XForm oForm in _Forms) oHtml.Append(oForm.Render(VIEW_STATUS_CODE ?? "") + "\n");
			if (_WxfPanel != null) oHtml.Append(_WxfPanel.Render() + "\n");
			oHtml.Append("</form></body></html>\n");
			objTextWriter.Write(oHtml.ToString());
			objTextWriter.Flush();
		}
	}
}
