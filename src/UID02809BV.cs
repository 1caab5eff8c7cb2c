/*
 * Builds and renders a web screen for detail rows of the PPODTLM table. OnInit lays out an input
 * form, a quick-search lookup and a paged list, and Render adds toolbars, filters the list and
 * writes the HTML. OnInit has to run first, because it creates the shared StreamContext Trans, the
 * form and the panels that Render and the conversions rely on. setValue copies control text into
 * the UID02809BE entity and getValue copies the entity back into the controls, so a caller can
 * load or save a row between OnInit and Render. View codes read from the status data at start are
 * written back in Render so they reach the next request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
    /// <summary>
    /// All methods share the fields below, so one instance is used per screen, with OnInit called
    /// before Render.
    /// </summary>
    public class UID02809BV
    {
        private const string ZFILE_NAME = "UID02809BV";               //檔案名稱,做log用
        private const string IXLELIN_EDITION = "MIN";
        /// <summary>
        /// Render assigns this same list to the window, so entries added before Render reach the
        /// window.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>(); // a collect of exceptions raised by this class

        #region var　new
        private WebPanels objWebPanels = new WebPanels();

        private XEventArgs objXEventArgs = new XEventArgs();
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();

        private string _ATVT_CODE = "";
        /// <summary>
        /// OnInit sets this again to the same code. It is the key for captions, permissions, custom
        /// fields, dependencies, the form, the window and the list panel.
        /// </summary>
        private string UID_CODE = "UID02809B";
        /// <summary>
        /// Null until OnInit creates it from DbName. The helpers configured in OnInit, and the
        /// toolbars and list panel in Render, receive this one instance.
        /// </summary>
        private Dot.StreamObject.StreamContext Trans;
        private string _DbName = "";
        private string _DATA_STATUS_CODE = "NONE";
        /// <summary>
        /// Per-request status store. OnInit loads it from the HttpContext and reads event, language
        /// and view values from it. Render writes the view codes back and hands it to the window.
        /// </summary>
        private XStatus _STATUS_DATA = new XStatus();
        /// <summary>
        /// Receives the live block and Trans in OnInit, and setValue and getValue route every typed
        /// field through it, so those two should run after OnInit.
        /// </summary>
        private XConvert _Convert = new XConvert();
        /// <summary>
        /// OnInit replaces this instance, and LoadCaption runs there before the first Caption
        /// lookup.
        /// </summary>
        private ZZCaptions _Captions = new ZZCaptions();
        private WebLookup _WebLookup = new WebLookup();
        private WebOption _WebOption = new WebOption();

        private Window oWindow = new Window();
        private WebBTNS objWebBTNS = new WebBTNS();
        /// <summary>
        /// Null until OnInit creates it. It gathers the fixed fields, custom fields and captions
        /// and is then added to the window.
        /// </summary>
        private XForm oXForm;

        /// <summary>
        /// The current row. setValue fills it from the controls, getValue pushes it to the
        /// controls, and Render reads its DATA_STATUS_CODE and PK_DATA.
        /// </summary>
        private UID02809BE _UID02809BEntity = new UID02809BE();
        private string _LOGON_LANG = "";

        private string _ZZLiveBlock = "";
        private string _ZZEventOpts = "";

        private string _ZZVIEW_STATUS_CODE = "";
        private string _ZZVIEW_STAGEU_CODE = "";

        private string _ZZEventStatus = "";
        private string _ZZEventStage = "";
        private string _ZZEventArgs = "";

        private string _ZZLOGON_ID = "";
        private WebCellsPanel _WebCellsPanel = new WebCellsPanel();

        /// <summary>
        /// Input controls of the detail row. OnInit attaches each ...Brw browser to its box as a
        /// pick list, and setValue and getValue map the boxes onto entity fields of the same name.
        /// </summary>
        private WebTextBox objPPODTLM_PPO_NO = new WebTextBox();
        private WebBrowser objPPODTLM_PPO_NOBrw = new WebBrowser();
        /// <summary>
        /// Read-only captions for security and audit data. getValue fills their text, but OnInit
        /// adds them to the form only when the logon id holds the SECURITY_CODE access right.
        /// </summary>
        private WebCaption objPPODTLM_USECURITY_CODE1 = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_CODE2 = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_CODE3 = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_CODE4 = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_CODE5 = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_CODE6 = new WebCaption();
        private WebCaption objPPODTLM_UZADD_DATE = new WebCaption();
        private WebCaption objPPODTLM_UZADD_USER = new WebCaption();
        private WebCaption objPPODTLM_UZCHG_DATE = new WebCaption();
        private WebCaption objPPODTLM_UZCHG_USER = new WebCaption();
        private WebCaption objPPODTLM_USECURITY_RIGHT = new WebCaption();
        private WebCaption objPPODTLM_USTAGE_CODE = new WebCaption();
        /// <summary>
        /// Hidden form field added in OnInit with Index 102002. It is not mapped to the entity.
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();

        private WebDigitBox objPPODTLM_SERIAL_NO = new WebDigitBox();
        private WebTextBox objPPODTLM_PPO_DT = new WebTextBox();
        /// <summary>
        /// Shows the screen code. OnInit sets its text and adds it outside the access-right check,
        /// so it is added for any logon id.
        /// </summary>
        private WebCaption objPPODTLM_XUID_CODE = new WebCaption();
        private WebTextBox objPPODTLM_COMP_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_COMP_CODEBrw = new WebBrowser();
        private WebTextBox objPPODTLM_VEN_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_VEN_CODEBrw = new WebBrowser();
        private WebTextBox objVARIABLE_VEN_NAME01 = new WebTextBox();
        private WebTextBox objPPODTLM_ITEM_NO = new WebTextBox();
        private WebBrowser objPPODTLM_ITEM_NOBrw = new WebBrowser();
        private WebTextBox objVARIABLE_ITEM_NAME01 = new WebTextBox();
        private WebTextBox objPPODTLM_UOM_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_UOM_CODEBrw = new WebBrowser();
        private WebTextBox objVARIABLE_ITEM_NAME02 = new WebTextBox();
        private WebFloatBox objPPODTLM_PU_REQ_QTY = new WebFloatBox();
        private WebFloatBox objPPODTLM_PU_UNIT_PRICE = new WebFloatBox();
        private WebTextBox objPPODTLM_PU_UOM_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_PU_UOM_CODEBrw = new WebBrowser();
        private WebFloatBox objPPODTLM_PPO_REQ_QTY = new WebFloatBox();
        private WebFloatBox objPPODTLM_PPO_UNIT_PRICE = new WebFloatBox();
        private WebFloatBox objPPODTLM_UOM_XCHG = new WebFloatBox();
        private WebDateBox objPPODTLM_PPO_REQ_DATE = new WebDateBox();
        private WebTextBox objPPODTLM_CCY_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_CCY_CODEBrw = new WebBrowser();
        private WebTextBox objPPODTLM_BUYER_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_BUYER_CODEBrw = new WebBrowser();
        private WebTextBox objPPODTLM_DELY_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_DELY_CODEBrw = new WebBrowser();
        private WebTextBox objPPODTLM_CTR_CODE = new WebTextBox();
        private WebBrowser objPPODTLM_CTR_CODEBrw = new WebBrowser();
        private WebCheckBox objPPODTLM_ACCEPT_BIT = new WebCheckBox();
        private WebMemoBox objPPODTLM_PPO_DT_RMKS = new WebMemoBox();
        /// <summary>
        /// Custom-field controls built in OnInit from the ZZCDF definitions; each one is also added
        /// to the form.
        /// </summary>
        private List<AComponent> _ZZCDFElect = new List<AComponent>();
        #endregion
        /// <summary>
        /// Reads the controls into the entity. Typed fields go through _Convert: ToInt for the
        /// serial number, ToDecimal for quantities, prices and the unit exchange, ToDateTime for
        /// the required date and ToBoolean for the accept flag. Security and audit values are not
        /// read back, so the entity keeps whatever it already held for them.
        /// </summary>
        public void setValue()
        {
            //table
            _UID02809BEntity.PPO_NO = _Convert.ToString(objPPODTLM_PPO_NO.Text);
            _UID02809BEntity.SERIAL_NO = _Convert.ToInt(objPPODTLM_SERIAL_NO.Text);
            _UID02809BEntity.PPO_DT = _Convert.ToString(objPPODTLM_PPO_DT.Text);
            // On a first request the IsPostBack status is empty. There, a non-empty
            // lnk_PPODTLM_PPO_DT request value overrides the PPO_DT just read from the box. This
            // step must come after the box read, or the box text would win. On a postback the box
            // value stays.
            if (_STATUS_DATA["IsPostBack"] == "")
            {
                if (Ixlelin.Framework.Util.ZZGeneral.XRequest("lnk_PPODTLM_PPO_DT") != "")
                {
                    _UID02809BEntity.PPO_DT = Ixlelin.Framework.Util.ZZGeneral.XRequest("lnk_PPODTLM_PPO_DT");
                }
            }
            _UID02809BEntity.COMP_CODE = _Convert.ToString(objPPODTLM_COMP_CODE.Text);
            _UID02809BEntity.VEN_CODE = _Convert.ToString(objPPODTLM_VEN_CODE.Text);
            _UID02809BEntity.VEN_NAME01 = _Convert.ToString(objVARIABLE_VEN_NAME01.Text);
            _UID02809BEntity.ITEM_NO = _Convert.ToString(objPPODTLM_ITEM_NO.Text);
            _UID02809BEntity.ITEM_NAME01 = _Convert.ToString(objVARIABLE_ITEM_NAME01.Text);
            _UID02809BEntity.UOM_CODE = _Convert.ToString(objPPODTLM_UOM_CODE.Text);
            _UID02809BEntity.ITEM_NAME02 = _Convert.ToString(objVARIABLE_ITEM_NAME02.Text);
            _UID02809BEntity.PU_REQ_QTY = _Convert.ToDecimal(objPPODTLM_PU_REQ_QTY.Text);
            _UID02809BEntity.PU_UNIT_PRICE = _Convert.ToDecimal(objPPODTLM_PU_UNIT_PRICE.Text);
            _UID02809BEntity.PU_UOM_CODE = _Convert.ToString(objPPODTLM_PU_UOM_CODE.Text);
            _UID02809BEntity.PPO_REQ_QTY = _Convert.ToDecimal(objPPODTLM_PPO_REQ_QTY.Text);
            _UID02809BEntity.PPO_UNIT_PRICE = _Convert.ToDecimal(objPPODTLM_PPO_UNIT_PRICE.Text);
            _UID02809BEntity.UOM_XCHG = _Convert.ToDecimal(objPPODTLM_UOM_XCHG.Text);
            _UID02809BEntity.PPO_REQ_DATE = _Convert.ToDateTime(objPPODTLM_PPO_REQ_DATE.Text);
            _UID02809BEntity.CCY_CODE = _Convert.ToString(objPPODTLM_CCY_CODE.Text);
            _UID02809BEntity.BUYER_CODE = _Convert.ToString(objPPODTLM_BUYER_CODE.Text);
            _UID02809BEntity.DELY_CODE = _Convert.ToString(objPPODTLM_DELY_CODE.Text);
            _UID02809BEntity.CTR_CODE = _Convert.ToString(objPPODTLM_CTR_CODE.Text);
            // The check box state travels as text: ToBoolean here and ToString in getValue, so a
            // loaded flag survives a save only if both use the same text form.
            _UID02809BEntity.ACCEPT_BIT = _Convert.ToBoolean(objPPODTLM_ACCEPT_BIT.Text);
            _UID02809BEntity.PPO_DT_RMKS = _Convert.ToString(objPPODTLM_PPO_DT_RMKS.Text);
        }

        /// <summary>
        /// Pushes the entity to the screen. PPO_NO and PPO_DT are first published under panel key
        /// UID02809B as XPPO_NO and XPPO_DT. Then every input box gets its field through
        /// _Convert.ToString.
        /// </summary>
        public void getValue()
        {
            objWebPanels["UID02809B", "XPPO_NO"] = _Convert.ToString(_UID02809BEntity.PPO_NO);
            objWebPanels["UID02809B", "XPPO_DT"] = _Convert.ToString(_UID02809BEntity.PPO_DT);

            //table
            objPPODTLM_PPO_NO.Text = _Convert.ToString(_UID02809BEntity.PPO_NO);
            objPPODTLM_SERIAL_NO.Text = _Convert.ToString(_UID02809BEntity.SERIAL_NO);
            objPPODTLM_PPO_DT.Text = _Convert.ToString(_UID02809BEntity.PPO_DT);
            objPPODTLM_COMP_CODE.Text = _Convert.ToString(_UID02809BEntity.COMP_CODE);
            objPPODTLM_VEN_CODE.Text = _Convert.ToString(_UID02809BEntity.VEN_CODE);
            objVARIABLE_VEN_NAME01.Text = _Convert.ToString(_UID02809BEntity.VEN_NAME01);
            objPPODTLM_ITEM_NO.Text = _Convert.ToString(_UID02809BEntity.ITEM_NO);
            objVARIABLE_ITEM_NAME01.Text = _Convert.ToString(_UID02809BEntity.ITEM_NAME01);
            objPPODTLM_UOM_CODE.Text = _Convert.ToString(_UID02809BEntity.UOM_CODE);
            objVARIABLE_ITEM_NAME02.Text = _Convert.ToString(_UID02809BEntity.ITEM_NAME02);
            objPPODTLM_PU_REQ_QTY.Text = _Convert.ToString(_UID02809BEntity.PU_REQ_QTY);
            objPPODTLM_PU_UNIT_PRICE.Text = _Convert.ToString(_UID02809BEntity.PU_UNIT_PRICE);
            objPPODTLM_PU_UOM_CODE.Text = _Convert.ToString(_UID02809BEntity.PU_UOM_CODE);
            objPPODTLM_PPO_REQ_QTY.Text = _Convert.ToString(_UID02809BEntity.PPO_REQ_QTY);
            objPPODTLM_PPO_UNIT_PRICE.Text = _Convert.ToString(_UID02809BEntity.PPO_UNIT_PRICE);
            objPPODTLM_UOM_XCHG.Text = _Convert.ToString(_UID02809BEntity.UOM_XCHG);
            objPPODTLM_PPO_REQ_DATE.Text = _Convert.ToString(_UID02809BEntity.PPO_REQ_DATE);
            objPPODTLM_CCY_CODE.Text = _Convert.ToString(_UID02809BEntity.CCY_CODE);
            objPPODTLM_BUYER_CODE.Text = _Convert.ToString(_UID02809BEntity.BUYER_CODE);
            objPPODTLM_DELY_CODE.Text = _Convert.ToString(_UID02809BEntity.DELY_CODE);
            objPPODTLM_CTR_CODE.Text = _Convert.ToString(_UID02809BEntity.CTR_CODE);
            objPPODTLM_ACCEPT_BIT.Text = _Convert.ToString(_UID02809BEntity.ACCEPT_BIT);
            objPPODTLM_PPO_DT_RMKS.Text = _Convert.ToString(_UID02809BEntity.PPO_DT_RMKS);
            // Security and audit captions take the entity strings directly, without _Convert. They
            // appear only when OnInit added them under the access-right check.
            objPPODTLM_USECURITY_CODE1.Text = _UID02809BEntity.USECURITY_CODE1;
            objPPODTLM_USECURITY_CODE2.Text = _UID02809BEntity.USECURITY_CODE2;
            objPPODTLM_USECURITY_CODE3.Text = _UID02809BEntity.USECURITY_CODE3;
            objPPODTLM_USECURITY_CODE4.Text = _UID02809BEntity.USECURITY_CODE4;
            objPPODTLM_USECURITY_CODE5.Text = _UID02809BEntity.USECURITY_CODE5;
            objPPODTLM_USECURITY_CODE6.Text = _UID02809BEntity.USECURITY_CODE6;
            objPPODTLM_USECURITY_RIGHT.Text = _UID02809BEntity.USECURITY_RIGHT.ToString();
            objPPODTLM_UZADD_DATE.Text = _UID02809BEntity.UZADD_DATE;
            objPPODTLM_UZADD_USER.Text = _UID02809BEntity.UZADD_USER;
            objPPODTLM_UZCHG_DATE.Text = _UID02809BEntity.UZCHG_DATE;
            objPPODTLM_UZCHG_USER.Text = _UID02809BEntity.UZCHG_USER;

        }

		/// <summary>
		/// Builds the screen for one request. The order matters: status data is loaded before its
		/// values are read, Trans is created before it is handed out, and captions are loaded
		/// before the first lookup. The fixed controls are then configured and added, custom and
		/// security fields are appended, and only at the end are the form, list panel and window
		/// initialised.
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			#region ev_INITIAL
			UID_CODE = "UID02809B";
			DbName = Ixlelin.Framework.Util.ZZGeneral.DbName();
			// The status data must be initialised from the request before the indexer reads below.
			// The two codes stored here name this screen and its query.
			_STATUS_DATA.OnInit(objHttpContext);
			_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"] = "QID02809B";

			ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
			ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
			ZZEventStage = _STATUS_DATA["ZZEventStage"];
			ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
			// Created only once DbName is known. The converter, permissions, panel builder,
			// window, settings, lookup, dependencies and custom fields all receive this instance.
			Trans = new Dot.StreamObject.StreamContext(DbName);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
			XLiveManagement objXLiveManagement = XLiveManagement.getInstance();
			objXLiveManagement.DbName = DbName;
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			// The logon id comes from the live-session entry keyed by ZZLiveBlock. The language
			// also comes from there when the status data had none. The logon id later decides
			// whether the security fields are added.
			_ZZLOGON_ID = objXLiveManagement[ZZLiveBlock].getValue("LOGON_ID");
			if (LOGON_LANG == "")
			{
			   LOGON_LANG = objXLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");
			}
			// A fresh caption store bound to the current DbName. LoadCaption below must run before
			// any Caption call.
			_Captions = new Ixlelin.Framework.ZZCaptions();
			_Captions.DbName = DbName;

			_DocsPermission.Trans = Trans;
		   

			// dbTab builds this screen's panel set and replaces objWebPanels. A value assigned
			// through ZZPanels before OnInit is therefore lost.
			Ixlelin.Framework.UI.dbTab VXDbTab = new Ixlelin.Framework.UI.dbTab();
			VXDbTab.UID_CODE = UID_CODE;
			VXDbTab.Trans = Trans;
			VXDbTab.Create();
			objWebPanels = VXDbTab.Panels;
			oWindow.AddPanels(objWebPanels);
			oWindow.Trans = Trans;
			oWindow.ZZLiveBlock = ZZLiveBlock;
			oWindow.LOGON_LANG = LOGON_LANG;
			ZZSetting objZZSetting = new ZZSetting();
			objZZSetting.Trans = Trans;

			_Captions.LoadCaption();

			// Quick-search column selector, starting in VIEW status. Each Add pairs a column key
			// with its caption.
			_WebOption.Name = "Txt_Quick_Field";
			_WebOption.STATUS_CODE = "VIEW";
			_WebOption.VIEW_STATUS_CODE = "VIEW";

			// When the ZZLOOKUP_ANY_COLUMN setting is true, an all-columns choice is added ahead
			// of the single columns, and the selector's STATUS_CODE and VIEW_STAGEU_CODE become
			// HIDDEN.
			if (objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES")) { _WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN")); _WebOption.STATUS_CODE = "HIDDEN"; _WebOption.VIEW_STAGEU_CODE = "HIDDEN"; }
			// These 12 column keys match the list Render builds for the all-columns search. A
			// column added here also needs adding there.
			_WebOption.Add("PPODTLM.PPO_NO", _Captions.Caption(UID_CODE, "lbl_PPO_NO"));
			_WebOption.Add("PPODTLM.PPO_DT", _Captions.Caption(UID_CODE, "lbl_PPO_DT"));
			_WebOption.Add("PPODTLM.COMP_CODE", _Captions.Caption(UID_CODE, "lbl_COMP_CODE"));
			_WebOption.Add("PPODTLM.VEN_CODE", _Captions.Caption(UID_CODE, "lbl_VEN_CODE"));
			_WebOption.Add("PPODTLM.ITEM_NO", _Captions.Caption(UID_CODE, "lbl_ITEM_NO"));
			_WebOption.Add("PPODTLM.UOM_CODE", _Captions.Caption(UID_CODE, "lbl_UOM_CODE"));
			_WebOption.Add("PPODTLM.PU_UOM_CODE", _Captions.Caption(UID_CODE, "lbl_PU_UOM_CODE"));
			_WebOption.Add("PPODTLM.CCY_CODE", _Captions.Caption(UID_CODE, "lbl_CCY_CODE"));
			_WebOption.Add("PPODTLM.BUYER_CODE", _Captions.Caption(UID_CODE, "lbl_BUYER_CODE"));
			_WebOption.Add("PPODTLM.DELY_CODE", _Captions.Caption(UID_CODE, "lbl_DELY_CODE"));
			_WebOption.Add("PPODTLM.CTR_CODE", _Captions.Caption(UID_CODE, "lbl_CTR_CODE"));
			_WebOption.Add("PPODTLM.PPO_DT_RMKS", _Captions.Caption(UID_CODE, "lbl_PPO_DT_RMKS"));
			// The lookup's text and the selected option are read back in Render to build the list
			// filter.
			_WebLookup.UGET_CODE = "QDD02809B";
			_WebLookup.Trans = Trans;
			_WebLookup.DbName = DbName;
			_WebLookup.XWebOption = _WebOption;
			oWindow.AddLookUp(_WebLookup);

			XOption objXOption = new XOption();
			objXOption.UID_CODE = UID_CODE;
			objXOption.Trans = Trans;

			// Special Feature
			XDepend objDepend = new XDepend();
			objDepend.UID_CODE = UID_CODE;
			objDepend.Trans = Trans;

			// Custom-field definitions for this screen, turned into controls after the fixed
			// fields.
			ZZCDF cCDF = new ZZCDF();
			cCDF.UID_CODE = UID_CODE;
			cCDF.Trans = Trans;

			// Fixed fields take Index values from 102000 to 124000 in steps of 1000, in
			// declaration order. NEW_LINE is true on PPO_NO, VEN_CODE, ITEM_NO, UOM_CODE,
			// PU_REQ_QTY, PPO_REQ_QTY, PPO_REQ_DATE, DELY_CODE and PPO_DT_RMKS, and false on the
			// rest.
			oXForm = new XForm();
			oXForm.UID_CODE = UID_CODE;
			oXForm.DbName = DbName;
			#region PPODTLM

		
			// Compulsory, 12 characters. Its browser picks from PPOHDTM.PPO_NO through UGET0020A,
			// and leaving the box calls the client RefreshData with UGET0020A, XREF and the box
			// name. The empty OnBlurEvents is replaced once the browser is attached.
			objPPODTLM_PPO_NO.Name = "Txt_PPODTLM_PPO_NO";
			objPPODTLM_PPO_NO.OnBlurEvents = "";
			objPPODTLM_PPO_NO.Length = 12;
			objPPODTLM_PPO_NO.Height = 0;
			objPPODTLM_PPO_NO.Decimal_Point = 0;
			objPPODTLM_PPO_NO.STATUS_CODE = "";
			objPPODTLM_PPO_NO.Compulsory = true;
			objPPODTLM_PPO_NO.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_NO");
			objPPODTLM_PPO_NO.COLSPAN = 1;
			objPPODTLM_PPO_NO.ROWSPAN = 1;
			objPPODTLM_PPO_NO.Index = 102000;
			objPPODTLM_PPO_NO.NEW_LINE = true;
			objPPODTLM_PPO_NO.NEW_CELL = true;
			objPPODTLM_PPO_NO.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PPO_NO);
			objPPODTLM_PPO_NO.Browser = objPPODTLM_PPO_NOBrw;
			objPPODTLM_PPO_NOBrw.UGET_CODE = "UGET0020A";
			objPPODTLM_PPO_NOBrw.Data_Viewer = "";
			objPPODTLM_PPO_NOBrw.ACTIVE_FIELD = "PPOHDTM.PPO_NO";
			objPPODTLM_PPO_NO.OnBlurEvents = "RefreshData('UGET0020A','XREF','Txt_PPODTLM_PPO_NO');";
			objPPODTLM_PPO_NO.UGET_CODE = "UGET0020A";
	
			// Optional five-digit box; setValue reads it with ToInt.
			objPPODTLM_SERIAL_NO.Name = "Txt_PPODTLM_SERIAL_NO";
			objPPODTLM_SERIAL_NO.OnBlurEvents = "";
			objPPODTLM_SERIAL_NO.Length = 5;
			objPPODTLM_SERIAL_NO.Height = 0;
			objPPODTLM_SERIAL_NO.Decimal_Point = 0;
			objPPODTLM_SERIAL_NO.STATUS_CODE = "";
			objPPODTLM_SERIAL_NO.Compulsory = false;
			objPPODTLM_SERIAL_NO.Caption = _Captions.Caption(UID_CODE, "lbl_SERIAL_NO");
			objPPODTLM_SERIAL_NO.COLSPAN = 1;
			objPPODTLM_SERIAL_NO.ROWSPAN = 1;
			objPPODTLM_SERIAL_NO.Index = 103000;
			objPPODTLM_SERIAL_NO.NEW_LINE = false;
			objPPODTLM_SERIAL_NO.NEW_CELL = true;
			objPPODTLM_SERIAL_NO.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_SERIAL_NO);
	
			// HIDDEN on the form. Its value comes from the entity or, on a first request, from the
			// lnk_PPODTLM_PPO_DT request value in setValue.
			objPPODTLM_PPO_DT.Name = "Txt_PPODTLM_PPO_DT";
			objPPODTLM_PPO_DT.OnBlurEvents = "";
			objPPODTLM_PPO_DT.Length = 16;
			objPPODTLM_PPO_DT.Height = 0;
			objPPODTLM_PPO_DT.Decimal_Point = 0;
			objPPODTLM_PPO_DT.STATUS_CODE = "HIDDEN";
			objPPODTLM_PPO_DT.Compulsory = false;
			objPPODTLM_PPO_DT.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_DT");
			objPPODTLM_PPO_DT.COLSPAN = 1;
			objPPODTLM_PPO_DT.ROWSPAN = 1;
			objPPODTLM_PPO_DT.Index = 104000;
			objPPODTLM_PPO_DT.NEW_LINE = false;
			objPPODTLM_PPO_DT.NEW_CELL = true;
			objPPODTLM_PPO_DT.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PPO_DT);

			// STATUS_CODE "ADDNEW,UPDATE" is given to COMP_CODE, VEN_CODE, ITEM_NO, PU_REQ_QTY,
			// PU_UNIT_PRICE, PU_UOM_CODE, UOM_XCHG, PPO_REQ_DATE, CCY_CODE, BUYER_CODE, DELY_CODE,
			// CTR_CODE and PPO_DT_RMKS. PPO_DT is HIDDEN, and the remaining fields get an empty
			// code.
			objPPODTLM_COMP_CODE.Name = "Txt_PPODTLM_COMP_CODE";
			objPPODTLM_COMP_CODE.OnBlurEvents = "";
			objPPODTLM_COMP_CODE.Length = 8;
			objPPODTLM_COMP_CODE.Height = 0;
			objPPODTLM_COMP_CODE.Decimal_Point = 0;
			objPPODTLM_COMP_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_COMP_CODE.Compulsory = false;
			objPPODTLM_COMP_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_COMP_CODE");
			objPPODTLM_COMP_CODE.COLSPAN = 1;
			objPPODTLM_COMP_CODE.ROWSPAN = 1;
			objPPODTLM_COMP_CODE.Index = 105000;
			objPPODTLM_COMP_CODE.NEW_LINE = false;
			objPPODTLM_COMP_CODE.NEW_CELL = true;
			objPPODTLM_COMP_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_COMP_CODE);
			objPPODTLM_COMP_CODE.Browser = objPPODTLM_COMP_CODEBrw;
			objPPODTLM_COMP_CODEBrw.UGET_CODE = "COMP_CODE";
			objPPODTLM_COMP_CODEBrw.Data_Viewer = "";
			objPPODTLM_COMP_CODEBrw.ACTIVE_FIELD = "ZNCOMPTM.COMP_CODE";
			objPPODTLM_COMP_CODE.OnBlurEvents = "RefreshData('COMP_CODE','XREF','Txt_PPODTLM_COMP_CODE');";
			objPPODTLM_COMP_CODE.UGET_CODE = "COMP_CODE";
	
			// Compulsory vendor code picked through BXD20161A from VENRTBM.VEN_CODE. The vendor
			// name box that follows spans 4 columns.
			objPPODTLM_VEN_CODE.Name = "Txt_PPODTLM_VEN_CODE";
			objPPODTLM_VEN_CODE.OnBlurEvents = "";
			objPPODTLM_VEN_CODE.Length = 8;
			objPPODTLM_VEN_CODE.Height = 0;
			objPPODTLM_VEN_CODE.Decimal_Point = 0;
			objPPODTLM_VEN_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_VEN_CODE.Compulsory = true;
			objPPODTLM_VEN_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_VEN_CODE");
			objPPODTLM_VEN_CODE.COLSPAN = 1;
			objPPODTLM_VEN_CODE.ROWSPAN = 1;
			objPPODTLM_VEN_CODE.Index = 106000;
			objPPODTLM_VEN_CODE.NEW_LINE = true;
			objPPODTLM_VEN_CODE.NEW_CELL = true;
			objPPODTLM_VEN_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_VEN_CODE);
			objPPODTLM_VEN_CODE.Browser = objPPODTLM_VEN_CODEBrw;
			objPPODTLM_VEN_CODEBrw.UGET_CODE = "BXD20161A";
			objPPODTLM_VEN_CODEBrw.Data_Viewer = "";
			objPPODTLM_VEN_CODEBrw.ACTIVE_FIELD = "VENRTBM.VEN_CODE";
			objPPODTLM_VEN_CODE.OnBlurEvents = "RefreshData('BXD20161A','XREF','Txt_PPODTLM_VEN_CODE');";
			objPPODTLM_VEN_CODE.OnBlurEvents = "RefreshData('BXD20162A','VIEW','Txt_PPODTLM_VEN_CODE');";
			objPPODTLM_VEN_CODE.UGET_CODE = "BXD20161A";
	
			objVARIABLE_VEN_NAME01.Name = "Txt_VARIABLE_VEN_NAME01";
			objVARIABLE_VEN_NAME01.OnBlurEvents = "";
			objVARIABLE_VEN_NAME01.Length = 40;
			objVARIABLE_VEN_NAME01.Height = 0;
			objVARIABLE_VEN_NAME01.Decimal_Point = 0;
			objVARIABLE_VEN_NAME01.STATUS_CODE = "";
			objVARIABLE_VEN_NAME01.Compulsory = false;
			objVARIABLE_VEN_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_VEN_NAME01");
			objVARIABLE_VEN_NAME01.COLSPAN = 4;
			objVARIABLE_VEN_NAME01.ROWSPAN = 1;
			objVARIABLE_VEN_NAME01.Index = 107000;
			objVARIABLE_VEN_NAME01.NEW_LINE = false;
			objVARIABLE_VEN_NAME01.NEW_CELL = true;
			objVARIABLE_VEN_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_VEN_NAME01);
	
			// Compulsory 18-character item number picked through BXD20160A from PARTBLM.ITEM_NO.
			// ITEM_NAME01 follows it with a span of 4 columns.
			objPPODTLM_ITEM_NO.Name = "Txt_PPODTLM_ITEM_NO";
			objPPODTLM_ITEM_NO.OnBlurEvents = "";
			objPPODTLM_ITEM_NO.Length = 18;
			objPPODTLM_ITEM_NO.Height = 0;
			objPPODTLM_ITEM_NO.Decimal_Point = 0;
			objPPODTLM_ITEM_NO.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_ITEM_NO.Compulsory = true;
			objPPODTLM_ITEM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NO");
			objPPODTLM_ITEM_NO.COLSPAN = 1;
			objPPODTLM_ITEM_NO.ROWSPAN = 1;
			objPPODTLM_ITEM_NO.Index = 108000;
			objPPODTLM_ITEM_NO.NEW_LINE = true;
			objPPODTLM_ITEM_NO.NEW_CELL = true;
			objPPODTLM_ITEM_NO.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_ITEM_NO);
			objPPODTLM_ITEM_NO.Browser = objPPODTLM_ITEM_NOBrw;
			objPPODTLM_ITEM_NOBrw.UGET_CODE = "BXD20160A";
			objPPODTLM_ITEM_NOBrw.Data_Viewer = "";
			objPPODTLM_ITEM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";
			objPPODTLM_ITEM_NO.OnBlurEvents = "RefreshData('BXD20160A','XREF','Txt_PPODTLM_ITEM_NO');";
			objPPODTLM_ITEM_NO.OnBlurEvents = "RefreshData('BXD20160A','VIEW','Txt_PPODTLM_ITEM_NO');";
			objPPODTLM_ITEM_NO.UGET_CODE = "BXD20160A";
	
			objVARIABLE_ITEM_NAME01.Name = "Txt_VARIABLE_ITEM_NAME01";
			objVARIABLE_ITEM_NAME01.OnBlurEvents = "";
			objVARIABLE_ITEM_NAME01.Length = 40;
			objVARIABLE_ITEM_NAME01.Height = 0;
			objVARIABLE_ITEM_NAME01.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME01.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME01.Compulsory = false;
			objVARIABLE_ITEM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME01");
			objVARIABLE_ITEM_NAME01.COLSPAN = 4;
			objVARIABLE_ITEM_NAME01.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME01.Index = 109000;
			objVARIABLE_ITEM_NAME01.NEW_LINE = false;
			objVARIABLE_ITEM_NAME01.NEW_CELL = true;
			objVARIABLE_ITEM_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ITEM_NAME01);
	
			// UOM_CODE and PU_UOM_CODE both pick from UOMTBLM.UOM_CODE but through different
			// browser codes, UOM_CODE and UGET0110A. Only PU_UOM_CODE carries the ADDNEW,UPDATE
			// status list.
			objPPODTLM_UOM_CODE.Name = "Txt_PPODTLM_UOM_CODE";
			objPPODTLM_UOM_CODE.OnBlurEvents = "";
			objPPODTLM_UOM_CODE.Length = 6;
			objPPODTLM_UOM_CODE.Height = 0;
			objPPODTLM_UOM_CODE.Decimal_Point = 0;
			objPPODTLM_UOM_CODE.STATUS_CODE = "";
			objPPODTLM_UOM_CODE.Compulsory = false;
			objPPODTLM_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_CODE");
			objPPODTLM_UOM_CODE.COLSPAN = 1;
			objPPODTLM_UOM_CODE.ROWSPAN = 1;
			objPPODTLM_UOM_CODE.Index = 110000;
			objPPODTLM_UOM_CODE.NEW_LINE = true;
			objPPODTLM_UOM_CODE.NEW_CELL = true;
			objPPODTLM_UOM_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_UOM_CODE);
			objPPODTLM_UOM_CODE.Browser = objPPODTLM_UOM_CODEBrw;
			objPPODTLM_UOM_CODEBrw.UGET_CODE = "UOM_CODE";
			objPPODTLM_UOM_CODEBrw.Data_Viewer = "";
			objPPODTLM_UOM_CODEBrw.ACTIVE_FIELD = "UOMTBLM.UOM_CODE";
			objPPODTLM_UOM_CODE.OnBlurEvents = "RefreshData('UOM_CODE','XREF','Txt_PPODTLM_UOM_CODE');";
			objPPODTLM_UOM_CODE.UGET_CODE = "UOM_CODE";
	
			objVARIABLE_ITEM_NAME02.Name = "Txt_VARIABLE_ITEM_NAME02";
			objVARIABLE_ITEM_NAME02.OnBlurEvents = "";
			objVARIABLE_ITEM_NAME02.Length = 40;
			objVARIABLE_ITEM_NAME02.Height = 0;
			objVARIABLE_ITEM_NAME02.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME02.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME02.Compulsory = false;
			objVARIABLE_ITEM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME02");
			objVARIABLE_ITEM_NAME02.COLSPAN = 4;
			objVARIABLE_ITEM_NAME02.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME02.Index = 111000;
			objVARIABLE_ITEM_NAME02.NEW_LINE = false;
			objVARIABLE_ITEM_NAME02.NEW_CELL = true;
			objVARIABLE_ITEM_NAME02.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ITEM_NAME02);
	
			// Decimal_Point is 2 for PU_REQ_QTY, PU_UNIT_PRICE and PPO_REQ_QTY, 5 for
			// PPO_UNIT_PRICE and 7 for UOM_XCHG. setValue reads all five with ToDecimal, and
			// PU_REQ_QTY is the only compulsory one.
			objPPODTLM_PU_REQ_QTY.Name = "Txt_PPODTLM_PU_REQ_QTY";
			objPPODTLM_PU_REQ_QTY.OnBlurEvents = "";
			objPPODTLM_PU_REQ_QTY.Length = 18;
			objPPODTLM_PU_REQ_QTY.Height = 0;
			objPPODTLM_PU_REQ_QTY.Decimal_Point = 2;
			objPPODTLM_PU_REQ_QTY.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_PU_REQ_QTY.Compulsory = true;
			objPPODTLM_PU_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_PU_REQ_QTY");
			objPPODTLM_PU_REQ_QTY.COLSPAN = 1;
			objPPODTLM_PU_REQ_QTY.ROWSPAN = 1;
			objPPODTLM_PU_REQ_QTY.Index = 112000;
			objPPODTLM_PU_REQ_QTY.NEW_LINE = true;
			objPPODTLM_PU_REQ_QTY.NEW_CELL = true;
			objPPODTLM_PU_REQ_QTY.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PU_REQ_QTY);
	
			objPPODTLM_PU_UNIT_PRICE.Name = "Txt_PPODTLM_PU_UNIT_PRICE";
			objPPODTLM_PU_UNIT_PRICE.OnBlurEvents = "";
			objPPODTLM_PU_UNIT_PRICE.Length = 20;
			objPPODTLM_PU_UNIT_PRICE.Height = 0;
			objPPODTLM_PU_UNIT_PRICE.Decimal_Point = 2;
			objPPODTLM_PU_UNIT_PRICE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_PU_UNIT_PRICE.Compulsory = false;
			objPPODTLM_PU_UNIT_PRICE.Caption = _Captions.Caption(UID_CODE, "lbl_PU_UNIT_PRICE");
			objPPODTLM_PU_UNIT_PRICE.COLSPAN = 1;
			objPPODTLM_PU_UNIT_PRICE.ROWSPAN = 1;
			objPPODTLM_PU_UNIT_PRICE.Index = 113000;
			objPPODTLM_PU_UNIT_PRICE.NEW_LINE = false;
			objPPODTLM_PU_UNIT_PRICE.NEW_CELL = true;
			objPPODTLM_PU_UNIT_PRICE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PU_UNIT_PRICE);
	
			objPPODTLM_PU_UOM_CODE.Name = "Txt_PPODTLM_PU_UOM_CODE";
			objPPODTLM_PU_UOM_CODE.OnBlurEvents = "";
			objPPODTLM_PU_UOM_CODE.Length = 6;
			objPPODTLM_PU_UOM_CODE.Height = 0;
			objPPODTLM_PU_UOM_CODE.Decimal_Point = 0;
			objPPODTLM_PU_UOM_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_PU_UOM_CODE.Compulsory = false;
			objPPODTLM_PU_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PU_UOM_CODE");
			objPPODTLM_PU_UOM_CODE.COLSPAN = 1;
			objPPODTLM_PU_UOM_CODE.ROWSPAN = 1;
			objPPODTLM_PU_UOM_CODE.Index = 114000;
			objPPODTLM_PU_UOM_CODE.NEW_LINE = false;
			objPPODTLM_PU_UOM_CODE.NEW_CELL = true;
			objPPODTLM_PU_UOM_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PU_UOM_CODE);
			objPPODTLM_PU_UOM_CODE.Browser = objPPODTLM_PU_UOM_CODEBrw;
			objPPODTLM_PU_UOM_CODEBrw.UGET_CODE = "UGET0110A";
			objPPODTLM_PU_UOM_CODEBrw.Data_Viewer = "";
			objPPODTLM_PU_UOM_CODEBrw.ACTIVE_FIELD = "UOMTBLM.UOM_CODE";
			objPPODTLM_PU_UOM_CODE.OnBlurEvents = "RefreshData('UGET0110A','XREF','Txt_PPODTLM_PU_UOM_CODE');";
			objPPODTLM_PU_UOM_CODE.UGET_CODE = "UGET0110A";
	
			objPPODTLM_PPO_REQ_QTY.Name = "Txt_PPODTLM_PPO_REQ_QTY";
			objPPODTLM_PPO_REQ_QTY.OnBlurEvents = "";
			objPPODTLM_PPO_REQ_QTY.Length = 18;
			objPPODTLM_PPO_REQ_QTY.Height = 0;
			objPPODTLM_PPO_REQ_QTY.Decimal_Point = 2;
			objPPODTLM_PPO_REQ_QTY.STATUS_CODE = "";
			objPPODTLM_PPO_REQ_QTY.Compulsory = false;
			objPPODTLM_PPO_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_REQ_QTY");
			objPPODTLM_PPO_REQ_QTY.COLSPAN = 1;
			objPPODTLM_PPO_REQ_QTY.ROWSPAN = 1;
			objPPODTLM_PPO_REQ_QTY.Index = 115000;
			objPPODTLM_PPO_REQ_QTY.NEW_LINE = true;
			objPPODTLM_PPO_REQ_QTY.NEW_CELL = true;
			objPPODTLM_PPO_REQ_QTY.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PPO_REQ_QTY);
	
			objPPODTLM_PPO_UNIT_PRICE.Name = "Txt_PPODTLM_PPO_UNIT_PRICE";
			objPPODTLM_PPO_UNIT_PRICE.OnBlurEvents = "";
			objPPODTLM_PPO_UNIT_PRICE.Length = 18;
			objPPODTLM_PPO_UNIT_PRICE.Height = 0;
			objPPODTLM_PPO_UNIT_PRICE.Decimal_Point = 5;
			objPPODTLM_PPO_UNIT_PRICE.STATUS_CODE = "";
			objPPODTLM_PPO_UNIT_PRICE.Compulsory = false;
			objPPODTLM_PPO_UNIT_PRICE.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_UNIT_PRICE");
			objPPODTLM_PPO_UNIT_PRICE.COLSPAN = 1;
			objPPODTLM_PPO_UNIT_PRICE.ROWSPAN = 1;
			objPPODTLM_PPO_UNIT_PRICE.Index = 116000;
			objPPODTLM_PPO_UNIT_PRICE.NEW_LINE = false;
			objPPODTLM_PPO_UNIT_PRICE.NEW_CELL = true;
			objPPODTLM_PPO_UNIT_PRICE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PPO_UNIT_PRICE);
	
			objPPODTLM_UOM_XCHG.Name = "Txt_PPODTLM_UOM_XCHG";
			objPPODTLM_UOM_XCHG.OnBlurEvents = "";
			objPPODTLM_UOM_XCHG.Length = 15;
			objPPODTLM_UOM_XCHG.Height = 0;
			objPPODTLM_UOM_XCHG.Decimal_Point = 7;
			objPPODTLM_UOM_XCHG.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_UOM_XCHG.Compulsory = false;
			objPPODTLM_UOM_XCHG.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_XCHG");
			objPPODTLM_UOM_XCHG.COLSPAN = 1;
			objPPODTLM_UOM_XCHG.ROWSPAN = 1;
			objPPODTLM_UOM_XCHG.Index = 117000;
			objPPODTLM_UOM_XCHG.NEW_LINE = false;
			objPPODTLM_UOM_XCHG.NEW_CELL = true;
			objPPODTLM_UOM_XCHG.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_UOM_XCHG);
	
			// Compulsory date box with Length 0. Its Title uses the shared date-column caption,
			// looked up without the screen code.
			objPPODTLM_PPO_REQ_DATE.Name = "Txt_PPODTLM_PPO_REQ_DATE";
			objPPODTLM_PPO_REQ_DATE.OnBlurEvents = "";
			objPPODTLM_PPO_REQ_DATE.Length = 0;
			objPPODTLM_PPO_REQ_DATE.Height = 0;
			objPPODTLM_PPO_REQ_DATE.Decimal_Point = 0;
			objPPODTLM_PPO_REQ_DATE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_PPO_REQ_DATE.Compulsory = true;
			objPPODTLM_PPO_REQ_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_REQ_DATE");
			objPPODTLM_PPO_REQ_DATE.COLSPAN = 1;
			objPPODTLM_PPO_REQ_DATE.ROWSPAN = 1;
			objPPODTLM_PPO_REQ_DATE.Index = 118000;
			objPPODTLM_PPO_REQ_DATE.NEW_LINE = true;
			objPPODTLM_PPO_REQ_DATE.NEW_CELL = true;
			objPPODTLM_PPO_REQ_DATE.LINE_REVEAL = false;
			objPPODTLM_PPO_REQ_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");
			oXForm.AddObject(objPPODTLM_PPO_REQ_DATE);
	
			// Compulsory 3-character currency code picked through BXD20159A from CCYRTBM.CCY_CODE.
			objPPODTLM_CCY_CODE.Name = "Txt_PPODTLM_CCY_CODE";
			objPPODTLM_CCY_CODE.OnBlurEvents = "";
			objPPODTLM_CCY_CODE.Length = 3;
			objPPODTLM_CCY_CODE.Height = 0;
			objPPODTLM_CCY_CODE.Decimal_Point = 0;
			objPPODTLM_CCY_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_CCY_CODE.Compulsory = true;
			objPPODTLM_CCY_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_CCY_CODE");
			objPPODTLM_CCY_CODE.COLSPAN = 1;
			objPPODTLM_CCY_CODE.ROWSPAN = 1;
			objPPODTLM_CCY_CODE.Index = 119000;
			objPPODTLM_CCY_CODE.NEW_LINE = false;
			objPPODTLM_CCY_CODE.NEW_CELL = true;
			objPPODTLM_CCY_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_CCY_CODE);
			objPPODTLM_CCY_CODE.Browser = objPPODTLM_CCY_CODEBrw;
			objPPODTLM_CCY_CODEBrw.UGET_CODE = "BXD20159A";
			objPPODTLM_CCY_CODEBrw.Data_Viewer = "";
			objPPODTLM_CCY_CODEBrw.ACTIVE_FIELD = "CCYRTBM.CCY_CODE";
			objPPODTLM_CCY_CODE.OnBlurEvents = "RefreshData('BXD20159A','XREF','Txt_PPODTLM_CCY_CODE');";
			objPPODTLM_CCY_CODE.UGET_CODE = "BXD20159A";
	
			objPPODTLM_BUYER_CODE.Name = "Txt_PPODTLM_BUYER_CODE";
			objPPODTLM_BUYER_CODE.OnBlurEvents = "";
			objPPODTLM_BUYER_CODE.Length = 8;
			objPPODTLM_BUYER_CODE.Height = 0;
			objPPODTLM_BUYER_CODE.Decimal_Point = 0;
			objPPODTLM_BUYER_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_BUYER_CODE.Compulsory = false;
			objPPODTLM_BUYER_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_BUYER_CODE");
			objPPODTLM_BUYER_CODE.COLSPAN = 1;
			objPPODTLM_BUYER_CODE.ROWSPAN = 1;
			objPPODTLM_BUYER_CODE.Index = 120000;
			objPPODTLM_BUYER_CODE.NEW_LINE = false;
			objPPODTLM_BUYER_CODE.NEW_CELL = true;
			objPPODTLM_BUYER_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_BUYER_CODE);
			objPPODTLM_BUYER_CODE.Browser = objPPODTLM_BUYER_CODEBrw;
			objPPODTLM_BUYER_CODEBrw.UGET_CODE = "BUYER_CODE";
			objPPODTLM_BUYER_CODEBrw.Data_Viewer = "";
			objPPODTLM_BUYER_CODEBrw.ACTIVE_FIELD = "BUYERTM.BUYER_CODE";
			objPPODTLM_BUYER_CODE.OnBlurEvents = "RefreshData('BUYER_CODE','XREF','Txt_PPODTLM_BUYER_CODE');";
			objPPODTLM_BUYER_CODE.UGET_CODE = "BUYER_CODE";
	
			// Compulsory delivery code picked through UGET0109A from DELYTBM.DELY_CODE. CTR_CODE
			// beside it is optional.
			objPPODTLM_DELY_CODE.Name = "Txt_PPODTLM_DELY_CODE";
			objPPODTLM_DELY_CODE.OnBlurEvents = "";
			objPPODTLM_DELY_CODE.Length = 8;
			objPPODTLM_DELY_CODE.Height = 0;
			objPPODTLM_DELY_CODE.Decimal_Point = 0;
			objPPODTLM_DELY_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_DELY_CODE.Compulsory = true;
			objPPODTLM_DELY_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_DELY_CODE");
			objPPODTLM_DELY_CODE.COLSPAN = 1;
			objPPODTLM_DELY_CODE.ROWSPAN = 1;
			objPPODTLM_DELY_CODE.Index = 121000;
			objPPODTLM_DELY_CODE.NEW_LINE = true;
			objPPODTLM_DELY_CODE.NEW_CELL = true;
			objPPODTLM_DELY_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_DELY_CODE);
			objPPODTLM_DELY_CODE.Browser = objPPODTLM_DELY_CODEBrw;
			objPPODTLM_DELY_CODEBrw.UGET_CODE = "UGET0109A";
			objPPODTLM_DELY_CODEBrw.Data_Viewer = "";
			objPPODTLM_DELY_CODEBrw.ACTIVE_FIELD = "DELYTBM.DELY_CODE";
			objPPODTLM_DELY_CODE.OnBlurEvents = "RefreshData('UGET0109A','XREF','Txt_PPODTLM_DELY_CODE');";
			objPPODTLM_DELY_CODE.UGET_CODE = "UGET0109A";
	
			objPPODTLM_CTR_CODE.Name = "Txt_PPODTLM_CTR_CODE";
			objPPODTLM_CTR_CODE.OnBlurEvents = "";
			objPPODTLM_CTR_CODE.Length = 8;
			objPPODTLM_CTR_CODE.Height = 0;
			objPPODTLM_CTR_CODE.Decimal_Point = 0;
			objPPODTLM_CTR_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_CTR_CODE.Compulsory = false;
			objPPODTLM_CTR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_CTR_CODE");
			objPPODTLM_CTR_CODE.COLSPAN = 1;
			objPPODTLM_CTR_CODE.ROWSPAN = 1;
			objPPODTLM_CTR_CODE.Index = 122000;
			objPPODTLM_CTR_CODE.NEW_LINE = false;
			objPPODTLM_CTR_CODE.NEW_CELL = true;
			objPPODTLM_CTR_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_CTR_CODE);
			objPPODTLM_CTR_CODE.Browser = objPPODTLM_CTR_CODEBrw;
			objPPODTLM_CTR_CODEBrw.UGET_CODE = "UGET0108A";
			objPPODTLM_CTR_CODEBrw.Data_Viewer = "";
			objPPODTLM_CTR_CODEBrw.ACTIVE_FIELD = "CENTERM.CTR_CODE";
			objPPODTLM_CTR_CODE.OnBlurEvents = "RefreshData('UGET0108A','XREF','Txt_PPODTLM_CTR_CODE');";
			objPPODTLM_CTR_CODE.UGET_CODE = "UGET0108A";
	
			// Check box with an empty status list. Its text round-trips through ToBoolean in
			// setValue and ToString in getValue.
			objPPODTLM_ACCEPT_BIT.Name = "Txt_PPODTLM_ACCEPT_BIT";
			objPPODTLM_ACCEPT_BIT.OnBlurEvents = "";
			objPPODTLM_ACCEPT_BIT.Length = 0;
			objPPODTLM_ACCEPT_BIT.Height = 0;
			objPPODTLM_ACCEPT_BIT.Decimal_Point = 0;
			objPPODTLM_ACCEPT_BIT.STATUS_CODE = "";
			objPPODTLM_ACCEPT_BIT.Compulsory = false;
			objPPODTLM_ACCEPT_BIT.Caption = _Captions.Caption(UID_CODE, "lbl_ACCEPT_BIT");
			objPPODTLM_ACCEPT_BIT.COLSPAN = 1;
			objPPODTLM_ACCEPT_BIT.ROWSPAN = 1;
			objPPODTLM_ACCEPT_BIT.Index = 123000;
			objPPODTLM_ACCEPT_BIT.NEW_LINE = false;
			objPPODTLM_ACCEPT_BIT.NEW_CELL = true;
			objPPODTLM_ACCEPT_BIT.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_ACCEPT_BIT);
	
			// 80-character remarks spanning 6 columns; the last fixed field, at Index 124000.
			objPPODTLM_PPO_DT_RMKS.Name = "Txt_PPODTLM_PPO_DT_RMKS";
			objPPODTLM_PPO_DT_RMKS.OnBlurEvents = "";
			objPPODTLM_PPO_DT_RMKS.Length = 80;
			objPPODTLM_PPO_DT_RMKS.Height = 0;
			objPPODTLM_PPO_DT_RMKS.Decimal_Point = 0;
			objPPODTLM_PPO_DT_RMKS.STATUS_CODE = "ADDNEW,UPDATE";
			objPPODTLM_PPO_DT_RMKS.Compulsory = false;
			objPPODTLM_PPO_DT_RMKS.Caption = _Captions.Caption(UID_CODE, "lbl_PPO_DT_RMKS");
			objPPODTLM_PPO_DT_RMKS.COLSPAN = 6;
			objPPODTLM_PPO_DT_RMKS.ROWSPAN = 1;
			objPPODTLM_PPO_DT_RMKS.Index = 124000;
			objPPODTLM_PPO_DT_RMKS.NEW_LINE = true;
			objPPODTLM_PPO_DT_RMKS.NEW_CELL = true;
			objPPODTLM_PPO_DT_RMKS.LINE_REVEAL = false;
			oXForm.AddObject(objPPODTLM_PPO_DT_RMKS);
			#endregion
	
			// Process loads the definitions. Each one becomes a control by CDF_TP_CODE: "D" a date
			// box, "L" a check box, "N" a float box, and any other value, including empty, a text
			// box.
			cCDF.Process();
			foreach (Dot.StreamObject.VContexts objZZCDF in cCDF.ZZCDFS)
			{
				AComponent objCDFComponent;
				if (objZZCDF.getValue("CDF_TP_CODE") == "D")
				{
					objCDFComponent = new WebDateBox();
				}
				else if (objZZCDF.getValue("CDF_TP_CODE") == "L")
				{
					objCDFComponent = new WebCheckBox();
				}
				else if (objZZCDF.getValue("CDF_TP_CODE") == "N")
				{
					objCDFComponent = new WebFloatBox();
				}
				else
				{
					objCDFComponent = new WebTextBox();
				}
				// For CDF_CODE "X1" the control is named "Txt_CDF_X1". Length, decimals and status
				// come from the definition, and a column that is not nullable makes the field
				// compulsory.
				objCDFComponent.Name = "Txt_CDF_" + objZZCDF.getValue("CDF_CODE");
				objCDFComponent.Length = objZZCDF.getInteger("CDF_LENGTH");
				objCDFComponent.Height = 1;
				objCDFComponent.Decimal_Point = objZZCDF.getInteger("DECIMAL_POINT");
				objCDFComponent.STATUS_CODE = objZZCDF.getValue("STATUS_CODE");
				objCDFComponent.Compulsory = (!objZZCDF.getBoolean("COLUMN_NULLABLE"));
				// A non-empty LABEL_ID is looked up as a caption for this screen; otherwise the
				// stored CDF_NAME01 text is shown as it is.
				if (objZZCDF.getValue("LABEL_ID") != "")
				{
					objCDFComponent.Caption = _Captions.Caption(UID_CODE, objZZCDF.getValue("LABEL_ID"));
				}
				else
				{
					objCDFComponent.Caption = objZZCDF.getValue("CDF_NAME01");
				}
				objCDFComponent.COLSPAN = 1;
				objCDFComponent.ROWSPAN = 1;
				// Index comes from the definition's ORDINAL instead of the fixed 1000 steps, and
				// each custom field gets NEW_LINE true.
				objCDFComponent.Index = objZZCDF.getInteger("ORDINAL");
				objCDFComponent.NEW_LINE = true;
				objCDFComponent.NEW_CELL = true;
				objCDFComponent.LINE_REVEAL = false;
				_ZZCDFElect.Add(objCDFComponent);
				oXForm.AddObject(objCDFComponent);
			}



			// These captions go through AuthObject, and only when AccessRight grants SECURITY_CODE
			// to the logon id read earlier. Otherwise they stay off the form, although getValue
			// still sets their text. NEW_LINE is set true on CODE1, CODE3, CODE5, the right,
			// ADD_DATE and CHG_DATE.
			if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
			{
				objPPODTLM_USECURITY_CODE1.NEW_LINE = true;
				objPPODTLM_USECURITY_CODE1.Name = "Txt_PPODTLM_USECURITY_CODE1";
				objPPODTLM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE1);
				objPPODTLM_USECURITY_CODE2.Name = "Txt_PPODTLM_USECURITY_CODE2";
				objPPODTLM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE2);
				objPPODTLM_USECURITY_CODE3.NEW_LINE = true;
				objPPODTLM_USECURITY_CODE3.Name = "Txt_PPODTLM_USECURITY_CODE3";
				objPPODTLM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE3);
				objPPODTLM_USECURITY_CODE4.Name = "Txt_PPODTLM_USECURITY_CODE4";
				objPPODTLM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE4);
				objPPODTLM_USECURITY_CODE5.NEW_LINE = true;
				objPPODTLM_USECURITY_CODE5.Name = "Txt_PPODTLM_USECURITY_CODE5";
				objPPODTLM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE5);
				objPPODTLM_USECURITY_CODE6.Name = "Txt_PPODTLM_USECURITY_CODE6";
				objPPODTLM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
				oXForm.AuthObject(objPPODTLM_USECURITY_CODE6);
				objPPODTLM_USECURITY_RIGHT.NEW_LINE = true;
				objPPODTLM_USECURITY_RIGHT.Name = "Txt_PPODTLM_USECURITY_RIGHT";
				objPPODTLM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
				oXForm.AuthObject(objPPODTLM_USECURITY_RIGHT);
				// NEW_LINE is false here, so it follows the security right. Render fills its text
				// from ZZVIEW_STAGEU_CODE; getValue does not touch it.
				objPPODTLM_USTAGE_CODE.NEW_LINE = false;
				objPPODTLM_USTAGE_CODE.Name = "Txt_PPODTLM_USTAGE_CODE";
				objPPODTLM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
				oXForm.AuthObject(objPPODTLM_USTAGE_CODE);
				objPPODTLM_UZADD_DATE.NEW_LINE = true;
				objPPODTLM_UZADD_DATE.Name = "Txt_PPODTLM_UZADD_DATE";
				objPPODTLM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
				oXForm.AuthObject(objPPODTLM_UZADD_DATE);
				objPPODTLM_UZADD_USER.Name = "Txt_PPODTLM_UZADD_USER";
				objPPODTLM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
				oXForm.AuthObject(objPPODTLM_UZADD_USER);
				objPPODTLM_UZCHG_DATE.NEW_LINE = true;
				objPPODTLM_UZCHG_DATE.Name = "Txt_PPODTLM_UZCHG_DATE";
				objPPODTLM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
				oXForm.AuthObject(objPPODTLM_UZCHG_DATE);
				objPPODTLM_UZCHG_USER.Name = "Txt_PPODTLM_UZCHG_USER";
				objPPODTLM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
				oXForm.AuthObject(objPPODTLM_UZCHG_USER);
			}
			// Hidden field whose Index 102002 lies between PPO_NO at 102000 and SERIAL_NO at
			// 103000.
			objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
			objDATA_VFS_UXDIR_CODE.Index = 102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);

			// Added for any logon id, outside the access-right block, with the screen code as
			// fixed text.
			objPPODTLM_XUID_CODE.NEW_LINE = true;
			objPPODTLM_XUID_CODE.Name = "Txt_PPODTLM_XUID_CODE";
			objPPODTLM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			objPPODTLM_XUID_CODE.Text = "UID02809B";
			oXForm.AuthObject(objPPODTLM_XUID_CODE);

 			_Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			// Dependencies are handed to the form once every control is on it, and only then does
			// the form join the window.
			objDepend.Process();
			oXForm.AddXDepend(objDepend.Depends);
			oWindow.AddWebForm(oXForm);

			//wxf_Filename
			_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
			// List panel over query QID02809B, 15 rows per page, in VIEW status. Its own OnInit
			// runs before WxfLook_Up is set and before it joins the window.
			_WebCellsPanel.Name = "Wxf";
			_WebCellsPanel.UID_CODE = UID_CODE;
			_WebCellsPanel.USQL_CODE = "QID02809B";
			_WebCellsPanel.STATUS_CODE = "VIEW";
			_WebCellsPanel.IsRender = true;
			_WebCellsPanel.DbName = DbName;
			_WebCellsPanel.PageSize = 15;
			_WebCellsPanel.OnInit(objHttpContext);

			_WebCellsPanel.WxfLook_Up = true;

			// A panel without a query code is left off the window; Render checks the same
			// condition before filtering.
			if (_WebCellsPanel.USQL_CODE != "")
			{
				oWindow.AddWxfPanel(_WebCellsPanel);
			}

			oWindow.DbName = DbName;
			// Window initialisation comes last, after panels, lookup, form and list panel were
			// added.
			oWindow.OnInit(objHttpContext);
			#endregion
		}

		/// <summary>
		/// Writes the screen using the objects OnInit created. Toolbars are built from the entity's
		/// data status, view codes go back into the status data, the list is filtered and
		/// processed, and the window renders with the status data and Exceptions.
		/// </summary>
		public void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			//== get popup value ==
			objWebPanels.setValue("UID02809B", "view_status", _WebCellsPanel.VIEW_STATUS);
			objWebPanels["UID02809B", "stage"] = ZZVIEW_STAGEU_CODE;
			// The BASIC toolbar uses the entity's DATA_STATUS_CODE, so entity changes through
			// setValue or Entity must happen before Render.
			dbToolbar toolBar = new dbToolbar();
			toolBar.BTNS_CODE = "BASIC;";
			toolBar.UID_CODE = UID_CODE;
			toolBar.Trans = Trans;
			toolBar.DATA_STATUS_CODE = _UID02809BEntity.DATA_STATUS_CODE;
			toolBar.Process();
			objWebBTNS = toolBar.XWebBTNS;

			#region 功能列
			// The function and print button sets are processed with the same data status, and the
			// print set also gets the view stage. Only the BASIC toolbar is added to the window
			// below.
			ZZBTNS objFunsBTNS = new ZZBTNS();
			objFunsBTNS.BTNS_CODE = "UID02809B_FUNS;Basic_VFS";
			objFunsBTNS.UID_CODE = UID_CODE;
			objFunsBTNS.BTN_CLASS_CODE = "FUNS";
			objFunsBTNS.Trans = Trans;
			objFunsBTNS.DATA_STATUS_CODE = _UID02809BEntity.DATA_STATUS_CODE;
			objFunsBTNS.Process();
			if (objFunsBTNS.BTNS != null)
			{
			}
			#endregion
			ZZBTNS objPrintBTNS = new ZZBTNS();
			objPrintBTNS.BTNS_CODE = "ADVANCE;UID02809B";
			objPrintBTNS.UID_CODE = UID_CODE;
			objPrintBTNS.BTN_CLASS_CODE = "PRINT";
			objPrintBTNS.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			objPrintBTNS.Trans = Trans;
			objPrintBTNS.DATA_STATUS_CODE = _UID02809BEntity.DATA_STATUS_CODE;
			objPrintBTNS.Process();
			if (objPrintBTNS.BTNS != null)
			{
			}
			oWindow.AddToolBar(objWebBTNS);
			objPPODTLM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;

			//== get hids value ==
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;
			oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.Trans = Trans;
			_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs = ZZEventArgs;
			// The entity's PK_DATA becomes the list panel's pointer value.
			_WebCellsPanel.Pointer_Value = _UID02809BEntity.PK_DATA;
			if (_WebCellsPanel.USQL_CODE != "")
			{
				// Limits the list to rows whose PPODTLM.PPO_NO equals XPPO_NO under panel key
				// UID02809A, not the UID02809B key that getValue writes.
				_WebCellsPanel.AddSimpleWhereClause("PPODTLM", "PPO_NO", objWebPanels["UID02809A", "XPPO_NO"]);
				// A search filter is added only when both the option and the search text are
				// non-empty. An option containing ";" is passed on as a column list.
				// "ZZLOOKUP_ANY_COLUMN" uses the 12-column string built here,
				// ";PPODTLM.PPO_NO;PPODTLM.PPO_DT;...", with a leading separator. Option
				// "PPODTLM.VEN_CODE" with text "V01" takes the last branch and filters that single
				// column under an empty key.
				if (_WebOption.Text != "" && _WebLookup.Text != "")
				{
					string lookup_column = "";
					lookup_column += ";" + "PPODTLM.PPO_NO";
					lookup_column += ";" + "PPODTLM.PPO_DT";
					lookup_column += ";" + "PPODTLM.COMP_CODE";
					lookup_column += ";" + "PPODTLM.VEN_CODE";
					lookup_column += ";" + "PPODTLM.ITEM_NO";
					lookup_column += ";" + "PPODTLM.UOM_CODE";
					lookup_column += ";" + "PPODTLM.PU_UOM_CODE";
					lookup_column += ";" + "PPODTLM.CCY_CODE";
					lookup_column += ";" + "PPODTLM.BUYER_CODE";
					lookup_column += ";" + "PPODTLM.DELY_CODE";
					lookup_column += ";" + "PPODTLM.CTR_CODE";
					lookup_column += ";" + "PPODTLM.PPO_DT_RMKS";	
					Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
					if (_WebOption.Text.IndexOf(";") >= 0)
					{
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
					}
					else
					{
						if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN") {_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", lookup_column, _WebLookup.Text);}
						else {_WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);}
					}
				}
			}
			// Process runs only after the pointer value and where clauses are in place.
			_WebCellsPanel.Process();
			//Refresh Screen
			oWindow.WindowsStatus = _STATUS_DATA;
			oWindow.UID_CODE = "UID02809B";
			oWindow.Template = "";
			oWindow.Trans = Trans;
			oWindow.Exceptions = Exceptions;
			oWindow.Render(objTextWriter);
		}

		//EntityProperty
		public UID02809BE Entity
		{
			// Assigning a new entity swaps what setValue, getValue and Render work on.
			get { return _UID02809BEntity; }
			set { _UID02809BEntity = value; }
		}

        			//ZZLookup
        			public string ZZLookup
        			{
        				// Search text that Render pairs with ZZWebOption to filter the list, so it
        				// has to be set before Render.
        				get { return _WebLookup.Text; }
        				set { _WebLookup.Text = value; }
        			}

        			//ZZWebOption
        			public string ZZWebOption
        			{
        				// Search column key: a single column, "ZZLOOKUP_ANY_COLUMN", or a
        				// ";"-separated list, each handled by its own branch in Render.
        				get { return _WebOption.Text; }
        				set { _WebOption.Text = value; }
        			}

		//Panels
		public WebPanels ZZPanels
		{
		    // OnInit overwrites this field with the dbTab panels, so a value assigned before
		    // OnInit is discarded.
		    get { return objWebPanels; }
		    set { objWebPanels = value; }
		}

		//List
		public WebCellsPanel ZZWebCellsPanel
		{
		    // Read-only access to the list panel that OnInit configures and Render filters.
		    get { return _WebCellsPanel; }
		}

        #region ev_XYProperty

		//DbName
		public string DbName
		{
			get
			{
				// Set in OnInit from ZZGeneral.DbName(). Trans, captions, the lookup, the form,
				// the window and the list panel all receive it.
				return _DbName;
			}
			set
			{
				_DbName = value;
			}
		}

		//ZZLiveBlock
		public string ZZLiveBlock
		{
			get
			{
				// Read from the status data in OnInit. It keys the live-session entry and is
				// passed to _Convert and the window.
				return _ZZLiveBlock;
			}
			set
			{
				_ZZLiveBlock = value;
			}
		}

		//ZZLOGON_ID
		public string ZZLOGON_ID
		{
			get
			{
				// Filled in OnInit from the live session and used for the SECURITY_CODE access
				// check.
				return _ZZLOGON_ID;
			}
			set
			{
				_ZZLOGON_ID = value;
			}
		}

		//ZZEventOpts
		public string ZZEventOpts
		{
			get
			{
				return _ZZEventOpts;
			}
			set
			{
				_ZZEventOpts = value;
			}
		}

		//ZZVIEW_STATUS_CODE
		public string ZZVIEW_STATUS_CODE
		{
			get
			{
				// Read from the status data in OnInit and written back in Render, together with
				// ZZVIEW_STAGEU_CODE.
				return _ZZVIEW_STATUS_CODE;
			}
			set
			{
				_ZZVIEW_STATUS_CODE = value;
			}
		}

		//ZZVIEW_STAGEU_CODE
		public string ZZVIEW_STAGEU_CODE
		{
			get
			{
				// In Render this stage feeds the window, the list panel, the print buttons, the
				// stage caption and the panel values.
				return _ZZVIEW_STAGEU_CODE;
			}
			set
			{
				_ZZVIEW_STAGEU_CODE = value;
			}
		}

		//ZZEventStatus
		public string ZZEventStatus
		{
			get
			{
				return _ZZEventStatus;
			}
			set
			{
				_ZZEventStatus = value;
			}
		}

		//ZZEventStage
		public string ZZEventStage
		{
			get
			{
				return _ZZEventStage;
			}
			set
			{
				_ZZEventStage = value;
			}
		}

		//ZZEventArgs
		public string ZZEventArgs
		{
			get
			{
				// Read from the status data in OnInit and passed to the list panel in Render.
				return _ZZEventArgs;
			}
			set
			{
				_ZZEventArgs = value;
			}
		}

		//LOGON_LANG
		public string LOGON_LANG
		{
			get
			{
				// Taken from the status data, or from the live session when that is empty, and
				// then handed to the window.
				return _LOGON_LANG;
			}
			set
			{
				_LOGON_LANG = value;
			}
		}

		//txnViewStatus
		public string ATVT_CODE
		{
			get
			{
				return _ATVT_CODE;
			}
			set
			{
				_ATVT_CODE = value;
			}
		}

		//DATA_STATUS_CODE
		public string DATA_STATUS_CODE
		{
			get
			{
				// Starts as "NONE"; the toolbars in Render read the entity's DATA_STATUS_CODE
				// instead of this value.
				return _DATA_STATUS_CODE;
			}
			set
			{
				_DATA_STATUS_CODE = value;
			}
		}
		#endregion
		
    }
}
