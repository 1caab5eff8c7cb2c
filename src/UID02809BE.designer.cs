using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	public class UID02809BE : EntityObject
	{
		#region "Persistance Attribute"

		private String _PPO_NO = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_NO")]
		public String PPO_NO
		{
			get
			{ 
				return _PPO_NO;
			}
			set
			{
				_PPO_NO = value;
			}
		}

		private Int32 _SERIAL_NO = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "SERIAL_NO")]
		public Int32 SERIAL_NO
		{
			get
			{ 
				return _SERIAL_NO;
			}
			set
			{
				_SERIAL_NO = value;
			}
		}

		private String _PPO_DT = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_DT")]
		public String PPO_DT
		{
			get
			{ 
				return _PPO_DT;
			}
			set
			{
				_PPO_DT = value;
			}
		}

		private String _COMP_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "COMP_CODE")]
		public String COMP_CODE
		{
			get
			{ 
				return _COMP_CODE;
			}
			set
			{
				_COMP_CODE = value;
			}
		}

		private String _VEN_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "VEN_CODE")]
		public String VEN_CODE
		{
			get
			{ 
				return _VEN_CODE;
			}
			set
			{
				_VEN_CODE = value;
			}
		}

		private String _VEN_NAME01 = "";

		[AttributeMapping(TableName = "VARIABLE", ColumnName = "VEN_NAME01")]
		public String VEN_NAME01
		{
			get
			{ 
				return _VEN_NAME01;
			}
			set
			{
				_VEN_NAME01 = value;
			}
		}

		private String _ITEM_NO = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ITEM_NO")]
		public String ITEM_NO
		{
			get
			{ 
				return _ITEM_NO;
			}
			set
			{
				_ITEM_NO = value;
			}
		}

		private String _ITEM_NAME01 = "";

		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME01")]
		public String ITEM_NAME01
		{
			get
			{ 
				return _ITEM_NAME01;
			}
			set
			{
				_ITEM_NAME01 = value;
			}
		}

		private String _UOM_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "UOM_CODE")]
		public String UOM_CODE
		{
			get
			{ 
				return _UOM_CODE;
			}
			set
			{
				_UOM_CODE = value;
			}
		}

		private String _ITEM_NAME02 = "";

		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME02")]
		public String ITEM_NAME02
		{
			get
			{ 
				return _ITEM_NAME02;
			}
			set
			{
				_ITEM_NAME02 = value;
			}
		}

		private Decimal _PU_REQ_QTY = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PU_REQ_QTY")]
		public Decimal PU_REQ_QTY
		{
			get
			{ 
				return _PU_REQ_QTY;
			}
			set
			{
				_PU_REQ_QTY = value;
			}
		}

		private Decimal _PU_UNIT_PRICE = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PU_UNIT_PRICE")]
		public Decimal PU_UNIT_PRICE
		{
			get
			{ 
				return _PU_UNIT_PRICE;
			}
			set
			{
				_PU_UNIT_PRICE = value;
			}
		}

		private String _PU_UOM_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PU_UOM_CODE")]
		public String PU_UOM_CODE
		{
			get
			{ 
				return _PU_UOM_CODE;
			}
			set
			{
				_PU_UOM_CODE = value;
			}
		}

		private Decimal _PPO_REQ_QTY = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_REQ_QTY")]
		public Decimal PPO_REQ_QTY
		{
			get
			{ 
				return _PPO_REQ_QTY;
			}
			set
			{
				_PPO_REQ_QTY = value;
			}
		}

		private Decimal _PPO_UNIT_PRICE = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_UNIT_PRICE")]
		public Decimal PPO_UNIT_PRICE
		{
			get
			{ 
				return _PPO_UNIT_PRICE;
			}
			set
			{
				_PPO_UNIT_PRICE = value;
			}
		}

		private Decimal _UOM_XCHG = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "UOM_XCHG")]
		public Decimal UOM_XCHG
		{
			get
			{ 
				return _UOM_XCHG;
			}
			set
			{
				_UOM_XCHG = value;
			}
		}

		private DateTime _PPO_REQ_DATE;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_REQ_DATE")]
		public DateTime PPO_REQ_DATE
		{
			get
			{ 
				return _PPO_REQ_DATE;
			}
			set
			{
				_PPO_REQ_DATE = value;
			}
		}

		private String _CCY_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "CCY_CODE")]
		public String CCY_CODE
		{
			get
			{ 
				return _CCY_CODE;
			}
			set
			{
				_CCY_CODE = value;
			}
		}

		private String _BUYER_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "BUYER_CODE")]
		public String BUYER_CODE
		{
			get
			{ 
				return _BUYER_CODE;
			}
			set
			{
				_BUYER_CODE = value;
			}
		}

		private String _DELY_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "DELY_CODE")]
		public String DELY_CODE
		{
			get
			{ 
				return _DELY_CODE;
			}
			set
			{
				_DELY_CODE = value;
			}
		}

		private String _CTR_CODE = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "CTR_CODE")]
		public String CTR_CODE
		{
			get
			{ 
				return _CTR_CODE;
			}
			set
			{
				_CTR_CODE = value;
			}
		}

		private Boolean _ACCEPT_BIT = false;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ACCEPT_BIT")]
		public Boolean ACCEPT_BIT
		{
			get
			{ 
				return _ACCEPT_BIT;
			}
			set
			{
				_ACCEPT_BIT = value;
			}
		}

		private String _PPO_DT_RMKS = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "PPO_DT_RMKS")]
		public String PPO_DT_RMKS
		{
			get
			{ 
				return _PPO_DT_RMKS;
			}
			set
			{
				_PPO_DT_RMKS = value;
			}
		}

		#endregion

		#region "Logistic Exception" 

		public List<LogisticException> Exceptions = new List<LogisticException>();

		#endregion 
		
		#region "Data Status"

		private String _DATA_ATVT_CODE = "";
		private String _DATA_STATUS_CODE = "Unproven";
		private String _ATVT_CODE = "";
		private String _P_DATA = "";
		private Wxf _Wxf = new Wxf();
		public String DATA_STATUS_CODE
		{
			set { _DATA_STATUS_CODE = value; }
			get { return _DATA_STATUS_CODE; }
		}
		public String DATA_ATVT_CODE
		{
			set { _DATA_ATVT_CODE = value; }
			get { return _DATA_ATVT_CODE; }
		}
		public String ATVT_CODE
		{
			set { _ATVT_CODE = value; }
			get { return _ATVT_CODE; }
		}
		public String P_DATA
		{
			set{ _P_DATA = value;}
			get{ return _P_DATA;}
		}
		public Wxf Wxf
		{
			set { _Wxf = value; }
			get { return _Wxf; }
		}

		#endregion
		
		#region "Entity-Data-Base64"
		
		public String PK_DATA
		{
			get
			{ 
				return ZZGeneral.Base64Encoder("PPO_DT=" + PPO_DT);
			}
		}
		
		#endregion

		#region "SECURITY ATTRIBUTE" 

		private String _USECURITY_CODE1 = "";
		private String _USECURITY_CODE2 = "";
		private String _USECURITY_CODE3 = "";
		private String _USECURITY_CODE4 = "";
		private String _USECURITY_CODE5 = "";
		private String _USECURITY_CODE6 = "";
		private Int32 _USECURITY_RIGHT = 50;

		public String USECURITY_CODE1
		{
			get
			{ 
				return _USECURITY_CODE1;
			}
			set
			{
				_USECURITY_CODE1 = value;
			}
		}

		public String USECURITY_CODE2
		{
			get
			{ 
				return _USECURITY_CODE2;
			}
			set
			{
				_USECURITY_CODE2 = value;
			}
		}

		public String USECURITY_CODE3
		{
			get
			{ 
				return _USECURITY_CODE3;
			}
			set
			{
				_USECURITY_CODE3 = value;
			}
		}

		public String USECURITY_CODE4
		{
			get
			{ 
				return _USECURITY_CODE4;
			}
			set
			{
				_USECURITY_CODE4 = value;
			}
		}

		public String USECURITY_CODE5
		{
			get
			{ 
				return _USECURITY_CODE5;
			}
			set
			{
				_USECURITY_CODE5 = value;
			}
		}

		public String USECURITY_CODE6
		{
			get
			{ 
				return _USECURITY_CODE6;
			}
			set
			{
				_USECURITY_CODE6 = value;
			}
		}

		public Int32 USECURITY_RIGHT
		{
			get
			{ 
				return _USECURITY_RIGHT;
			}
			set
			{
				_USECURITY_RIGHT = value;
			}
		}

		#endregion

		#region "AUDIT-TRAIL-ATTRIBUTE"

		private String _UZADD_DATE = "";
		private String _UZADD_USER = "";
		private String _UZCHG_DATE = "";
		private String _UZCHG_USER = "";

		public String UZADD_DATE
		{
			get
			{ 
				return _UZADD_DATE;
			}
			set
			{
				_UZADD_DATE = value;
			}
		}

		public String UZADD_USER
		{
			get
			{ 
				return _UZADD_USER;
			}
			set
			{
				_UZADD_USER = value;
			}
		}

		public String UZCHG_DATE
		{
			get
			{ 
				return _UZCHG_DATE;
			}
			set
			{
				_UZCHG_DATE = value;
			}
		}

		public String UZCHG_USER
		{
			get
			{ 
				return _UZCHG_USER;
			}
			set
			{
				_UZCHG_USER = value;
			}
		}

		#endregion

	}
}
