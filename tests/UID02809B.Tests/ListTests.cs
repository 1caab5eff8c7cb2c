/*
 * Drives the screen through the site fixture and reads the list back by matching its row markup.
 * It also calls the model's Search directly inside the hosted program and flattens the result to
 * text. Each test starts from Fresh and seeds order lines with Line, where the line number n of an
 * order becomes a key such as PO1000n. It then compares the row keys in the order shown, so
 * paging, narrowing, the marked row and the access check each show up as a difference in one
 * comma-joined string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace UID02809B.Tests
{
	/// <summary>The line list under the form, and UID02809BM.Search, both on the stored query QID02809B.</summary>
	[Collection("site")]
	public class ListTests
	{
		/// <summary>
		/// Handed in by xUnit; classes in the same collection never run in parallel.
		/// </summary>
		private readonly Site _Site;

		public ListTests(Site oSite)
		{
			_Site = oSite;
			// xUnit builds a new instance for every test, so Fresh runs before each one and every
			// test starts from the state its asserts assume.
			_Site.Fresh();
		}

		/// <summary>The list's rows as PPO_DT, a leading * on the marked one.</summary>
		private static String Rows(String cHtml)
		{
			// Group 1 is the optional pointer class of the marked row, group 2 the key the row's
			// link passes to zzEvent, and group 3 the text of the second cell's link. So a row
			// with class="pointer" whose second link reads PO10003 gives "*PO10003". Markup that
			// does not match is left out, so a page without rows gives "".
			return String.Join(",", Regex.Matches(cHtml, "<tr( class=\"pointer\")?><td><a href=\"#\" onclick=\"return zzEvent\\('RETRIEVE:PICKUP','VIEW','([^']*)'\\)\">[^<]*</a></td><td><a[^>]*>([^<]*)</a>")
				.Cast<Match>().Select(m => (m.Groups[1].Success ? "*" : "") + m.Groups[3].Value));
		}

		[Fact]
		public void List_ShowsTheOrdersLinesFifteenToAPage()
		{
			// Twenty lines of PO1 and one of PO2: the list holds only PO1's, so its 20 rows split
			// as 15 on page one and 5 on page two.
			for (int i = 1; i <= 20; i++) _Site.Line("PO1", i);
			_Site.Line("PO2", 1);
			// The pick option is the Base64 of PPO_DT=PO10003, the same form as PK_DATA; the page
			// that opens holds that row, third and marked.
			String cFirst = _Site.Screen("RETRIEVE:PICKUP", "ZZEventOpts", ZZGeneral.Base64Encoder("PPO_DT=PO10003"));
			String[] oFirst = Rows(cFirst).Split(',');
			Assert.Equal(15, oFirst.Length);
			Assert.Equal("PO10001", oFirst[0]);
			Assert.Equal("*PO10003", oFirst[2]);
			// The pager links page 2 through zzPage, naming the list Wxf.
			Assert.Contains("onclick=\"return zzPage('Wxf',2)\">2</a>", cFirst);
			// Posting Wxf_PAGE with no event name turns the page and records PAGE=2 in the
			// view_status panel.
			String cSecond = _Site.Screen("", "Wxf_PAGE", "2");
			Assert.Equal("PO10016,PO10017,PO10018,PO10019,PO10020", Rows(cSecond));
			Assert.Equal("PAGE=2", Site.Field(cSecond, "ZZPanels:UID02809B:view_status"));
			// A page past the end, 9, shows the last page, 16 to 20, rather than an empty list.
			Assert.Equal("PO10016,PO10017,PO10018,PO10019,PO10020", Rows(_Site.Screen("", "Wxf_PAGE", "9")));
		}

		[Fact]
		public void List_NarrowsToTheLookup()
		{
			_Site.Line("PO1", 1, "I1", "alpha");
			_Site.Line("PO1", 2, "I2", "beta");
			_Site.Line("PO1", 3, "I2", "gamma");
			_Site.Line("PO2", 1, "I2", "beta");
			// The any-column search finds I2 on two PO1 lines; PO20001 also has I2 but stays out
			// because the list keeps to one order.
			Assert.Equal("PO10002,PO10003", Rows(_Site.Screen("", "Txt_Quick_Text", "I2", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN")));
			Assert.Equal("PO10003", Rows(_Site.Screen("", "Txt_Quick_Text", "mm", "Txt_Quick_Field", "PPODTLM.PPO_DT_RMKS")));
			// I2 is not in any remark, so the list is empty.
			Assert.Equal("", Rows(_Site.Screen("", "Txt_Quick_Text", "I2", "Txt_Quick_Field", "PPODTLM.PPO_DT_RMKS")));
			// An empty text narrows nothing and shows all three PO1 lines.
			Assert.Equal("PO10001,PO10002,PO10003", Rows(_Site.Screen("", "Txt_Quick_Text", "", "Txt_Quick_Field", "PPODTLM.PPO_DT_RMKS")));
		}

		[Fact]
		public void List_RowPicksItsLine()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2, "I2");
			String cHtml = _Site.Screen("RETRIEVE:FIRST");
			// Takes the key from the link whose text is 2, as a click would, rather than building
			// it; Single fails the test unless exactly one such link exists.
			String cKey = Regex.Matches(cHtml, "zzEvent\\('RETRIEVE:PICKUP','VIEW','([^']*)'\\)\">2</a>").Cast<Match>().Single().Groups[1].Value;
			String cPicked = _Site.Screen("RETRIEVE:PICKUP", "ZZEventOpts", cKey);
			Assert.Equal("PO10002", Site.Field(cPicked, "Txt_PPODTLM_PPO_DT"));
			Assert.Equal("PO10001,*PO10002", Rows(cPicked));
		}

		/// <summary>Search as a caller calls it, inside the hosted program, with the column/value pairs of T1/V1 … T3/V3.</summary>
		private static String Search(String cLogon, Int32 iTop, params String[] oPairs)
		{
			// Opens its own writeable connection and closes it in finally, so it is released even
			// when Search throws.
			StreamContext oTrans = new StreamContext(ZZGeneral.DbName());
			oTrans.Writeable = true;
			try
			{
				// Trans, live block and logon are set before Initialize; the logon decides which
				// rights Search finds.
				UID02809BM oModel = new UID02809BM { Trans = oTrans, ZZLiveBlock = "S1", ZZLOGON_ID = cLogon };
				oModel.Initialize();
				XEventArgs oArgs = new XEventArgs { Top = iTop };
				// Pairs fill T1/V1, T2/V2 and so on in order, and the i + 1 bound drops an odd
				// trailing value. For example, (PPO_DT_RMKS, et, "", x, ITEM_NO, "") gives
				// T1=PPO_DT_RMKS, V1=et, T2="", V2=x, T3=ITEM_NO, V3="".
				for (int i = 0; i + 1 < oPairs.Length; i += 2)
				{
					oArgs.Data["T" + (i / 2 + 1)] = oPairs[i];
					oArgs.Data["V" + (i / 2 + 1)] = oPairs[i + 1];
				}
				UID02809BE oEntity = oModel.Search(oArgs, new UID02809BE());
				// Errors come first as Name:Logistic joined by spaces, then rows as
				// PPO_DT/ITEM_NO/PK_DATA joined by commas, so one string covers either outcome.
				return String.Join(" ", oEntity.Exceptions.Select(e => e.Name + ":" + e.Logistic))
					+ String.Join(",", oEntity.Wxf.Rows.Select(r => r["PPO_DT"] + "/" + r["ITEM_NO"] + "/" + r["PK_DATA"]));
			}
			finally
			{
				oTrans.Close();
			}
		}

		[Fact]
		public void Search_ReturnsTheMatchingRowsWithTheirKeys()
		{
			_Site.Line("PO1", 1, "I1", "alpha");
			_Site.Line("PO1", 2, "I2", "beta");
			_Site.Line("PO2", 1, "I2", "beta");
			String cKey = ZZGeneral.Base64Encoder("PPO_DT=PO10002");
			// Item I2 and order PO1 together leave only PO10002, returned with its PK_DATA.
			Assert.Equal("PO10002/I2/" + cKey, _Site.Run(() => Search("ann", 10, "PPODTLM.ITEM_NO", "I2", "PPO_NO", "PO1")));
			// Neither the pair with no column nor ITEM_NO with no value removes a row. Only "et"
			// narrows, matching beta on PO10002 and PO20001, so Search is not kept to one order.
			Assert.Equal("PO10002/I2/" + cKey + ",PO20001/I2/" + ZZGeneral.Base64Encoder("PPO_DT=PO20001"), _Site.Run(() => Search("ann", 10, "PPO_DT_RMKS", "et", "", "x", "ITEM_NO", "")));
		}

		[Fact]
		public void Search_ReadsThePageAndOneRowMore()
		{
			for (int i = 1; i <= 12; i++) _Site.Line("PO1", i);
			// Twelve lines give 11 rows for Top 10 and 4 rows for Top 3: Search reads one row past
			// the page.
			Assert.Equal(11, _Site.Run(() => Search("ann", 10)).Split(',').Length);
			Assert.Equal(4, _Site.Run(() => Search("ann", 3)).Split(',').Length);
		}

		[Fact]
		public void Search_NeedsTheAccessRight()
		{
			_Site.Line("PO1", 1);
			// A logon without the access right gets NotAccessRight and no rows.
			Assert.Equal("UID02809B:NotAccessRight", _Site.Run(() => Search("bob", 10)));
		}
	}
}
