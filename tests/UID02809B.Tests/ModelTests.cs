/*
 * Exercises each job of the UID02809B model by posting screen events through the site fixture and
 * reading back shown fields, error codes and table rows. Each test starts from Fresh and seeds
 * lines with Line and settings or rights with Sql. It then calls Screen with an event name and
 * field/value pairs; Field, Errors and Scalar read the page and the database. Errors read as
 * Name:Code, where the name is the column for field errors and UID02809B for errors of the whole
 * job, so one string compares the full set in order.
 */
using System;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace UID02809B.Tests
{
	/// <summary>The model's jobs, driven through the screen as a person drives them.</summary>
	[Collection("site")]
	public class ModelTests
	{
		private readonly Site _Site;

		public ModelTests(Site oSite)
		{
			_Site = oSite;
			// xUnit builds a new instance per test, so every test starts from the state Fresh
			// leaves.
			_Site.Fresh();
		}

		/// <summary>
		/// The line key the form shows, read from its PPO_DT input.
		/// </summary>
		private static String Shown(String cHtml) { return Site.Field(cHtml, "Txt_PPODTLM_PPO_DT"); }

		[Fact]
		public void Browse_StaysWithinTheOrder()
		{
			// Three lines of PO1 and one of PO2: browsing never reaches PO20001.
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			_Site.Line("PO1", 3);
			_Site.Line("PO2", 1);
			Assert.Equal("PO10001", Shown(_Site.Screen("RETRIEVE:FIRST")));
			// NEXT and PREV step from the key posted in Txt_PPODTLM_PPO_DT, so each call names
			// where it starts.
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:NEXT", "Txt_PPODTLM_PPO_DT", "PO10001")));
			Assert.Equal("PO10001", Shown(_Site.Screen("RETRIEVE:PREV", "Txt_PPODTLM_PPO_DT", "PO10002")));
			String cLast = _Site.Screen("RETRIEVE:LAST");
			Assert.Equal("PO10003", Shown(cLast));
			// Browsing leaves the form in VIEW status.
			Assert.Equal("VIEW", Site.Field(cLast, "ZZVIEW_STATUS_CODE"));
		}

		[Fact]
		public void Browse_ShowsTheEnds()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			// Stepping past the last line gives DataEOF, and before the first DataBOF. Naming
			// order PO2, which has no lines here, in the header panel's XPPO_NO gives DataBlank.
			// All three are reported on PPO_DT.
			Assert.Equal("PPO_DT:DataEOF", Site.Errors(_Site.Screen("RETRIEVE:NEXT", "Txt_PPODTLM_PPO_DT", "PO10002")));
			Assert.Equal("PPO_DT:DataBOF", Site.Errors(_Site.Screen("RETRIEVE:PREV", "Txt_PPODTLM_PPO_DT", "PO10001")));
			Assert.Equal("PPO_DT:DataBlank", Site.Errors(_Site.Screen("RETRIEVE:FIRST", "ZZPanels:UID02809A:XPPO_NO", "PO2")));
		}

		[Fact]
		public void Browse_FollowsTheOrderSetting()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			_Site.Line("PO1", 3);
			// A ZZOrderByAsc setting of NO for the logon reverses browsing: FIRST gives the
			// highest key and NEXT steps down.
			_Site.Sql("INSERT INTO ZZSETTING VALUES ('ZZOrderByAsc', 'ann', 'NO')");
			Assert.Equal("PO10003", Shown(_Site.Screen("RETRIEVE:FIRST")));
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:NEXT", "Txt_PPODTLM_PPO_DT", "PO10003")));
			Assert.Equal("PO10003", Shown(_Site.Screen("RETRIEVE:PREV", "Txt_PPODTLM_PPO_DT", "PO10002")));
		}

		[Fact]
		public void Retrieve_PicksTheLineWithItsNames()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2, "I2");
			// A pick also fills the looked-up names: the vendor name, item names 01 and 02, and
			// the item's unit, with no error for a found line.
			String cHtml = _Site.Screen("RETRIEVE:PICKUP", "ZZEventOpts", ZZGeneral.Base64Encoder("PPO_DT=PO10002"));
			Assert.Equal("PO10002", Shown(cHtml));
			Assert.Equal("Vendor One", Site.Field(cHtml, "Txt_VARIABLE_VEN_NAME01"));
			Assert.Equal("Nut", Site.Field(cHtml, "Txt_VARIABLE_ITEM_NAME01"));
			Assert.Equal("M6 nut", Site.Field(cHtml, "Txt_VARIABLE_ITEM_NAME02"));
			Assert.Equal("BOX", Site.Field(cHtml, "Txt_PPODTLM_UOM_CODE"));
			Assert.Equal("", Site.Errors(cHtml));
		}

		[Fact]
		public void Retrieve_CancelAndActiveTabShowTheFirstLine()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			// CANCEL drops the posted key and shows the first line; ACTIVETAB keeps a posted key
			// and falls back to the first line without one.
			Assert.Equal("PO10001", Shown(_Site.Screen("RETRIEVE:CANCEL", "Txt_PPODTLM_PPO_DT", "PO10002")));
			Assert.Equal("PO10001", Shown(_Site.Screen("RETRIEVE:ACTIVETAB")));
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:ACTIVETAB", "Txt_PPODTLM_PPO_DT", "PO10002")));
		}

		[Fact]
		public void Lookup_FindsTheTextInOneColumnOrAny()
		{
			_Site.Line("PO1", 1, "I1", "alpha");
			_Site.Line("PO1", 2, "I2", "beta");
			_Site.Line("PO1", 3, "I2", "gamma");
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:LOOKUP", "Txt_Quick_Text", "I2", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN")));
			Assert.Equal("PO10003", Shown(_Site.Screen("RETRIEVE:LOOKUP", "Txt_Quick_Text", "mm", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN")));
			Assert.Equal("PO10003", Shown(_Site.Screen("RETRIEVE:LOOKUP", "Txt_Quick_Text", "mm", "Txt_Quick_Field", "PPODTLM.PPO_DT_RMKS")));
			// The text stands only in another column: the one-column lookup finds nothing and the line stays.
			Assert.Equal("PO10001", Shown(_Site.Screen("RETRIEVE:LOOKUP", "Txt_Quick_Text", "I2", "Txt_Quick_Field", "PPODTLM.PPO_DT_RMKS", "Txt_PPODTLM_PPO_DT", "PO10001")));
			// Without an option the key is searched, and the panels keep the empty option for the return to the tab.
			String cKey = _Site.Screen("RETRIEVE:LOOKUP", "Txt_Quick_Text", "PO10002");
			Assert.Equal("PO10002", Shown(cKey));
			// The panel values the lookup returned are posted back as they came. ACTIVETAB then
			// shows the first line, and the empty option reads back as ZZLOOKUP_ANY_COLUMN in the
			// field.
			String cBack = _Site.Screen("RETRIEVE:ACTIVETAB", "ZZPanels:UID02809B:lookup", Site.Field(cKey, "ZZPanels:UID02809B:lookup"),
				"ZZPanels:UID02809B:column", Site.Field(cKey, "ZZPanels:UID02809B:column"));
			Assert.Equal("PO10001", Shown(cBack));
			Assert.Equal("ZZLOOKUP_ANY_COLUMN", Site.Field(cBack, "Txt_Quick_Field"));
		}

		[Fact]
		public void Default_FillsFromSettingsHeaderVendorAndItem()
		{
			// Only delivery, exchange and vendor come from ZZDEFAULT; company, buyer, currency,
			// names and purchase unit come from the order, vendor and item data the fixture seeds.
			_Site.Sql("INSERT INTO ZZDEFAULT VALUES ('UID02809B', 'DELY_CODE', 'D1'), ('UID02809B', 'UOM_XCHG', '2.5'), ('UID02809B', 'VEN_CODE', 'V1')");
			// The exchange is posted empty and comes back as the default 2.5; the status stays
			// ADDNEW and the vendor code stays editable.
			String cHtml = _Site.Screen("DEFAULT", "ZZEventStatus", "ADDNEW", "Txt_PPODTLM_PPO_NO", "PO1", "Txt_PPODTLM_ITEM_NO", "I2", "Txt_PPODTLM_UOM_XCHG", "");
			Assert.Equal("", Site.Errors(cHtml));
			Assert.Equal("ADDNEW", Site.Field(cHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("D1", Site.Field(cHtml, "Txt_PPODTLM_DELY_CODE"));
			Assert.Equal("2.5", Site.Field(cHtml, "Txt_PPODTLM_UOM_XCHG"));
			Assert.Equal("C1", Site.Field(cHtml, "Txt_PPODTLM_COMP_CODE"));
			Assert.Equal("B1", Site.Field(cHtml, "Txt_PPODTLM_BUYER_CODE"));
			Assert.Equal("USD", Site.Field(cHtml, "Txt_PPODTLM_CCY_CODE"));
			Assert.Equal("Vendor One", Site.Field(cHtml, "Txt_VARIABLE_VEN_NAME01"));
			Assert.Equal("Nut", Site.Field(cHtml, "Txt_VARIABLE_ITEM_NAME01"));
			Assert.Equal("BOX", Site.Field(cHtml, "Txt_PPODTLM_PU_UOM_CODE"));
			Assert.True(Site.IsEditable(cHtml, "Txt_PPODTLM_VEN_CODE"));
		}

		private String SaveNew(params String[] oMore)
		{
			// A complete new line of PO1: 10 units at 2.5 in PCS with an exchange of 12. Extra
			// pairs are appended after these, and a later pair for a field wins, as the empty
			// exchange in the next tests shows.
			String[] oLine = { "ZZEventStatus", "VIEW", "Txt_PPODTLM_PPO_NO", "PO1", "Txt_PPODTLM_VEN_CODE", "V1", "Txt_PPODTLM_ITEM_NO", "I1",
				"Txt_PPODTLM_UOM_CODE", "PCS", "Txt_PPODTLM_PU_REQ_QTY", "10", "Txt_PPODTLM_PU_UNIT_PRICE", "2.5", "Txt_PPODTLM_UOM_XCHG", "12",
				"Txt_PPODTLM_PPO_REQ_DATE", "2026-12-24", "Txt_PPODTLM_CCY_CODE", "USD", "Txt_PPODTLM_DELY_CODE", "D1" };
			return _Site.Screen("ADDNEW", oLine.Concat(oMore).ToArray());
		}

		[Fact]
		public void AddNew_StoresTheLineWithItsKeyQuantitiesAndStamps()
		{
			_Site.Line("PO1", 1);
			// A data-access row for the logon with codes 1 and 3 and right 40; these are stamped
			// on the new line, with code 2 left empty.
			_Site.Sql("INSERT INTO ZZDATAACCESS (LOGON_ID, TABLE_NAME, SECURITY_CODE1, SECURITY_CODE3, SECURITY_RIGHT) VALUES ('ann', 'PPODTLM', 'EAST', 'X', 40)");
			// The posted PPO_DT is not used for a new line: the key comes from the counter for
			// PO1, giving serial 2 and key PO10002. The empty purchase unit takes UOM_CODE PCS.
			String cHtml = SaveNew("Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_UOM_CODE", "");
			Assert.Equal("", Site.Errors(cHtml));
			Assert.Equal("PO10002", Shown(cHtml));
			Assert.Equal("2", Site.Field(cHtml, "Txt_PPODTLM_SERIAL_NO"));
			Assert.Equal("Bolt", Site.Field(cHtml, "Txt_VARIABLE_ITEM_NAME01"));
			// Quantities and prices scale by the exchange: 10 × 12 = 120 stock units, and 2.5 × 12
			// = 30 for the stored unit price.
			Assert.Equal("PO1|2|120|30|PCS|ann|EAST||X|40",
				_Site.Scalar("SELECT PPO_NO||'|'||SERIAL_NO||'|'||PPO_REQ_QTY||'|'||PPO_UNIT_PRICE||'|'||PU_UOM_CODE||'|'||ZADD_USER||'|'||ZSECURITY_CODE1||'|'||ZSECURITY_CODE2||'|'||ZSECURITY_CODE3||'|'||ZSECURITY_RIGHT FROM PPODTLM WHERE PPO_DT = 'PO10002'"));
			// ZADD_DATE holds the current date in its first ten characters.
			Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), _Site.Scalar("SELECT substr(ZADD_DATE, 1, 10) FROM PPODTLM WHERE PPO_DT = 'PO10002'"));
			// The counter row for PO1 moves to 2.
			Assert.Equal("2", _Site.Scalar("SELECT LAST_NO FROM ZZKEYCOUNTER WHERE LNK_VALUE = 'PO1'"));
		}

		[Fact]
		public void AddNew_TakesOneForAnExchangeOfZero()
		{
			// An empty exchange is stored as 1, so quantity and price stay 10 and 2.5.
			SaveNew("Txt_PPODTLM_UOM_XCHG", "");
			Assert.Equal("1|10|2.5", _Site.Scalar("SELECT UOM_XCHG||'|'||PPO_REQ_QTY||'|'||PPO_UNIT_PRICE FROM PPODTLM WHERE PPO_DT = 'PO10001'"));
		}

		[Fact]
		public void AddNew_VerifiesRequiredFieldsAndCodes()
		{
			// A post naming only the order gets a DataMiss for each required field, in this order,
			// and the form stays in ADDNEW.
			String cMissing = _Site.Screen("ADDNEW", "ZZEventStatus", "VIEW", "ZZVIEW_STATUS_CODE", "ADDNEW", "Txt_PPODTLM_PPO_NO", "PO1");
			Assert.Equal("VEN_CODE:DataMiss ITEM_NO:DataMiss PU_REQ_QTY:DataMiss PPO_REQ_DATE:DataMiss CCY_CODE:DataMiss DELY_CODE:DataMiss", Site.Errors(cMissing));
			Assert.Equal("ADDNEW", Site.Field(cMissing, "ZZVIEW_STATUS_CODE"));
			// Each code is checked against its own table, the order number too. All nine fail
			// together as DataNotFd rather than stopping at the first.
			String cUnknown = SaveNew("Txt_PPODTLM_PPO_NO", "PO9", "Txt_PPODTLM_COMP_CODE", "C9", "Txt_PPODTLM_VEN_CODE", "V9", "Txt_PPODTLM_UOM_CODE", "KG",
				"Txt_PPODTLM_PU_UOM_CODE", "LB", "Txt_PPODTLM_CCY_CODE", "EUR", "Txt_PPODTLM_BUYER_CODE", "B9", "Txt_PPODTLM_DELY_CODE", "D9", "Txt_PPODTLM_CTR_CODE", "X9");
			Assert.Equal("PPO_NO:DataNotFd COMP_CODE:DataNotFd VEN_CODE:DataNotFd UOM_CODE:DataNotFd PU_UOM_CODE:DataNotFd CCY_CODE:DataNotFd BUYER_CODE:DataNotFd DELY_CODE:DataNotFd CTR_CODE:DataNotFd",
				Site.Errors(cUnknown));
			Assert.Equal("0", _Site.Scalar("SELECT COUNT(*) FROM PPODTLM"));
		}

		[Fact]
		public void AddNew_RefusesATakenKey()
		{
			_Site.Line("PO1", 1);
			// With the counter cleared, the next key is again PO10001, which exists. The save is
			// refused with DataExist, the line count stays 1, and LAST_NO reads as empty.
			_Site.Sql("DELETE FROM ZZKEYCOUNTER");
			Assert.Equal("PPO_DT:DataExist", Site.Errors(SaveNew()));
			Assert.Equal("1", _Site.Scalar("SELECT COUNT(*) FROM PPODTLM"));
			Assert.Equal("", _Site.Scalar("SELECT LAST_NO FROM ZZKEYCOUNTER"));
		}

		[Fact]
		public void Update_StoresTheChange()
		{
			_Site.Line("PO1", 1);
			// An update takes its key from PPO_DT and recomputes: 4 × 3 = 12 stock units and 2.5 ×
			// 3 = 7.5 for the price. The serial stays 1 and ZCHG_USER takes the logon.
			String cHtml = SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_REQ_QTY", "4", "Txt_PPODTLM_UOM_XCHG", "3");
			Assert.Equal("", Site.Errors(cHtml));
			Assert.Equal("VIEW", Site.Field(cHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("4|12|7.5|ann|1", _Site.Scalar("SELECT PU_REQ_QTY||'|'||PPO_REQ_QTY||'|'||PPO_UNIT_PRICE||'|'||ZCHG_USER||'|'||SERIAL_NO FROM PPODTLM"));
			// An empty exchange also becomes 1 on update, giving 4 and 2.5.
			SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_REQ_QTY", "4", "Txt_PPODTLM_UOM_XCHG", "");
			Assert.Equal("1|4|2.5", _Site.Scalar("SELECT UOM_XCHG||'|'||PPO_REQ_QTY||'|'||PPO_UNIT_PRICE FROM PPODTLM"));
			// A failure of the database is shown, and the line stays as it was, still being edited.
			_Site.Sql("CREATE TRIGGER LOCKED BEFORE UPDATE ON PPODTLM BEGIN SELECT RAISE(ABORT, 'locked'); END");
			// The posted view status UPDATE comes back unchanged, and the stored quantity is still
			// 4, not 5.
			String cFailed = SaveNew("ZZEventArgs", "UPDATE", "ZZVIEW_STATUS_CODE", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_REQ_QTY", "5");
			Assert.Equal("UID02809B:SystemError", Site.Errors(cFailed));
			Assert.Equal("UPDATE", Site.Field(cFailed, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("4", _Site.Scalar("SELECT PU_REQ_QTY FROM PPODTLM"));
		}

		[Fact]
		public void Update_NeedsTheLine()
		{
			// No key gives DataMiss and an unknown key DataNotFd. With a bad vendor as well, only
			// VEN_CODE is reported, so a failed code check comes before the key is looked up.
			Assert.Equal("PPO_DT:DataMiss", Site.Errors(SaveNew("ZZEventArgs", "UPDATE")));
			Assert.Equal("PPO_DT:DataNotFd", Site.Errors(SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10007")));
			Assert.Equal("VEN_CODE:DataNotFd", Site.Errors(SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10007", "Txt_PPODTLM_VEN_CODE", "V9")));
		}

		[Fact]
		public void Delete_RemovesTheLineAndShowsTheNext()
		{
			_Site.Line("PO1", 1);
			_Site.Line("PO1", 2);
			// Deleting PO10001 shows the next line. Deleting the last line finds none after it, so
			// DataEOF comes back though the row is gone. Deleting it again gives DataNotFd, and a
			// post with no key gives DataMiss.
			String cHtml = _Site.Screen("DELETE", "Txt_PPODTLM_PPO_DT", "PO10001");
			Assert.Equal("", Site.Errors(cHtml));
			Assert.Equal("PO10002", Shown(cHtml));
			Assert.Equal("PO10002", _Site.Scalar("SELECT group_concat(PPO_DT) FROM PPODTLM"));
			Assert.Equal("PPO_DT:DataEOF", Site.Errors(_Site.Screen("DELETE", "Txt_PPODTLM_PPO_DT", "PO10002")));
			Assert.Equal("0", _Site.Scalar("SELECT COUNT(*) FROM PPODTLM"));
			Assert.Equal("PPO_DT:DataNotFd", Site.Errors(_Site.Screen("DELETE", "Txt_PPODTLM_PPO_DT", "PO10002")));
			Assert.Equal("PPO_DT:DataMiss", Site.Errors(_Site.Screen("DELETE")));
		}

		[Fact]
		public void UserDefine_HandsTheLineBack()
		{
			_Site.Line("PO1", 1);
			// A user-defined event returns the posted status and fields as they came, vendor V7
			// included, with no error.
			String cHtml = _Site.Screen("PRINT:LABEL", "ZZEventStatus", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_VEN_CODE", "V7");
			Assert.Equal("", Site.Errors(cHtml));
			Assert.Equal("UPDATE", Site.Field(cHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("V7", Site.Field(cHtml, "Txt_PPODTLM_VEN_CODE"));
		}

		[Fact]
		public void Rights_AreCheckedForEachJob()
		{
			_Site.Line("PO1", 1);
			// With only ACCESS kept, add, update and delete each fail with their own error, and
			// the table keeps its one line with quantity 1.
			_Site.Sql("DELETE FROM ZZDOCSRIGHT WHERE RIGHT_CODE <> 'ACCESS'");
			Assert.Equal("UID02809B:NotAddnewRight", Site.Errors(SaveNew()));
			Assert.Equal("UID02809B:NotUpdateRight", Site.Errors(SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_REQ_QTY", "4")));
			Assert.Equal("UID02809B:NotDeleteRight", Site.Errors(_Site.Screen("DELETE", "Txt_PPODTLM_PPO_DT", "PO10001")));
			Assert.Equal("1|1", _Site.Scalar("SELECT COUNT(*)||'|'||MAX(PU_REQ_QTY) FROM PPODTLM"));
			// With no rights left, even browsing is refused and the form shows no line.
			_Site.Sql("DELETE FROM ZZDOCSRIGHT");
			String cHtml = _Site.Screen("RETRIEVE:FIRST");
			Assert.Equal("UID02809B:NotAccessRight", Site.Errors(cHtml));
			Assert.Equal("", Shown(cHtml));
		}

		[Fact]
		public void DataAccess_LimitsTheLogonToItsRows()
		{
			// The fifth argument is the line's first security code: WEST, EAST, WEST. The
			// data-access row limits the logon to EAST, so PO10002 is both first and last.
			_Site.Line("PO1", 1, "I1", "", "WEST");
			_Site.Line("PO1", 2, "I1", "", "EAST");
			_Site.Line("PO1", 3, "I1", "", "WEST");
			_Site.Sql("INSERT INTO ZZDATAACCESS (LOGON_ID, TABLE_NAME, SECURITY_CODE1) VALUES ('ann', 'PPODTLM', 'EAST')");
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:FIRST")));
			Assert.Equal("PO10002", Shown(_Site.Screen("RETRIEVE:LAST")));
			Assert.Equal("PPO_DT:DataEOF", Site.Errors(_Site.Screen("RETRIEVE:NEXT", "Txt_PPODTLM_PPO_DT", "PO10002")));
			// A row outside the logon's codes reads as not found on update; the visible one saves,
			// and only it gets quantity 4.
			Assert.Equal("PPO_DT:DataNotFd", Site.Errors(SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10001", "Txt_PPODTLM_PU_REQ_QTY", "4")));
			Assert.Equal("", Site.Errors(SaveNew("ZZEventArgs", "UPDATE", "Txt_PPODTLM_PPO_DT", "PO10002", "Txt_PPODTLM_PU_REQ_QTY", "4")));
			Assert.Equal("PO10002", _Site.Scalar("SELECT group_concat(PPO_DT) FROM PPODTLM WHERE PU_REQ_QTY = 4"));
		}
	}
}
