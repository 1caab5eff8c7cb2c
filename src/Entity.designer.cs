using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class PPODTLMEntity : EntityObject
	{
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

		private DateTime _ZADD_DATE;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE
		{
			get
			{ 
				return _ZADD_DATE;
			}
			set
			{
				_ZADD_DATE = value;
			}
		}

		private String _ZADD_USER = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZADD_USER")]
		public String ZADD_USER
		{
			get
			{ 
				return _ZADD_USER;
			}
			set
			{
				_ZADD_USER = value;
			}
		}

		private DateTime _ZCHG_DATE;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE
		{
			get
			{ 
				return _ZCHG_DATE;
			}
			set
			{
				_ZCHG_DATE = value;
			}
		}

		private String _ZCHG_USER = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZCHG_USER")]
		public String ZCHG_USER
		{
			get
			{ 
				return _ZCHG_USER;
			}
			set
			{
				_ZCHG_USER = value;
			}
		}

		private String _ZSECURITY_CODE1 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE1")]
		public String ZSECURITY_CODE1
		{
			get
			{ 
				return _ZSECURITY_CODE1;
			}
			set
			{
				_ZSECURITY_CODE1 = value;
			}
		}

		private String _ZSECURITY_CODE2 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE2")]
		public String ZSECURITY_CODE2
		{
			get
			{ 
				return _ZSECURITY_CODE2;
			}
			set
			{
				_ZSECURITY_CODE2 = value;
			}
		}

		private String _ZSECURITY_CODE3 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE3")]
		public String ZSECURITY_CODE3
		{
			get
			{ 
				return _ZSECURITY_CODE3;
			}
			set
			{
				_ZSECURITY_CODE3 = value;
			}
		}

		private String _ZSECURITY_CODE4 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE4")]
		public String ZSECURITY_CODE4
		{
			get
			{ 
				return _ZSECURITY_CODE4;
			}
			set
			{
				_ZSECURITY_CODE4 = value;
			}
		}

		private String _ZSECURITY_CODE5 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE5")]
		public String ZSECURITY_CODE5
		{
			get
			{ 
				return _ZSECURITY_CODE5;
			}
			set
			{
				_ZSECURITY_CODE5 = value;
			}
		}

		private String _ZSECURITY_CODE6 = "";

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_CODE6")]
		public String ZSECURITY_CODE6
		{
			get
			{ 
				return _ZSECURITY_CODE6;
			}
			set
			{
				_ZSECURITY_CODE6 = value;
			}
		}

		private Int32 _ZSECURITY_RIGHT = 0;

		[AttributeMapping(TableName = "PPODTLM", ColumnName = "ZSECURITY_RIGHT")]
		public Int32 ZSECURITY_RIGHT
		{
			get
			{ 
				return _ZSECURITY_RIGHT;
			}
			set
			{
				_ZSECURITY_RIGHT = value;
			}
		}
	}

	public class PPOHDTMEntity : EntityObject
	{
		private String _PPO_NO = "";

		[AttributeMapping(TableName = "PPOHDTM", ColumnName = "PPO_NO")]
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

		private String _COMP_CODE = "";

		[AttributeMapping(TableName = "PPOHDTM", ColumnName = "COMP_CODE")]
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
	}

	public class ZNCOMPTMEntity : EntityObject
	{
		private String _COMP_CODE = "";

		[AttributeMapping(TableName = "ZNCOMPTM", ColumnName = "COMP_CODE")]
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
	}

	public class VENRTBMEntity : EntityObject
	{
		private String _VEN_CODE = "";

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CODE")]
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

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_NAME01")]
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

		private String _VEN_CCY = "";

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CCY")]
		public String VEN_CCY
		{
			get
			{ 
				return _VEN_CCY;
			}
			set
			{
				_VEN_CCY = value;
			}
		}

		private String _BUYER_CODE = "";

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "BUYER_CODE")]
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
	}

	public class PARTBLMEntity : EntityObject
	{
		private String _ITEM_NO = "";

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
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

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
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

		private String _ITEM_NAME02 = "";

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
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

		private String _UOM_CODE = "";

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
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
	}

	public class UOMTBLMEntity : EntityObject
	{
		private String _UOM_CODE = "";

		[AttributeMapping(TableName = "UOMTBLM", ColumnName = "UOM_CODE")]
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
	}

	public class CCYRTBMEntity : EntityObject
	{
		private String _CCY_CODE = "";

		[AttributeMapping(TableName = "CCYRTBM", ColumnName = "CCY_CODE")]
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
	}

	public class BUYERTMEntity : EntityObject
	{
		private String _BUYER_CODE = "";

		[AttributeMapping(TableName = "BUYERTM", ColumnName = "BUYER_CODE")]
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
	}

	public class DELYTBMEntity : EntityObject
	{
		private String _DELY_CODE = "";

		[AttributeMapping(TableName = "DELYTBM", ColumnName = "DELY_CODE")]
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
	}

	public class CENTERMEntity : EntityObject
	{
		private String _CTR_CODE = "";

		[AttributeMapping(TableName = "CENTERM", ColumnName = "CTR_CODE")]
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
	}
}
