/*
 * xUnit tests that build data through the shared Site fixture, render the screen for one event
 * plus posted name/value pairs, and check the returned HTML. Each test seeds order lines with Line
 * or raw rows with Sql, calls Screen, then reads the result with Site.Field, IsEditable and Errors
 * or with plain string searches. Buttons turns the toolbar into short strings so its order and
 * wiring can be compared in one assertion.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace UID02809B.Tests
{
	/// <summary>The page a person uses: form, toolbar, lookup, panels, sign-in and encoding.</summary>
	[Collection("site")]
	public class ScreenTests
	{
		/// <summary>
		/// The "site" collection fixture, which every test in this class shares.
		/// </summary>
		private readonly Site _Site;

		public ScreenTests(Site oSite)
		{
			_Site = oSite;
			// xUnit builds a new instance for each test, so Fresh runs before every test and no
			// test sees another's rows.
			_Site.Fresh();
		}

		/// <summary>
		/// Each match yields "caption=event&gt;status", so
		/// zzEvent('RETRIEVE:FIRST','VIEW')"&gt;First&lt;/button&gt; becomes
		/// "First=RETRIEVE:FIRST&gt;VIEW". A caption containing '&lt;' is not matched.
		/// </summary>
		private static String[] Buttons(String cHtml)
		{
			return Regex.Matches(cHtml, "zzEvent\\('([^']*)','([^']*)'\\)\">([^<]*)</button>").Cast<Match>().Select(m => m.Groups[3].Value + "=" + m.Groups[1].Value + ">" + m.Groups[2].Value).ToArray();
		}

		[Fact]
		public void Open_ShowsTheLineWithCaptionsMarksUserFieldsToolbarAndLookup()
		{
			_Site.Line("PO1", 1);
			// The screen-specific 'Vendor' caption must win over the blank-screen 'Supplier' row.
			// The UID02809A field belongs to another screen and must not appear.
			_Site.Sql("INSERT INTO ZZCAPTION VALUES ('UID02809B', 'lbl_VEN_CODE', 'Vendor'), ('', 'lbl_ITEM_NO', 'Item'), ('', 'lbl_VEN_CODE', 'Supplier');"
				+ "INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_TP_CODE, CDF_LENGTH, COLUMN_NULLABLE, CDF_NAME01, ORDINAL) VALUES"
				+ " ('UID02809B', 'COLOR', '', 10, 'N', 'Colour', 112500), ('UID02809B', 'DUE', 'D', 0, 'Y', 'Due', 125000), ('UID02809A', 'OTHER', '', 5, 'Y', 'Other', 1)");
			String cHtml = _Site.Screen("RETRIEVE:ACTIVETAB");
			Assert.Equal("PO10001", Site.Field(cHtml, "Txt_PPODTLM_PPO_DT"));
			Assert.Contains("<th>Vendor<span class=\"compulsory\">*</span></th>", cHtml);
			Assert.Contains("<th>Item<span class=\"compulsory\">*</span></th>", cHtml);
			// No caption row exists for lbl_UOM_CODE, so the key itself is shown.
			Assert.Contains("<th>lbl_UOM_CODE</th>", cHtml);
			// COLUMN_NULLABLE 'N' earns the compulsory star, and the 'D' type on DUE yields a date
			// input.
			Assert.Contains("<th>Colour<span class=\"compulsory\">*</span></th><td><input type=\"text\" name=\"Txt_CDF_COLOR\"", cHtml);
			Assert.Contains("<input type=\"date\" name=\"Txt_CDF_DUE\"", cHtml);
			Assert.DoesNotContain("Txt_CDF_OTHER", cHtml);
			// The ordinals must place COLOR after the required quantity and before the unit price.
			Assert.True(cHtml.IndexOf("Txt_PPODTLM_PU_REQ_QTY") < cHtml.IndexOf("Txt_CDF_COLOR") && cHtml.IndexOf("Txt_CDF_COLOR") < cHtml.IndexOf("Txt_PPODTLM_PU_UNIT_PRICE"));
			// Order matters here: navigation, then New and Edit, the two saves, Delete, Cancel and
			// Find.
			Assert.Equal(new[] { "First=RETRIEVE:FIRST>VIEW", "Prev=RETRIEVE:PREV>VIEW", "Next=RETRIEVE:NEXT>VIEW", "Last=RETRIEVE:LAST>VIEW", "New=DEFAULT>ADDNEW",
				"Edit=RETRIEVE:EDIT>UPDATE", "Save new=ADDNEW>VIEW", "Save=UPDATE>VIEW", "Delete=DELETE>VIEW", "Cancel=RETRIEVE:CANCEL>VIEW", "Find=RETRIEVE:LOOKUP>VIEW" }, Buttons(cHtml));
			Assert.Equal("ZZLOOKUP_ANY_COLUMN", Site.Field(cHtml, "Txt_Quick_Field"));
			Assert.Equal("", Site.Field(cHtml, "ZZEventArgs"));
			// The panel keeps the order number so later requests can find the same order.
			Assert.Equal("PO1", Site.Field(cHtml, "ZZPanels:UID02809B:XPPO_NO"));
		}

		[Fact]
		public void Open_EmptyOrderHasNoLineButtons()
		{
			// With no lines, Edit, Save and Delete are left out.
			Assert.Equal(new[] { "First", "Prev", "Next", "Last", "New", "Save new", "Cancel", "Find" },
				Buttons(_Site.Screen("RETRIEVE:ACTIVETAB")).Select(b => b.Split('=')[0]).ToArray());
		}

		[Fact]
		public void Open_FirstRequestTakesTheLinkedLine()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			Assert.Equal("PO10002", Site.Field(_Site.Screen("RETRIEVE:ACTIVETAB", "IsPostBack", "", "lnk_PPODTLM_PPO_DT", "PO10002"), "Txt_PPODTLM_PPO_DT"));
			Assert.Equal("PO10001", Site.Field(_Site.Screen("RETRIEVE:ACTIVETAB", "lnk_PPODTLM_PPO_DT", "PO10002"), "Txt_PPODTLM_PPO_DT"));
		}

		[Fact]
		public void Open_RestoresLookupColumnStageAndPageFromThePanels()
		{
			_Site.Sql("INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', '', 'NO')");
			for (int i = 1; i <= 17; i++) _Site.Line("PO1", i, "I1", i == 1 ? "even" : "odd");
			String cHtml = _Site.Screen("RETRIEVE:ACTIVETAB", "ZZPanels:UID02809B:lookup", "odd", "ZZPanels:UID02809B:column", "PPODTLM.PPO_DT_RMKS",
				"ZZPanels:UID02809B:stage", "S2", "ZZPanels:UID02809B:view_status", "PAGE=2", "Wxf_PAGE", "1");
			Assert.Equal("odd", Site.Field(cHtml, "Txt_Quick_Text"));
			Assert.Contains("<option value=\"PPODTLM.PPO_DT_RMKS\" selected>", cHtml);
			Assert.Equal("S2", Site.Field(cHtml, "ZZVIEW_STAGEU_CODE"));
			Assert.Equal("2", Site.Field(cHtml, "Wxf_PAGE"));
			Assert.Equal("PAGE=2", Site.Field(cHtml, "ZZPanels:UID02809B:view_status"));
		}

		[Fact]
		public void EditAndNew_MakeTheirFieldsEditable()
		{
			_Site.Line("PO1", 1);
			String cView = _Site.Screen("RETRIEVE:FIRST");
			Assert.False(Site.IsEditable(cView, "Txt_PPODTLM_VEN_CODE"));
			// The edit state opens vendor and remarks but keeps the order number and quantity
			// read-only. The line key travels as a hidden input.
			String cEdit = _Site.Screen("RETRIEVE:EDIT", "ZZEventStatus", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001");
			Assert.Equal("UPDATE", Site.Field(cEdit, "ZZVIEW_STATUS_CODE"));
			Assert.True(Site.IsEditable(cEdit, "Txt_PPODTLM_VEN_CODE"));
			Assert.True(Site.IsEditable(cEdit, "Txt_PPODTLM_PPO_DT_RMKS"));
			Assert.False(Site.IsEditable(cEdit, "Txt_PPODTLM_PPO_NO"));
			Assert.False(Site.IsEditable(cEdit, "Txt_PPODTLM_PPO_REQ_QTY"));
			Assert.Contains("<input type=\"hidden\" name=\"Txt_PPODTLM_PPO_DT\" value=\"PO10001\">", cEdit);
			String cNew = _Site.Screen("DEFAULT", "ZZEventStatus", "ADDNEW");
			Assert.True(Site.IsEditable(cNew, "Txt_PPODTLM_ITEM_NO"));
		}

		[Fact]
		public void Cancel_ReturnsToView()
		{
			_Site.Line("PO1", 1);
			String cHtml = _Site.Screen("RETRIEVE:CANCEL", "ZZVIEW_STATUS_CODE", "UPDATE");
			Assert.Equal("VIEW", Site.Field(cHtml, "ZZVIEW_STATUS_CODE"));
			Assert.False(Site.IsEditable(cHtml, "Txt_PPODTLM_VEN_CODE"));
		}

		[Fact]
		public void SignIn_UnknownSessionSeesNothing()
		{
			_Site.Line("PO1", 1);
			// The session code XX is unknown, so an access error replaces the data, the pickup
			// event and the security fields.
			String cHtml = _Site.Screen("RETRIEVE:ACTIVETAB", "ZZLiveBlock", "XX");
			Assert.Equal("UID02809B:NotAccessRight", Site.Errors(cHtml));
			Assert.Equal("", Site.Field(cHtml, "Txt_PPODTLM_PPO_DT"));
			Assert.DoesNotContain("RETRIEVE:PICKUP", cHtml);
			Assert.DoesNotContain("Txt_PPODTLM_USECURITY_CODE1", cHtml);
		}

		[Fact]
		public void SecurityCaptions_OnlyWithTheRight()
		{
			_Site.Line("PO1", 1, "I1", "", "EAST");
			String cHtml = _Site.Screen("RETRIEVE:FIRST");
			Assert.Contains("<span id=\"Txt_PPODTLM_USECURITY_CODE1\">EAST</span>", cHtml);
			Assert.Contains("<span id=\"Txt_PPODTLM_UZADD_USER\">", cHtml);
			// Without the SECURITY_CODE right, the security and add-user spans vanish, but the
			// screen code still shows.
			_Site.Sql("DELETE FROM ZZDOCSRIGHT WHERE RIGHT_CODE = 'SECURITY_CODE'");
			cHtml = _Site.Screen("RETRIEVE:FIRST");
			Assert.DoesNotContain("USECURITY_CODE1", cHtml);
			Assert.DoesNotContain("UZADD_USER", cHtml);
			Assert.Contains("<span id=\"Txt_PPODTLM_XUID_CODE\">UID02809B</span>", cHtml);
		}

		[Fact]
		public void Page_EncodesWhatItShows()
		{
			// Markup in the remark and in a posted panel value must come back entity-encoded.
			_Site.Line("PO1", 1, "I1", "a<b>\"c\"&d");
			String cHtml = _Site.Screen("RETRIEVE:FIRST", "ZZPanels:UID02809A:XPPO_NO", "PO1", "ZZPanels:X:Y", "\"><script>");
			Assert.Contains("a&lt;b&gt;&quot;c&quot;&amp;d</textarea>", cHtml);
			Assert.Contains("name=\"ZZPanels:X:Y\" value=\"&quot;&gt;&lt;script&gt;\"", cHtml);
			Assert.DoesNotContain("<b>\"c\"", cHtml);
		}
	}
}
