/*
 * Handles page events for a panel that edits one PPODTLM detail row, using a view object
 * (UID02809BV) and a model object (UID02809BM). OnInit copies the view's database name, event
 * arguments, status and logon id into this class and the model. Process then opens a writable
 * StreamContext, gives it to the model and calls base.Process(), so the model shares that context
 * with this class's Commit and RollBack calls. Each handler passes the view's entity to a model
 * method, and copies the returned entity back to the view only on success. Every handler always
 * hands the model's exception list to the view.
 */
using System;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;

namespace Ixlelin.UserPanel
{
	public class UID02809BUI : BaseAction
	{
		
		private const String ZFILE_NAME = "UID02809BC";
		
		private const String IXLELIN_EDITION = "MIN";
		
		/// <summary>
		/// One instance serves the whole action object, so Data entries written by OnRetrieve are
		/// still present when OnUserDef passes it to the model.
		/// </summary>
		private XEventArgs _XEventArgs = new XEventArgs();
		private UID02809BM _UID02809BM = new UID02809BM();
		private WebLookup objWebLookup = new WebLookup();
		private WebOption objWebOption = new WebOption();
		private ZZCaptions _Captions = new ZZCaptions();

		private UID02809BV _UID02809BV = new UID02809BV();
		
		#region "Constructor"
		
		public UID02809BUI()
		{
		
		}
		
		#endregion
		
		#region "Event"

		/// <summary>
		/// cDefined_Code picks how the search key is gathered: LOOKUP, PICKUP and ACTIVETAB have
		/// their own branches, and any other code, such as "NEXT" from OnDelete, goes straight to
		/// the retrieve with the entity as it stands.
		/// </summary>
		public override void OnRetrieve(String cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;
			
			// This is the view's own entity, so the key fields written below change the view's
			// copy before Retrieves is called.
			UID02809BE entity = _UID02809BV.Entity;
			
			if (cDefined_Code == "LOOKUP")
			{
				
				// The lookup text and column are also saved in ZZPanels under "UID02809B" so a
				// later ACTIVETAB call can restore them.
				if(_UID02809BV.ZZWebOption != "")
				{
					if(_UID02809BV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
					{
						_XEventArgs.Data["LOOKUP_DATA"] = _UID02809BV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02809BV.ZZWebOption;
						
						_UID02809BV.ZZPanels["UID02809B","lookup"] = _UID02809BV.ZZLookup;
						_UID02809BV.ZZPanels["UID02809B","column"] = _UID02809BV.ZZWebOption;
					}
					else
					{
						// Each name gets a leading ';', giving ";PPODTLM.PPO_NO;PPODTLM.PPO_DT;…".
						// Only the PPODTLM string columns are listed; the numeric, date, boolean
						// and VARIABLE columns are left out.
						String cColumnName = "";
						cColumnName += ";PPODTLM.PPO_NO";
						cColumnName += ";PPODTLM.PPO_DT";
						cColumnName += ";PPODTLM.COMP_CODE";
						cColumnName += ";PPODTLM.VEN_CODE";
						cColumnName += ";PPODTLM.ITEM_NO";
						cColumnName += ";PPODTLM.UOM_CODE";
						cColumnName += ";PPODTLM.PU_UOM_CODE";
						cColumnName += ";PPODTLM.CCY_CODE";
						cColumnName += ";PPODTLM.BUYER_CODE";
						cColumnName += ";PPODTLM.DELY_CODE";
						cColumnName += ";PPODTLM.CTR_CODE";
						cColumnName += ";PPODTLM.PPO_DT_RMKS";
						
						_XEventArgs.Data["LOOKUP_DATA"] = _UID02809BV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = cColumnName;
						
						_UID02809BV.ZZPanels["UID02809B","lookup"] = _UID02809BV.ZZLookup;
						_UID02809BV.ZZPanels["UID02809B","column"] = "ZZLOOKUP_ANY_COLUMN";
					}
				}
				else
				{
					// With no option chosen, the search runs on PPO_DT.
					_XEventArgs.Data["LOOKUP_DATA"] = _UID02809BV.ZZLookup;
					_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "PPO_DT";
				
					_UID02809BV.ZZPanels["UID02809B","lookup"] = _UID02809BV.ZZLookup;
					// ZZWebOption is empty in this branch, so the saved column is empty rather
					// than "PPO_DT".
					_UID02809BV.ZZPanels["UID02809B","column"] = _UID02809BV.ZZWebOption;
				}
			}
			else if (cDefined_Code == "PICKUP")
			{
				
				// ZZEventOpts is split into pairs on '|' and then on '=' with Base64 decoding, and
				// only the PPO_DT pair is used.
				Spliter objSpliter = new Spliter(_UID02809BV.ZZEventOpts);
				objSpliter.Separator = '|';
				objSpliter.Separatorb = '=';
				objSpliter.DecodeBase64 = true;
				objSpliter.Split();
				
				entity.PPO_DT = objSpliter["PPO_DT"];
			}
			else if (cDefined_Code == "ACTIVETAB")
			{
				// Restores the lookup, column, stage and view status that earlier calls saved for
				// panel "UID02809B".
				_UID02809BV.ZZLookup = _UID02809BV.ZZPanels["UID02809B","lookup"];
				_UID02809BV.ZZWebOption = _UID02809BV.ZZPanels["UID02809B","column"];
				_UID02809BV.ZZEventStage = _UID02809BV.ZZPanels["UID02809B","stage"];
				_UID02809BV.ZZWebCellsPanel.VIEW_STATUS = _UID02809BV.ZZPanels.getVContexts("UID02809B","view_status");
				
				entity.PPO_NO = _UID02809BV.ZZPanels["UID02809A","XPPO_NO"];
			}
			
			// Runs for every code, so each retrieve is scoped to the XPPO_NO held for panel
			// UID02809A.
			entity.PPO_NO = _UID02809BV.ZZPanels["UID02809A","XPPO_NO"];
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
			UID02809BE objEntity = _UID02809BM.Retrieves(_XEventArgs,entity);
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
			foreach (LogisticException ex in objEntity.Exceptions)
			{
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ex.Name + " - " + ex.Logistic + " - " + ex.Refx);
			}
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);
			ZZTrace.Debug(ZFILE_NAME, objEntity.PPO_DT);
			
