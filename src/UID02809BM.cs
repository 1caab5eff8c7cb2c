/*
 * Business logic for a screen whose detail rows live in PPODTLM. Each row is keyed by PPO_DT and
 * tied to a header in PPOHDTM through PPO_NO. Initialize copies the inherited Trans, ZZLiveBlock
 * and ZZLOGON_ID into the helper objects, so it must run before any other method here. Default
 * fills an entity from configured defaults and master tables, and Verify checks required fields
 * and looks up every code. AddNew, Update and Delete check document rights before writing through
 * Trans; AddNew and Update also run Verify first. Search fills a grid through Wxf, and Retrieves
 * steps through rows one at a time by PPO_DT. Every method reports problems by adding
 * LogisticException entries to the entity's Exceptions list, which callers must inspect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixlelin.Framework;
using Ixlelin.Entity;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Business.ZZCommon;
using Ixlelin.Framework.Util;
using Dot.StreamObject;
using Dot.StreamObject.ZZError;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// One instance holds shared scratch fields and a shared permission object, so calls on it must
	/// not overlap.
	/// </summary>
	public class UID02809BM : BLogic
	{
		/// <summary>
		/// Tag passed to every ZZTrace.Debug call in this class.
		/// </summary>
		private const string ZFILE_NAME = "UID02809BM";
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// objRetrieveEntity, objEntityContainer and objCondition are scratch fields. Every lookup
		/// reassigns all three, so none of them keeps a value from one lookup to the next.
		/// </summary>
		private CriteriaRetrieve objRetrieveEntity; 
 		private List<EntityObject> objEntityContainer;
 		private Condition objCondition;
		/// <summary>
		/// Supplies per-field defaults for Default; its UID_CODE is set in the constructor.
		/// </summary>
		private ZZDefault objDefault = new ZZDefault();
		/// <summary>
		/// Its TABLE_NAME is changed by nearly every lookup, so the permission condition it builds
		/// always follows the most recent assignment.
		/// </summary>
		private ZZDataPermission _DataPermission = new ZZDataPermission();
		/// <summary>
		/// Answers the ACCESS, ADDNEW, UPDATE and DELETE rights that each public entry point checks
		/// before doing any work.
		/// </summary>
		private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		/// <summary>
		/// Read only for the ZZOrderByAsc flag in Retrieves.
		/// </summary>
		private ZZSetting _Setting = new ZZSetting();
		/// <summary>
		/// Turns the audit DateTime values into strings for the U-prefixed fields of the entity.
		/// </summary>
		private XConvert _Convert = new XConvert();

		public UID02809BM()
		{
			// getDefault in Default depends on this code, so the constructor sets it before
			// Initialize runs.
			objDefault.UID_CODE = "UID02809B";
		}
		
		/// <summary>
		/// Copies the inherited context into each helper. It must be called after Trans,
		/// ZZLiveBlock and ZZLOGON_ID are set on this object and before any other method, or the
		/// helpers query without a transaction or a logon.
		/// </summary>
		public void Initialize()
		{
			objDefault.ZZLiveBlock = ZZLiveBlock;
			objDefault.Trans = Trans;

			objDefault.ZZLOGON_ID = ZZLOGON_ID;
			
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			
			_DataPermission.ZZLiveBlock = ZZLiveBlock;
			_DataPermission.Trans = Trans;
			// The first data-access right is computed for the detail table itself. AddNew later
			// sets TABLE_NAME back to PPODTLM and recomputes the right before reading ACCESS_AUTH.
			_DataPermission.TABLE_NAME = "PPODTLM";
			_DataPermission.ZZLOGON_ID = ZZLOGON_ID;
			_DataPermission.DataAccessRight();
			
			_DocsPermission.ZZLiveBlock = ZZLiveBlock;
			_DocsPermission.Trans = Trans;
			
			_Setting.ZZLOGON_ID = ZZLOGON_ID;
			_Setting.Trans = Trans;
		}
		
		/// <summary>
		/// Validates an entity in place and returns the same object. All checks run and their
		/// errors accumulate, so one call can report several DataMiss and DataNotFd entries at
		/// once. Valid codes are overwritten with the stored spelling from their master row.
		/// </summary>
		public UID02809BE Verify(UID02809BE _Entity)
		{
			// PPO_DT is trimmed in place, so the trimmed key is the one Update later uses to find
			// the row.
			_Entity.PPO_DT = _Entity.PPO_DT.Trim();
			// PPO_NO, VEN_CODE, ITEM_NO, PU_REQ_QTY, PPO_REQ_DATE, CCY_CODE and DELY_CODE are
			// required. COMP_CODE, UOM_CODE, PU_UOM_CODE, BUYER_CODE and CTR_CODE are checked only
			// when they are filled in.
			if (Util.IsNullOrEmpty(_Entity.PPO_NO))
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_NO", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.VEN_CODE))
			{
				_Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PU_REQ_QTY))
			{
				_Entity.Exceptions.Add(new LogisticException("PU_REQ_QTY", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PPO_REQ_DATE))
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_REQ_DATE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.CCY_CODE))
			{
				_Entity.Exceptions.Add(new LogisticException("CCY_CODE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.DELY_CODE))
			{
				_Entity.Exceptions.Add(new LogisticException("DELY_CODE", "DataMiss", ""));
			}

			// Every lookup below follows one pattern. It asks for at most one row whose key column
			// equals the entered code and narrows the query by the user's data-access condition
			// for that table. A missing row or a row that is not Verified adds DataNotFd carrying
			// the entered code; a found row writes its stored code back over the entered one.
			if ( ! Util.IsNullOrEmpty(_Entity.PPO_NO)  )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PPOHDTMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PPO_NO", _Entity.PPO_NO);

   				// TABLE_NAME has to be assigned before AccessCondition, because the permission
   				// object builds its restriction for whatever table it currently names.
   				_DataPermission.TABLE_NAME = "PPOHDTM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("PPO_NO", "DataNotFd", _Entity.PPO_NO));
				}
				else
				{
					PPOHDTMEntity oPPOHDTMEntity = (PPOHDTMEntity)objEntityContainer[0];
					if (oPPOHDTMEntity.Verified)
					{
						_Entity.PPO_NO = oPPOHDTMEntity.PPO_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("PPO_NO", "DataNotFd", _Entity.PPO_NO));
					}
				}
			}
			
			// COMP_CODE has no DataMiss check, so a blank company code passes Verify without any
			// error.
			if ( ! Util.IsNullOrEmpty(_Entity.COMP_CODE) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(ZNCOMPTMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("COMP_CODE", _Entity.COMP_CODE);

   				_DataPermission.TABLE_NAME = "ZNCOMPTM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("COMP_CODE", "DataNotFd", _Entity.COMP_CODE));
				}
				else
				{
					ZNCOMPTMEntity oZNCOMPTMEntity = (ZNCOMPTMEntity)objEntityContainer[0];
					if (oZNCOMPTMEntity.Verified)
					{
						_Entity.COMP_CODE = oZNCOMPTMEntity.COMP_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("COMP_CODE", "DataNotFd", _Entity.COMP_CODE));
					}
				}
			}

			if ( ! Util.IsNullOrEmpty(_Entity.VEN_CODE) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);

   				_DataPermission.TABLE_NAME = "VENRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", _Entity.VEN_CODE));
				}
				else
				{
					VENRTBMEntity oVENRTBMEntity = (VENRTBMEntity)objEntityContainer[0];
					if (oVENRTBMEntity.Verified)
					{
						_Entity.VEN_CODE = oVENRTBMEntity.VEN_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", _Entity.VEN_CODE));
					}
				}
			}

			if ( ! Util.IsNullOrEmpty(_Entity.ITEM_NO) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
				}
				else
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
					}
				}
			}			
			if ( ! Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
				}
				else
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
					}
				}
			}

			// UOM_CODE is optional here. AddNew uses it as the fallback when PU_UOM_CODE is blank.
			if ( ! Util.IsNullOrEmpty(_Entity.UOM_CODE) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("UOM_CODE", _Entity.UOM_CODE);

   				_DataPermission.TABLE_NAME = "UOMTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
				}
				else
				{
					UOMTBLMEntity oUOMTBLMEntity = (UOMTBLMEntity)objEntityContainer[0];
					if (oUOMTBLMEntity.Verified)
					{
						_Entity.UOM_CODE = oUOMTBLMEntity.UOM_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
					}
				}
			}			if ( ! Util.IsNullOrEmpty(_Entity.PU_UOM_CODE) )
			{
				// PU_UOM_CODE is matched against the same unit table, under that table's UOM_CODE
				// column, but any error is reported under the PU_UOM_CODE field name so the caller
				// can point at the right input.
				objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("UOM_CODE", _Entity.PU_UOM_CODE);

   				_DataPermission.TABLE_NAME = "UOMTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("PU_UOM_CODE", "DataNotFd", _Entity.PU_UOM_CODE));
				}
				else
				{
					UOMTBLMEntity oUOMTBLMEntity = (UOMTBLMEntity)objEntityContainer[0];
					if (oUOMTBLMEntity.Verified)
					{
						_Entity.PU_UOM_CODE = oUOMTBLMEntity.UOM_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("PU_UOM_CODE", "DataNotFd", _Entity.PU_UOM_CODE));
					}
				}
			}
			
			if ( ! Util.IsNullOrEmpty(_Entity.CCY_CODE) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(CCYRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("CCY_CODE", _Entity.CCY_CODE);

   				_DataPermission.TABLE_NAME = "CCYRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("CCY_CODE", "DataNotFd", _Entity.CCY_CODE));
				}
				else
				{
					CCYRTBMEntity oCCYRTBMEntity = (CCYRTBMEntity)objEntityContainer[0];
					if (oCCYRTBMEntity.Verified)
					{
						_Entity.CCY_CODE = oCCYRTBMEntity.CCY_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("CCY_CODE", "DataNotFd", _Entity.CCY_CODE));
					}
				}
			}			if ( ! Util.IsNullOrEmpty(_Entity.BUYER_CODE) )
			{
				// BUYER_CODE is optional. Default may already have copied it from the vendor
				// record before Verify sees it.
				objRetrieveEntity = new CriteriaRetrieve(typeof(BUYERTMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("BUYER_CODE", _Entity.BUYER_CODE);

   				_DataPermission.TABLE_NAME = "BUYERTM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("BUYER_CODE", "DataNotFd", _Entity.BUYER_CODE));
				}
				else
				{
					BUYERTMEntity oBUYERTMEntity = (BUYERTMEntity)objEntityContainer[0];
					if (oBUYERTMEntity.Verified)
					{
						_Entity.BUYER_CODE = oBUYERTMEntity.BUYER_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("BUYER_CODE", "DataNotFd", _Entity.BUYER_CODE));
					}
				}
			}
			
			if ( ! Util.IsNullOrEmpty(_Entity.DELY_CODE) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(DELYTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("DELY_CODE", _Entity.DELY_CODE);

   				_DataPermission.TABLE_NAME = "DELYTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("DELY_CODE", "DataNotFd", _Entity.DELY_CODE));
				}
				else
				{
					DELYTBMEntity oDELYTBMEntity = (DELYTBMEntity)objEntityContainer[0];
					if (oDELYTBMEntity.Verified)
					{
						_Entity.DELY_CODE = oDELYTBMEntity.DELY_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("DELY_CODE", "DataNotFd", _Entity.DELY_CODE));
					}
				}
			}			if ( ! Util.IsNullOrEmpty(_Entity.CTR_CODE) )
			{
				// CTR_CODE is looked up in CENTERM and is optional like COMP_CODE.
				objRetrieveEntity = new CriteriaRetrieve(typeof(CENTERMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("CTR_CODE", _Entity.CTR_CODE);

   				_DataPermission.TABLE_NAME = "CENTERM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count == 0)
				{
					_Entity.Exceptions.Add(new LogisticException("CTR_CODE", "DataNotFd", _Entity.CTR_CODE));
				}
				else
				{
					CENTERMEntity oCENTERMEntity = (CENTERMEntity)objEntityContainer[0];
					if (oCENTERMEntity.Verified)
					{
						_Entity.CTR_CODE = oCENTERMEntity.CTR_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("CTR_CODE", "DataNotFd", _Entity.CTR_CODE));
					}
				}
			}						

			return _Entity;
		}
		
		/// <summary>
		/// Verify returns the object it was given, so the new list holds the same entities, now
		/// checked and changed in place, in input order. An empty input gives an empty list.
		/// </summary>
		public List<UID02809BE> Verify(List<UID02809BE> _Entitys)
		{
			List<UID02809BE> _NewEntitys = new List<UID02809BE>();
			foreach (UID02809BE _Entity in _Entitys)
			{
				_NewEntitys.Add(Verify( _Entity));
			}
			return _NewEntitys;
		}

		/// <summary>
		/// Runs in two stages. First every field passes through objDefault.getDefault with its own
		/// name and current value and takes whatever that returns. Then the header, vendor and item
		/// master rows overwrite the related fields. Because the lookups run second, master data
		/// wins over configured defaults. Unlike Verify, a missing master row adds no exception and
		/// simply leaves the fields as they are.
		/// </summary>
		public UID02809BE Default(UID02809BE _Entity)
		{
			_Entity.SERIAL_NO = objDefault.getDefault("SERIAL_NO", _Entity.SERIAL_NO);
			_Entity.PPO_DT = objDefault.getDefault("PPO_DT", _Entity.PPO_DT);
			_Entity.COMP_CODE = objDefault.getDefault("COMP_CODE", _Entity.COMP_CODE);
			_Entity.VEN_CODE = objDefault.getDefault("VEN_CODE", _Entity.VEN_CODE);
			_Entity.VEN_NAME01 = objDefault.getDefault("VEN_NAME01", _Entity.VEN_NAME01);
			_Entity.ITEM_NO = objDefault.getDefault("ITEM_NO", _Entity.ITEM_NO);
			_Entity.ITEM_NAME01 = objDefault.getDefault("ITEM_NAME01", _Entity.ITEM_NAME01);
			_Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
			_Entity.ITEM_NAME02 = objDefault.getDefault("ITEM_NAME02", _Entity.ITEM_NAME02);
			_Entity.PU_REQ_QTY = objDefault.getDefault("PU_REQ_QTY", _Entity.PU_REQ_QTY);
			_Entity.PU_UNIT_PRICE = objDefault.getDefault("PU_UNIT_PRICE", _Entity.PU_UNIT_PRICE);
			_Entity.PU_UOM_CODE = objDefault.getDefault("PU_UOM_CODE", _Entity.PU_UOM_CODE);
			_Entity.PPO_REQ_QTY = objDefault.getDefault("PPO_REQ_QTY", _Entity.PPO_REQ_QTY);
			_Entity.PPO_UNIT_PRICE = objDefault.getDefault("PPO_UNIT_PRICE", _Entity.PPO_UNIT_PRICE);
			_Entity.UOM_XCHG = objDefault.getDefault("UOM_XCHG", _Entity.UOM_XCHG);
			_Entity.PPO_REQ_DATE = objDefault.getDefault("PPO_REQ_DATE", _Entity.PPO_REQ_DATE);
			_Entity.CCY_CODE = objDefault.getDefault("CCY_CODE", _Entity.CCY_CODE);
			_Entity.BUYER_CODE = objDefault.getDefault("BUYER_CODE", _Entity.BUYER_CODE);
			_Entity.DELY_CODE = objDefault.getDefault("DELY_CODE", _Entity.DELY_CODE);
			_Entity.CTR_CODE = objDefault.getDefault("CTR_CODE", _Entity.CTR_CODE);
			_Entity.ACCEPT_BIT = objDefault.getDefault("ACCEPT_BIT", _Entity.ACCEPT_BIT);
			_Entity.PPO_DT_RMKS = objDefault.getDefault("PPO_DT_RMKS", _Entity.PPO_DT_RMKS);
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PPO_NO=" + _Entity.PPO_NO);
			// Only a Verified header row contributes. It supplies COMP_CODE, so the company
			// follows the header row whenever PPO_NO is known.
			if (!Util.IsNullOrEmpty(_Entity.PPO_NO) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PPOHDTMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PPO_NO", _Entity.PPO_NO);

   				_DataPermission.TABLE_NAME = "PPOHDTM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PPOHDTM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					PPOHDTMEntity oPPOHDTMEntity = (PPOHDTMEntity)objEntityContainer[0];
					if (oPPOHDTMEntity.Verified)
					{
						_Entity.PPO_NO = oPPOHDTMEntity.PPO_NO;
					_Entity.COMP_CODE = oPPOHDTMEntity.COMP_CODE;
						
					}
				}
			}

					
			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE=" + _Entity.VEN_CODE);
			// The vendor row replaces BUYER_CODE and CCY_CODE even if the caller entered them;
			// CCY_CODE comes from the vendor's VEN_CCY. For example, a vendor whose VEN_CCY is X
			// sets CCY_CODE to X over any typed value.
			if (!Util.IsNullOrEmpty( _Entity.VEN_CODE ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);

   				_DataPermission.TABLE_NAME = "VENRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					VENRTBMEntity oVENRTBMEntity = (VENRTBMEntity)objEntityContainer[0];
					if (oVENRTBMEntity.Verified)
					{
						_Entity.VEN_CODE = oVENRTBMEntity.VEN_CODE;
					_Entity.BUYER_CODE = oVENRTBMEntity.BUYER_CODE;
					_Entity.CCY_CODE = oVENRTBMEntity.VEN_CCY;
					_Entity.VEN_NAME01 = oVENRTBMEntity.VEN_NAME01;
						
					}
				}
			}

			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
			// The item row sets both UOM_CODE and PU_UOM_CODE to the part's UOM_CODE, so the
			// purchase unit starts equal to the stock unit.
			if (!Util.IsNullOrEmpty( _Entity.ITEM_NO ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					_Entity.ITEM_NAME01 = oPARTBLMEntity.ITEM_NAME01;
					_Entity.ITEM_NAME02 = oPARTBLMEntity.ITEM_NAME02;
					_Entity.PU_UOM_CODE = oPARTBLMEntity.UOM_CODE;
					_Entity.UOM_CODE = oPARTBLMEntity.UOM_CODE;
						
					}
				}
			}
			return _Entity;
		}

		/// <summary>
		/// Applies the single-entity Default to each element in order and returns them in a new
		/// list. The entities themselves are the same objects, changed in place.
		/// </summary>
		public List<UID02809BE> Default(List<UID02809BE> _Entitys)
		{
			List<UID02809BE> _NewEntitys = new List<UID02809BE>();
			foreach (UID02809BE _Entity in _Entitys)
			{
				_NewEntitys.Add(Default( _Entity));
			}
			return _NewEntitys;
		}
		
		/// <summary>
		/// Builds a grid of rows for the screen. It loads the stored query definition, adds up to
		/// three caller filters, runs the SQL and copies each row into a Wxf table declared from
		/// the query's attribute mappings. Each grid row also gets a PK_DATA key built from its
		/// primary-key columns.
		/// </summary>
		public UID02809BE Search(XEventArgs objEventArgs, UID02809BE _Entity)
		{
			// Without ACCESS right the method returns at once with NotAccessRight, and _Entity.Wxf
			// stays unset.
			if ( ! _DocsPermission.AccessRight("UID02809B", ZZLOGON_ID, "ACCESS") )
			{
				_Entity.Exceptions.Add(new LogisticException("UID02809B", "NotAccessRight", ""));
				return _Entity;
			}
			
			ZZSQLStatement objSQLStatement = new ZZSQLStatement();
			objSQLStatement.Trans = Trans;
			objSQLStatement.UID_CODE = "UID02809B";
			objSQLStatement.ZZLiveBlock = ZZLiveBlock;
			// Both the query's Restrict and the reader's Top are one more than the requested
			// count. For example, Top 20 reads at most 21 rows.
			objSQLStatement.Restrict = objEventArgs.Top + 1;
			objSQLStatement.Process("QID02809B");
			ZZQLite oZZQLite = objSQLStatement.oZZQLite;
			// Three filter slots from the event data, pairs T1/V1, T2/V2 and T3/V3, go to
			// AddXWhereClause before Make produces the final SQLStatement text.
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
			oZZQLite.Make();
			QueryRows oQueryRows = new QueryRows(Trans);
			oQueryRows.CommandText = oZZQLite.SQLStatement;
			oQueryRows.Top = objEventArgs.Top + 1;
			oQueryRows.Open();
			
			Wxf oWxf = new Wxf();
			// The columns must be declared between XDeclareStart and XDeclareFinal before the
			// first AddNew, in the same order as AttributeMappings.
			oWxf.XDeclareStart();
			foreach ( AttributeMapping oAttributeMapping in oZZQLite.AttributeMappings)
			{
				oWxf.XDeclare(oAttributeMapping);
			}
			oWxf.XDeclareFinal();

			ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
			oZZCOLUMN.Trans = Trans;

			while (!oQueryRows.EOF)
			{
				string UI_KEY = "";
				oWxf.AddNew();
				int i = 0;
				// Column index i advances once per mapping, so the SQL's select order has to match
				// the order of AttributeMappings or values land under the wrong names.
				foreach ( AttributeMapping oAttributeMapping in oZZQLite.AttributeMappings)
				{
					object valueV;
					
				valueV = oQueryRows[i];
				oWxf[oAttributeMapping.Name] = valueV;


					// getDefault loads column metadata for this table and column, and
					// PK_COLUMN_BIT then tells whether the column joins the row key.
					oZZCOLUMN.getDefault(oAttributeMapping.TableName, oAttributeMapping.ColumnName);
					if (oZZCOLUMN.PK_COLUMN_BIT)
					{
						// Each key column is encoded as ColumnName=value, and the encoded parts
						// are joined with a pipe. For example, key columns A and B give
						// Base64Encoder("A=1") + "|" + Base64Encoder("B=2"). A row with no key
						// columns gets an empty PK_DATA.
						if (UI_KEY != "")
						{
							UI_KEY += "|";
						}
						UI_KEY += ZZGeneral.Base64Encoder(oAttributeMapping.ColumnName + "=" + valueV);
					}
					i++;
				}
				oWxf.PK_DATA = UI_KEY;
				oWxf.Update();
				oQueryRows.MoveNext();
			}
			oQueryRows.Close();
			_Entity.Wxf = oWxf;
			return _Entity;
		}

		/// <summary>
		/// Moves through PPODTLM by PPO_DT according to UDEF_CODE. It queries up to Top rows under
		/// the navigation condition, the user's access condition and, when given, PPO_NO. Only the
		/// first returned row is copied into the entity, which is then marked Verified.
		/// </summary>
		public UID02809BE Retrieves(XEventArgs objEventArgs, UID02809BE _Entity)
		{
			if ( ! _DocsPermission.AccessRight("UID02809B", ZZLOGON_ID, "ACCESS") )
			{
				_Entity.Exceptions.Add(new LogisticException("UID02809B", "NotAccessRight", ""));
				return _Entity;
			}
      		List<UID02809BE> oUID02809BEs = new List<UID02809BE>();
    		CriteriaRetrieve oCriteriaRetrieve = new CriteriaRetrieve(typeof(PPODTLMEntity)); oCriteriaRetrieve.Top = objEventArgs.Top;
    		objCondition = oCriteriaRetrieve.NewCondition();
    		// isAsc reverses every direction below. With descending order, NEXT looks for smaller
    		// PPO_DT values and PREV for larger ones.
    		bool isAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");
    		switch (objEventArgs.UDEF_CODE)
			{
			// FIRST and LAST add no condition and only flip the sort, so the first row returned is
			// the lowest or the highest PPO_DT the user may see.
			case "FIRST" : 				oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			case "LAST" : oCriteriaRetrieve.OrderBy("PPO_DT", ! isAsc);
				break;
			case "NEXT" : 
				// NEXT starts from P_DATA when it is not empty and otherwise from the current
				// PPO_DT. For example, with ascending order and PPO_DT 0005, the condition becomes
				// PPO_DT > 0005 sorted ascending, and the first row is the next key.
				if( _Entity.P_DATA == "" )
				{
					if (isAsc)
					{
						objCondition.GreaterThan("PPO_DT", _Entity.PPO_DT);
					}
					else
					{
						objCondition.LessThan("PPO_DT", _Entity.PPO_DT);
					}
				}
				else
				if (isAsc)
				{
					objCondition.GreaterThan("PPO_DT", _Entity.P_DATA);
				}
				else
				{
					objCondition.LessThan("PPO_DT", _Entity.P_DATA);
				}
				oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			case "PREV" :
				// PREV sorts the opposite way, so the first row returned is the key just before
				// the current one rather than the very first key.
				if (isAsc)
				{
					objCondition.LessThan("PPO_DT", _Entity.PPO_DT);
				}
				else
				{
					objCondition.GreaterThan("PPO_DT", _Entity.PPO_DT);
				}
				oCriteriaRetrieve.OrderBy("PPO_DT", !isAsc);
				break;
			case "CANCEL" : oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			case "LOOKUP" :
				ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
				ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
				// A single search value is matched against every column in the semicolon-separated
				// list. The trailing semicolon makes Split end with an empty element, so "A;B"
				// becomes "A", "B" and "".
				string LOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
				string LOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];
				LOOKUP_COLUMN_NAME += ";";
				foreach (string _LOOKUP_COLUMN_NAME in LOOKUP_COLUMN_NAME.Split(';'))
				{
					// When the event data holds more than one entry, each column's expression is
					// placed in its own nested condition created from objCondition; otherwise the
					// expressions are added to objCondition directly.
					if( objEventArgs.Data.Count > 1 ) 
					{
						Condition oCondition = objCondition.NewCondition();
						oCondition.Expression(_LOOKUP_COLUMN_NAME, LOOKUP_DATA);
					}
					else
					{
						objCondition.Expression(_LOOKUP_COLUMN_NAME, LOOKUP_DATA);
					}
				}
				oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			case "ACTIVETAB" :
				// ACTIVETAB and the default case pin the exact PPO_DT when one is given. With an
				// empty PPO_DT they fall back to the first row in sort order.
				if (_Entity.PPO_DT != "") objCondition.Equals("PPO_DT", _Entity.PPO_DT);
				oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			default :
				if (_Entity.PPO_DT != "") objCondition.Equals("PPO_DT", _Entity.PPO_DT);
				oCriteriaRetrieve.OrderBy("PPO_DT", isAsc);
				break;
			}
			// The access condition is added to the navigation condition for whatever table
			// _DataPermission names at this point. The PPO_NO filter comes after it, so browsing
			// stays inside one header when PPO_NO is set.
			_DataPermission.AccessCondition(objCondition);
			if (!Util.IsNullOrEmpty(_Entity.PPO_NO))
			{
				objCondition.Equals("PPO_NO", _Entity.PPO_NO);
			}
			List<PPODTLMEntity> oPPODTLMEntitys = Trans.RetrieveEntitys<PPODTLMEntity>(oCriteriaRetrieve);
			ZZTrace.Debug(ZFILE_NAME, "...123456...[" + oPPODTLMEntitys.Count);
			// An empty result maps to a different outcome per action. NEXT returns DataEOF, PREV
			// returns DataBOF, and FIRST or LAST return DataBlank. LOOKUP and ACTIVETAB leave the
			// entity untouched. CANCEL only marks the entity Verified, and any other action does
			// nothing.
			if (oPPODTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataEOF", "DataEOF"));
				return _Entity;
			}
			else
			if (oPPODTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataBOF", "DataBOF"));
				return _Entity;
			}
			else
			if (oPPODTLMEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST") )
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataBlank", "DataBlank"));
				return _Entity;
			}
			else
			if (oPPODTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP") 
			{
			}
			else
			if (oPPODTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
			{
			}
			else
			if (oPPODTLMEntitys.Count == 0)
			{
				if (objEventArgs.UDEF_CODE == "CANCEL")
				{
					_Entity.DATA_STATUS_CODE = "Verified";
				}
			}
			else
			{
				PPODTLMEntity oPPODTLMEntity = oPPODTLMEntitys[0];
				
				ZZTrace.IXLELIN_DEBUG_LOG = true;
				// The stored row replaces every input field, including the audit stamps and the
				// six security codes, which are copied into their U-prefixed counterparts.
				_Entity.PPO_NO = oPPODTLMEntity.PPO_NO;
				_Entity.SERIAL_NO = oPPODTLMEntity.SERIAL_NO;
				_Entity.PPO_DT = oPPODTLMEntity.PPO_DT;
				_Entity.COMP_CODE = oPPODTLMEntity.COMP_CODE;
				_Entity.VEN_CODE = oPPODTLMEntity.VEN_CODE;
				_Entity.ITEM_NO = oPPODTLMEntity.ITEM_NO;
				_Entity.UOM_CODE = oPPODTLMEntity.UOM_CODE;
				_Entity.PU_REQ_QTY = oPPODTLMEntity.PU_REQ_QTY;
				_Entity.PU_UNIT_PRICE = oPPODTLMEntity.PU_UNIT_PRICE;
				_Entity.PU_UOM_CODE = oPPODTLMEntity.PU_UOM_CODE;
				_Entity.PPO_REQ_QTY = oPPODTLMEntity.PPO_REQ_QTY;
				_Entity.PPO_UNIT_PRICE = oPPODTLMEntity.PPO_UNIT_PRICE;
				_Entity.UOM_XCHG = oPPODTLMEntity.UOM_XCHG;
				_Entity.PPO_REQ_DATE = oPPODTLMEntity.PPO_REQ_DATE;
				_Entity.CCY_CODE = oPPODTLMEntity.CCY_CODE;
				_Entity.BUYER_CODE = oPPODTLMEntity.BUYER_CODE;
				_Entity.DELY_CODE = oPPODTLMEntity.DELY_CODE;
				_Entity.CTR_CODE = oPPODTLMEntity.CTR_CODE;
				_Entity.ACCEPT_BIT = oPPODTLMEntity.ACCEPT_BIT;
				_Entity.PPO_DT_RMKS = oPPODTLMEntity.PPO_DT_RMKS;
				_Entity.UZADD_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZADD_DATE);
				_Entity.UZADD_USER = oPPODTLMEntity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZCHG_DATE);
				_Entity.UZCHG_USER = oPPODTLMEntity.ZCHG_USER;
				_Entity.USECURITY_CODE1 = oPPODTLMEntity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = oPPODTLMEntity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = oPPODTLMEntity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = oPPODTLMEntity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = oPPODTLMEntity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = oPPODTLMEntity.ZSECURITY_CODE6;
				ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE=" + _Entity.VEN_CODE);
			// The vendor and item lookups run after the copy only to fill the display names and
			// units. Here the vendor does not overwrite BUYER_CODE or CCY_CODE, unlike in Default.
			if (!Util.IsNullOrEmpty( _Entity.VEN_CODE ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);

   				_DataPermission.TABLE_NAME = "VENRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					VENRTBMEntity oVENRTBMEntity = (VENRTBMEntity)objEntityContainer[0];
					if (oVENRTBMEntity.Verified)
					{
						_Entity.VEN_CODE = oVENRTBMEntity.VEN_CODE;
					_Entity.VEN_NAME01 = oVENRTBMEntity.VEN_NAME01;
						
					}
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
			if (!Util.IsNullOrEmpty( _Entity.ITEM_NO ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					_Entity.ITEM_NAME01 = oPARTBLMEntity.ITEM_NAME01;
					_Entity.ITEM_NAME02 = oPARTBLMEntity.ITEM_NAME02;
					_Entity.PU_UOM_CODE = oPARTBLMEntity.UOM_CODE;
					_Entity.UOM_CODE = oPARTBLMEntity.UOM_CODE;
						
					}
				}
			}
				
				// Verified is set only on this branch, where a row was actually loaded.
				_Entity.DATA_STATUS_CODE = "Verified";
			}
			return _Entity;
		}
		
		/// <summary>
		/// Inserts one detail row. Verify must pass first. A new PPO_DT and serial number are then
		/// drawn for the given PPO_NO, and the row is saved with creation audit data and security
		/// codes. Any PPO_DT the caller sent is replaced by the generated one.
		/// </summary>
		public UID02809BE AddNew(UID02809BE _Entity)
		{
			if ( ! _DocsPermission.AccessRight("UID02809B", ZZLOGON_ID, "ADDNEW") )
			{
				_Entity.Exceptions.Add(new LogisticException("UID02809B", "NotAddnewRight", ""));
				return _Entity;
			}

			_Entity.ATVT_CODE = "ADDNEW";
			// Verify may rewrite codes to their stored spelling, and any error stops the insert
			// before a key number is drawn.
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}
			
			PPODTLMEntity oPPODTLMEntity = new PPODTLMEntity();

			// The key library is linked to PPO_NO, so numbering runs per header. LAST_NO becomes
			// SERIAL_NO and DT_NO becomes the new PPO_DT.
			ZZHDKeyLib objHDKeyLib = new ZZHDKeyLib();
			objHDKeyLib.Trans = Trans;
			objHDKeyLib.LNK_COLUMN("PPO_NO", _Entity.PPO_NO);
			objHDKeyLib.LNK_COLUMN_VALUE = _Entity.PPO_NO;
			objHDKeyLib.PREFIX_CODE = "UID02809B";
			objHDKeyLib.getSerial("PPODTLM");
			int SERIAL_NO = objHDKeyLib.LAST_NO;
			_Entity.PPO_DT = objHDKeyLib.DT_NO;

			oPPODTLMEntity.PPO_DT = _Entity.PPO_DT;

			// RetrieveEntity loads by the PPO_DT just set. If it comes back Verified, a row with
			// that key already exists and the insert is refused with DataExist.
			Trans.RetrieveEntity(oPPODTLMEntity);
			if (oPPODTLMEntity.Verified)
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataExist", _Entity.PPO_DT));
				return _Entity;
			}

			oPPODTLMEntity.ZADD_DATE = DateTime.Now;
			oPPODTLMEntity.ZADD_USER = ZZLOGON_ID;

				// TABLE_NAME is set back to PPODTLM because Verify left it pointing at the last
				// lookup table. DataAccessRight then recomputes ACCESS_AUTH, which supplies the
				// six security codes and the security right stamped on the new row.
				_DataPermission.TABLE_NAME = "PPODTLM";
				_DataPermission.DataAccessRight();
				oPPODTLMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
				oPPODTLMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
				oPPODTLMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
				oPPODTLMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
				oPPODTLMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
				oPPODTLMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
				oPPODTLMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
				
				_Entity.UZADD_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZADD_DATE);
				_Entity.UZADD_USER = oPPODTLMEntity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZCHG_DATE);
				_Entity.UZCHG_USER = oPPODTLMEntity.ZCHG_USER;
				_Entity.USECURITY_CODE1 = oPPODTLMEntity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = oPPODTLMEntity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = oPPODTLMEntity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = oPPODTLMEntity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = oPPODTLMEntity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = oPPODTLMEntity.ZSECURITY_CODE6;


				// Derived values are computed twice. The second pass runs after a zero UOM_XCHG is
				// replaced by 1, so the stored numbers always use the final factor. For example,
				// PU_REQ_QTY 5, PU_UNIT_PRICE 2.5 and UOM_XCHG 12 give PPO_REQ_QTY 60 and
				// PPO_UNIT_PRICE 30, and the same inputs with UOM_XCHG 0 give 5 and 2.5.
				_Entity.PPO_REQ_QTY = _Entity.PU_REQ_QTY * _Entity.UOM_XCHG;
				_Entity.PPO_UNIT_PRICE = _Entity.PU_UNIT_PRICE * _Entity.UOM_XCHG;
				// A blank purchase unit falls back to the stock unit before saving.
				if (_Entity.PU_UOM_CODE == "") { _Entity.PU_UOM_CODE = _Entity.UOM_CODE; }
				
				if (_Entity.UOM_XCHG == 0) { _Entity.UOM_XCHG = 1; }
				_Entity.PPO_REQ_QTY = _Entity.PU_REQ_QTY * _Entity.UOM_XCHG;
				_Entity.PPO_UNIT_PRICE = _Entity.PU_UNIT_PRICE * _Entity.UOM_XCHG;
				oPPODTLMEntity.PPO_NO = _Entity.PPO_NO;
				oPPODTLMEntity.PPO_DT = _Entity.PPO_DT;
				oPPODTLMEntity.COMP_CODE = _Entity.COMP_CODE;
				oPPODTLMEntity.VEN_CODE = _Entity.VEN_CODE;
				oPPODTLMEntity.ITEM_NO = _Entity.ITEM_NO;
				oPPODTLMEntity.UOM_CODE = _Entity.UOM_CODE;
				oPPODTLMEntity.PU_REQ_QTY = _Entity.PU_REQ_QTY;
				oPPODTLMEntity.PU_UNIT_PRICE = _Entity.PU_UNIT_PRICE;
				oPPODTLMEntity.PU_UOM_CODE = _Entity.PU_UOM_CODE;
				oPPODTLMEntity.PPO_REQ_QTY = _Entity.PPO_REQ_QTY;
				oPPODTLMEntity.PPO_UNIT_PRICE = _Entity.PPO_UNIT_PRICE;
				oPPODTLMEntity.UOM_XCHG = _Entity.UOM_XCHG;
				oPPODTLMEntity.PPO_REQ_DATE = _Entity.PPO_REQ_DATE;
				oPPODTLMEntity.CCY_CODE = _Entity.CCY_CODE;
				oPPODTLMEntity.BUYER_CODE = _Entity.BUYER_CODE;
				oPPODTLMEntity.DELY_CODE = _Entity.DELY_CODE;
				oPPODTLMEntity.CTR_CODE = _Entity.CTR_CODE;
				oPPODTLMEntity.ACCEPT_BIT = _Entity.ACCEPT_BIT;
				oPPODTLMEntity.PPO_DT_RMKS = _Entity.PPO_DT_RMKS;
				oPPODTLMEntity.SERIAL_NO = SERIAL_NO;
				_Entity.SERIAL_NO = SERIAL_NO;
				// This save commits the row. The lookups that follow change only the returned
				// entity, not what was stored.
				Trans.SaveChanges(oPPODTLMEntity);

			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE=" + _Entity.VEN_CODE);
			if (!Util.IsNullOrEmpty( _Entity.VEN_CODE ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);

   				_DataPermission.TABLE_NAME = "VENRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					VENRTBMEntity oVENRTBMEntity = (VENRTBMEntity)objEntityContainer[0];
					if (oVENRTBMEntity.Verified)
					{
						_Entity.VEN_CODE = oVENRTBMEntity.VEN_CODE;
					_Entity.VEN_NAME01 = oVENRTBMEntity.VEN_NAME01;
						
					}
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
			// The item lookup after saving sets UOM_CODE and PU_UOM_CODE on the returned entity to
			// the part's unit, which can differ from the units just saved.
			if (!Util.IsNullOrEmpty( _Entity.ITEM_NO ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					_Entity.ITEM_NAME01 = oPARTBLMEntity.ITEM_NAME01;
					_Entity.ITEM_NAME02 = oPARTBLMEntity.ITEM_NAME02;
					_Entity.PU_UOM_CODE = oPARTBLMEntity.UOM_CODE;
					_Entity.UOM_CODE = oPARTBLMEntity.UOM_CODE;
						
					}
				}
			}
			_Entity.DATA_STATUS_CODE = "Verified";
			return _Entity;
		}

		
		/// <summary>
		/// Rewrites an existing detail row found by PPO_DT. A blank PPO_DT, a failed Verify, no row
		/// or an unverified row all end without a save. A successful save stamps the change date
		/// and user and recomputes the derived quantity and price.
		/// </summary>
		public UID02809BE Update(UID02809BE _Entity)
		{
			if ( ! _DocsPermission.AccessRight("UID02809B", ZZLOGON_ID, "UPDATE") )
			{
				_Entity.Exceptions.Add(new LogisticException("UID02809B", "NotUpdateRight", ""));
				return _Entity;
			}

			_Entity.ATVT_CODE = "UPDATE";
			// A blank PPO_DT adds DataMiss but does not return. Verify still runs so its errors
			// are reported together, and the non-empty Exceptions list then stops the update.
			if (_Entity.PPO_DT == "")
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataMiss", ""));
			}
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}

			objRetrieveEntity = new CriteriaRetrieve(typeof(PPODTLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("PPO_DT", _Entity.PPO_DT);

			_DataPermission.TABLE_NAME = "PPODTLM";
			// UpdateCondition limits the lookup to rows this user may change. A row outside those
			// rights is not returned, and the caller sees DataNotFd.
			_DataPermission.UpdateCondition(objCondition);
			EntityObject oEntityObject = Trans.RetrieveEntity(objRetrieveEntity);
			if ( oEntityObject != null )
			{
				PPODTLMEntity oPPODTLMEntity = (PPODTLMEntity)oEntityObject;
				if (oPPODTLMEntity.Verified)
				{
				oPPODTLMEntity.ZCHG_DATE = DateTime.Now;
				oPPODTLMEntity.ZCHG_USER = ZZLOGON_ID;

				// The same zero-to-1 rule and formulas as AddNew apply, but a blank PU_UOM_CODE is
				// saved as it is, with no fallback to UOM_CODE.
				if (_Entity.UOM_XCHG == 0) { _Entity.UOM_XCHG = 1; }
				_Entity.PPO_REQ_QTY = _Entity.PU_REQ_QTY * _Entity.UOM_XCHG;
				_Entity.PPO_UNIT_PRICE = _Entity.PU_UNIT_PRICE * _Entity.UOM_XCHG;
				oPPODTLMEntity.PPO_NO = _Entity.PPO_NO;
				oPPODTLMEntity.PPO_DT = _Entity.PPO_DT;
				oPPODTLMEntity.COMP_CODE = _Entity.COMP_CODE;
				oPPODTLMEntity.VEN_CODE = _Entity.VEN_CODE;
				oPPODTLMEntity.ITEM_NO = _Entity.ITEM_NO;
				oPPODTLMEntity.UOM_CODE = _Entity.UOM_CODE;
				oPPODTLMEntity.PU_REQ_QTY = _Entity.PU_REQ_QTY;
				oPPODTLMEntity.PU_UNIT_PRICE = _Entity.PU_UNIT_PRICE;
				oPPODTLMEntity.PU_UOM_CODE = _Entity.PU_UOM_CODE;
				oPPODTLMEntity.PPO_REQ_QTY = _Entity.PPO_REQ_QTY;
				oPPODTLMEntity.PPO_UNIT_PRICE = _Entity.PPO_UNIT_PRICE;
				oPPODTLMEntity.UOM_XCHG = _Entity.UOM_XCHG;
				oPPODTLMEntity.PPO_REQ_DATE = _Entity.PPO_REQ_DATE;
				oPPODTLMEntity.CCY_CODE = _Entity.CCY_CODE;
				oPPODTLMEntity.BUYER_CODE = _Entity.BUYER_CODE;
				oPPODTLMEntity.DELY_CODE = _Entity.DELY_CODE;
				oPPODTLMEntity.CTR_CODE = _Entity.CTR_CODE;
				oPPODTLMEntity.ACCEPT_BIT = _Entity.ACCEPT_BIT;
				oPPODTLMEntity.PPO_DT_RMKS = _Entity.PPO_DT_RMKS;
				Trans.SaveChanges(oPPODTLMEntity);
			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE=" + _Entity.VEN_CODE);
			if (!Util.IsNullOrEmpty( _Entity.VEN_CODE ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);

   				_DataPermission.TABLE_NAME = "VENRTBM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					VENRTBMEntity oVENRTBMEntity = (VENRTBMEntity)objEntityContainer[0];
					if (oVENRTBMEntity.Verified)
					{
						_Entity.VEN_CODE = oVENRTBMEntity.VEN_CODE;
					_Entity.VEN_NAME01 = oVENRTBMEntity.VEN_NAME01;
						
					}
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
			if (!Util.IsNullOrEmpty( _Entity.ITEM_NO ) )
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity)); objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);

   				_DataPermission.TABLE_NAME = "PARTBLM";
				_DataPermission.AccessCondition(objCondition);

				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count > 0)
				{
					PARTBLMEntity oPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
					if (oPARTBLMEntity.Verified)
					{
						_Entity.ITEM_NO = oPARTBLMEntity.ITEM_NO;
					_Entity.ITEM_NAME01 = oPARTBLMEntity.ITEM_NAME01;
					_Entity.ITEM_NAME02 = oPARTBLMEntity.ITEM_NAME02;
					_Entity.PU_UOM_CODE = oPARTBLMEntity.UOM_CODE;
					_Entity.UOM_CODE = oPARTBLMEntity.UOM_CODE;
						
					}
				}
			}
				// Audit and security fields are read from the row after the save, so UZCHG_DATE
				// shows the change time just stamped while the creation stamps are kept.
				_Entity.UZADD_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZADD_DATE);
				_Entity.UZADD_USER = oPPODTLMEntity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(oPPODTLMEntity.ZCHG_DATE);
				_Entity.UZCHG_USER = oPPODTLMEntity.ZCHG_USER;
				_Entity.USECURITY_CODE1 = oPPODTLMEntity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = oPPODTLMEntity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = oPPODTLMEntity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = oPPODTLMEntity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = oPPODTLMEntity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = oPPODTLMEntity.ZSECURITY_CODE6;
				_Entity.DATA_STATUS_CODE = "Verified";
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataNotFd", ""));
				}
			}
			else
			{
				// Both the missing-row case and the unverified-row case report DataNotFd with an
				// empty value, so callers cannot tell them apart.
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataNotFd", ""));
			}
			return _Entity;
		}
		
		/// <summary>
		/// Removes the row with the given PPO_DT. Unlike Update it checks only the key, does not
		/// call Verify, and returns at once when PPO_DT is blank.
		/// </summary>
		public UID02809BE Delete(UID02809BE _Entity)
		{
			if ( ! _DocsPermission.AccessRight("UID02809B", ZZLOGON_ID, "DELETE") )
			{
				_Entity.Exceptions.Add(new LogisticException("UID02809B", "NotDeleteRight", ""));
				return _Entity;
			}

			_Entity.ATVT_CODE = "DELETE";
			if (_Entity.PPO_DT == "")
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataMiss", ""));
				return _Entity;
			}

			objRetrieveEntity = new CriteriaRetrieve(typeof(PPODTLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("PPO_DT", _Entity.PPO_DT);

			// DeleteCondition restricts the lookup to rows the user may delete, so a row outside
			// those rights shows up as DataNotFd.
			_DataPermission.DeleteCondition(objCondition);
			EntityObject oEntityObject = Trans.RetrieveEntity(objRetrieveEntity);
			if ( oEntityObject != null )
			{
				if ( oEntityObject.Verified )
				{
					Trans.DeleteEntity(oEntityObject);
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataNotFd", ""));
					return _Entity;
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("PPO_DT", "DataNotFd", ""));
			}
			return _Entity;
		}

		/// <summary>
		/// Returns the entity it was given without changing it.
		/// </summary>
		public UID02809BE UserDefine(XEventArgs cMethod, UID02809BE _Entity)
		{

			return _Entity;
		}
		
	}
}