			// Both branches act alike: the view takes the retrieved entity only when its status is
			// "Verified", otherwise it keeps its current entity. The exception list is passed on
			// in either case.
			if(cDefined_Code == "LOOKUP")
			{
				if (objEntity.DATA_STATUS_CODE == "Verified")
				{
					_UID02809BV.Entity = objEntity;
					_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
					_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
				}
			}
			else
			{
				if (objEntity.DATA_STATUS_CODE == "Verified")
				{
					_UID02809BV.Entity = objEntity;
					_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
					_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
				}
			}
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}

		public override void OnDefault()
		{
			UID02809BE objEntity = _UID02809BM.Default(_UID02809BV.Entity);
			
			// The commit and the view update happen only when the model reports no exceptions;
			// otherwise no Commit is made here and the view keeps its entity.
			if (objEntity.Exceptions.Count == 0)
			{
				Trans.Commit();
				
				_UID02809BV.Entity = objEntity;
				_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
				_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
			}
			
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}

		public override void OnUpdate()
		{
			UID02809BE objEntity = _UID02809BM.Update(_UID02809BV.Entity);
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
			foreach (LogisticException ex in objEntity.Exceptions)
			{
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ex.Name + " - " + ex.Logistic + " - " + ex.Refx);
			}
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);
			
			if (objEntity.Exceptions.Count == 0)
			{
				Trans.Commit();

				_UID02809BV.Entity = objEntity;
				_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
				_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
			}
			
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}

		public override void OnAddNew()
		{
			UID02809BE objEntity = _UID02809BM.AddNew(_UID02809BV.Entity);
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
			foreach (LogisticException ex in objEntity.Exceptions)
			{
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ex.Name + " - " + ex.Logistic + " - " + ex.Refx);
			}
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);
			
			if (objEntity.Exceptions.Count == 0)
			{
				Trans.Commit();
				
				_UID02809BV.Entity = objEntity;
				_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
				_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
			}
			
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}

		public override void OnDelete()
		{
			UID02809BE objEntity = _UID02809BM.Delete(_UID02809BV.Entity);
			
			if (objEntity.Exceptions.Count == 0)
			{
				Trans.Commit();
				
				// Reloads through the "NEXT" path after the commit. The delete's exception list
				// assigned below then replaces the list OnRetrieve set on the view.
				this.OnRetrieve("NEXT");
				_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
				_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
			}
			
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}

		/// <summary>
		/// Unlike the other handlers, this one never calls Commit. The model receives the view's
		/// current status and a fixed sender of "UID02809B".
		/// </summary>
		public override void OnUserDef(String cAction_Code, String cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;
			_XEventArgs.Events = cAction_Code;
			_XEventArgs.STATUS_CODE = _UID02809BV.ZZVIEW_STATUS_CODE;
			_XEventArgs.Sender = "UID02809B";
			
			UID02809BE objEntity = _UID02809BM.UserDefine(_XEventArgs, _UID02809BV.Entity);
			
			if (objEntity.Exceptions.Count == 0)
			{
				_UID02809BV.Entity = objEntity;
				_UID02809BV.ZZVIEW_STATUS_CODE = _UID02809BV.ZZEventStatus;
				_UID02809BV.ZZVIEW_STAGEU_CODE = _UID02809BV.ZZEventStage;
				ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
			}
			
			_UID02809BV.Exceptions = objEntity.Exceptions;
		}
		
		#endregion
		
		#region "Process"


		public override void Process()
		{
			
			try
			{
				// A new writable context is opened for each Process call. The model must get it
				// and the live block before Initialize and before base.Process() runs.
				Trans = new StreamContext(DbName);
				Trans.Writeable = true;
				
				_UID02809BM.Trans = this.Trans;
				_UID02809BM.ZZLiveBlock = _UID02809BV.ZZLiveBlock;
				_UID02809BM.Initialize();
				base.Process();
				
				ZZTrace.Debug(ZFILE_NAME, "Process");
			}
			catch (LogisticException ex)
			{
				// A LogisticException is added to the view's exceptions so the page can show it.
				// Any other exception is shown as a SystemError with its message.
				_UID02809BV.Exceptions.Add(ex);
				ZZTrace.Error(ZFILE_NAME, ex);
				
				// The rollback has its own try so that a failure while rolling back is only logged
				// and does not hide the first error.
				try
				{
					Trans.RollBack();
				}
				catch (Exception exx)
				{
					ZZTrace.Error(ZFILE_NAME, exx);
				}
			}
			catch (Exception ex)
			{
				_UID02809BV.Exceptions.Add(new LogisticException("UID02809B", "SystemError", ex.Message));
				ZZTrace.Error(ZFILE_NAME, ex);
				
				try
				{
					Trans.RollBack();
				}
				catch (Exception exx)
				{
					ZZTrace.Error(ZFILE_NAME, exx);
				}
			}
			finally
			{
				// Runs on every path, after a Commit or a RollBack.
				Trans.Close();
				ZZTrace.Debug(ZFILE_NAME, "Finally");
			}
		}
		#endregion
		
		#region "Page Event"
		
		public override void OnInit(System.Web.HttpContext objHttpContext)
		{
			// The view is initialized first because the values copied below are read from it.
			_UID02809BV.OnInit(objHttpContext);
		    
		    this.DbName = _UID02809BV.DbName;
		    this.ZZEventArgs = _UID02809BV.ZZEventArgs;
		    this.ZZVIEW_STATUS_CODE = _UID02809BV.ZZVIEW_STATUS_CODE;
		    this._UID02809BM.ZZLOGON_ID = _UID02809BV.ZZLOGON_ID;
		    
		    // setValue runs last, after this class and the model have their settings.
		    _UID02809BV.setValue();
		}
		public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// getValue runs before Render so the view renders its current values.
			_UID02809BV.getValue();
			_UID02809BV.Render(objTextWriter);
		}
	
		#endregion
	
				
	}
}
