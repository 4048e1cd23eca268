/*
 * Reads and writes rows of the tb_shop_info table and maps them to m_shop_info objects, using the
 * connection string held in the inherited StrDBConnStr. Every read goes through GetSqlOfSearch: a
 * fixed column list, then "where 1=1", then the condition fragment and parameters from
 * GetCondition, then any extra text. SqlHelper runs that query, and GetObject turns each DataRow
 * into a model. Add, Update and Delete use the static GetSqlOf* builders, which return SQL text
 * together with named parameters as an m_sqlInfo. These builders are internal, so other DAL code
 * can reuse the same statements. Delete first asks SqlHelper.CheckFK whether three other tables
 * still reference the shop, and only then removes the row.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using E.Model;
using E.Model.common;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Common;
using System;

namespace E.DAL
{
	/// <summary>
	/// 类dal_shop_info:店铺信息表数据操作类
	/// 创建级别1
	/// CreateTime 2015-06-22 22:21:55
	/// </summary>
	public class dal_shop_info : DBManagerBase
	{
		/// <summary>
		/// Leaves StrDBConnStr at whatever value the base class gives it, so every query runs
		/// against that database.
		/// </summary>
		public dal_shop_info()
		{
		}
		public dal_shop_info(string conn)
		{
			// All methods of this instance read StrDBConnStr, so this one assignment picks the
			// database for every call made through the object.
			StrDBConnStr=conn;
		}
		#region 检查管理
		/// <summary>
		/// 检查值(str_value)是否在表中(tb_shop_info)的字段(str_field)存在,排除ID(int_id)
		/// </summary>
		/// <param name="str_fieldName">字段名</param>
		/// <param name="obj_value">字段值</param>
		/// <param name="int_id">排除的ID，新增时请填写0</param>
		/// <returns>true:存在 false:不存在</returns>
		public bool Exists(string str_fieldName,object obj_value,int int_id)
        {
            // Only the field name and value vary; the table is fixed. Pass the edited row's id so
            // that row's own current value is not counted as a clash.
            return SqlHelper.IsExist(StrDBConnStr,"tb_shop_info",str_fieldName, obj_value, int_id);
        }
		#endregion
		//-------------------------------以下代码由代码生成工具自动生成,请勿改动-------------------------//
		#region 基本方法
		#region 得到一个对象实体
		/// <summary>
		/// 获取满足条件的记录数
		/// </summary>
		/// <param name="ilst_condition">条件</param>
		/// <returns>记录数</returns>
		public int GetCount(IList<m_condition> ilst_condition)
		{
		    IList<m_keyValue> ilst_parm;
			// GetCondition returns the WHERE fragment and fills ilst_parm with its parameters. The
			// two are passed on together so each placeholder in the fragment has a value.
			string strCondition=GetCondition(ilst_condition,out ilst_parm);
			return SqlHelper.GetCount(StrDBConnStr,"tb_shop_info",  strCondition,  ilst_parm);
		}

		/// <summary>
		/// 通过dr_row初始化对象实体m_shop_info
		/// </summary>
		/// <param name="dr_row"></param>
		/// <returns>返回m_shop_info</returns>
		private m_shop_info GetObject(DataRow dr_row)
		{
			m_shop_info obj_model=new m_shop_info();

			// The select built by GetSqlOfSearch does not list orderNumber, so it is read only
			// when the result happens to carry that column. Otherwise the property keeps its
			// default.
			if (dr_row.Table.Columns.Contains("orderNumber"))
			{
				obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
			}
			// These columns are read without a check, so the row must contain each one; the
			// DataRow string indexer throws ArgumentException for a missing column name.
			obj_model.id=DBConvert.ToInt32(dr_row["id"]);
			obj_model.shopType=DBConvert.ToString(dr_row["shopType"]);
			obj_model.shopCode=DBConvert.ToString(dr_row["shopCode"]);
			obj_model.shopName=DBConvert.ToString(dr_row["shopName"]);
			obj_model.province=DBConvert.ToString(dr_row["province"]);
			obj_model.city=DBConvert.ToString(dr_row["city"]);
			obj_model.district=DBConvert.ToString(dr_row["district"]);
			obj_model.address=DBConvert.ToString(dr_row["address"]);
			obj_model.shopUrl=DBConvert.ToString(dr_row["shopUrl"]);
			obj_model.sender=DBConvert.ToString(dr_row["sender"]);
			obj_model.senderTel=DBConvert.ToString(dr_row["senderTel"]);
			obj_model.senderMobile=DBConvert.ToString(dr_row["senderMobile"]);
			obj_model.senderAddress=DBConvert.ToString(dr_row["senderAddress"]);
			obj_model.postCode=DBConvert.ToString(dr_row["postCode"]);
			obj_model.status=DBConvert.ToString(dr_row["status"]);
			obj_model.appKey=DBConvert.ToString(dr_row["appKey"]);
			obj_model.secretKey=DBConvert.ToString(dr_row["secretKey"]);
			obj_model.authorCode=DBConvert.ToString(dr_row["authorCode"]);
			obj_model.loginUrl=DBConvert.ToString(dr_row["loginUrl"]);
			obj_model.loginUserEltId=DBConvert.ToString(dr_row["loginUserEltId"]);
			obj_model.loginPwEltId=DBConvert.ToString(dr_row["loginPwEltId"]);
			obj_model.loginUserValue=DBConvert.ToString(dr_row["loginUserValue"]);
			obj_model.loginPwValue=DBConvert.ToString(dr_row["loginPwValue"]);
			obj_model.loginSubmit=DBConvert.ToString(dr_row["loginSubmit"]);
			obj_model.custom1=DBConvert.ToString(dr_row["custom1"]);
			obj_model.custom2=DBConvert.ToString(dr_row["custom2"]);
			obj_model.custom3=DBConvert.ToString(dr_row["custom3"]);
			obj_model.custom4=DBConvert.ToString(dr_row["custom4"]);
			return obj_model;
		}
		#endregion

		#region  SQL操作
		/// <summary>
		/// 通过条件获取查询的SQL和参数
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">其它附加条件</param>
		/// <returns>返回sql语句和参数</returns>
		internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition )
		{
			IList<m_keyValue> ilst_parm;
			StringBuilder sb_strSql=new StringBuilder();
			// The always-true "where 1=1" gives a WHERE clause that the appended fragments can
			// attach to. If both fragments are empty, every row of the table is selected.
			sb_strSql.Append("select id,shopType,shopCode,shopName,province,city,district,address,shopUrl,sender,senderTel,senderMobile,senderAddress,postCode,status,appKey,secretKey,authorCode,loginUrl,loginUserEltId,loginPwEltId,loginUserValue,loginPwValue,loginSubmit,custom1,custom2,custom3,custom4 \r\n                            From tb_shop_info where 1=1 ");
			// Fills ilst_parm with the values for the placeholders in the condition fragment. It
			// is later stored in the returned m_sqlInfo.
			sb_strSql.Append(GetCondition(ilst_condition, out ilst_parm));
			// The extra text is appended as given, with no parameters of its own. It comes after
			// the condition fragment, so it can add further predicates or ordering.
			sb_strSql.Append(str_extraCondition);
			return new m_sqlInfo(sb_strSql.ToString(),ilst_parm);
		}
		/// <summary>
		/// 获取增加的SQL和参数
		/// </summary>
		/// <param name="obj_model">实体模型</param>
		/// <returns>返回sql语句和参数</returns>
		internal static m_sqlInfo GetSqlOfAdd(m_shop_info obj_model)
		{
			StringBuilder sb_strSql=new StringBuilder();
			sb_strSql.Append("insert into tb_shop_info(");
			// id is left out of the column list, so the database assigns it. Adding a column means
			// changing this list, the values list and the parameter list below together.
			sb_strSql.Append("shopType,shopCode,shopName,province,city,district,address,shopUrl,sender,senderTel,senderMobile,senderAddress,postCode,status,appKey,secretKey,authorCode,loginUrl,loginUserEltId,loginPwEltId,loginUserValue,loginPwValue,loginSubmit,custom1,custom2,custom3,custom4)");
			sb_strSql.Append(" values (");
			// The trailing "select @@identity" makes the batch return the new row's identity as a
			// scalar, which Add reads as its result.
			sb_strSql.Append("@shopType,@shopCode,@shopName,@province,@city,@district,@address,@shopUrl,@sender,@senderTel,@senderMobile,@senderAddress,@postCode,@status,@appKey,@secretKey,@authorCode,@loginUrl,@loginUserEltId,@loginPwEltId,@loginUserValue,@loginPwValue,@loginSubmit,@custom1,@custom2,@custom3,@custom4);select @@identity");
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			// Each placeholder in the values clause needs a parameter with the same name here. A
			// placeholder without one leaves the statement incomplete.
			ilst_parm.Add(new m_keyValue("@shopType",obj_model.shopType));
			ilst_parm.Add(new m_keyValue("@shopCode",obj_model.shopCode));
			ilst_parm.Add(new m_keyValue("@shopName",obj_model.shopName));
			ilst_parm.Add(new m_keyValue("@province",obj_model.province));
			ilst_parm.Add(new m_keyValue("@city",obj_model.city));
			ilst_parm.Add(new m_keyValue("@district",obj_model.district));
			ilst_parm.Add(new m_keyValue("@address",obj_model.address));
			ilst_parm.Add(new m_keyValue("@shopUrl",obj_model.shopUrl));
			ilst_parm.Add(new m_keyValue("@sender",obj_model.sender));
			ilst_parm.Add(new m_keyValue("@senderTel",obj_model.senderTel));
			ilst_parm.Add(new m_keyValue("@senderMobile",obj_model.senderMobile));
			ilst_parm.Add(new m_keyValue("@senderAddress",obj_model.senderAddress));
			ilst_parm.Add(new m_keyValue("@postCode",obj_model.postCode));
			ilst_parm.Add(new m_keyValue("@status",obj_model.status));
			ilst_parm.Add(new m_keyValue("@appKey",obj_model.appKey));
			ilst_parm.Add(new m_keyValue("@secretKey",obj_model.secretKey));
			ilst_parm.Add(new m_keyValue("@authorCode",obj_model.authorCode));
			ilst_parm.Add(new m_keyValue("@loginUrl",obj_model.loginUrl));
			ilst_parm.Add(new m_keyValue("@loginUserEltId",obj_model.loginUserEltId));
			ilst_parm.Add(new m_keyValue("@loginPwEltId",obj_model.loginPwEltId));
			ilst_parm.Add(new m_keyValue("@loginUserValue",obj_model.loginUserValue));
			ilst_parm.Add(new m_keyValue("@loginPwValue",obj_model.loginPwValue));
			ilst_parm.Add(new m_keyValue("@loginSubmit",obj_model.loginSubmit));
			ilst_parm.Add(new m_keyValue("@custom1",obj_model.custom1));
			ilst_parm.Add(new m_keyValue("@custom2",obj_model.custom2));
			ilst_parm.Add(new m_keyValue("@custom3",obj_model.custom3));
			ilst_parm.Add(new m_keyValue("@custom4",obj_model.custom4));
			return new m_sqlInfo(sb_strSql.ToString(),ilst_parm);
		}

		/// <summary>
		/// 获取修改的SQL和参数
		/// </summary>
		/// <param name="obj_model">实体模型</param>
		/// <returns>返回sql语句和参数</returns>
		internal static m_sqlInfo GetSqlOfUpdate(m_shop_info obj_model)
		{
			StringBuilder sb_strSql=new StringBuilder();
			sb_strSql.Append("update tb_shop_info set ");
			sb_strSql.Append("shopType=@shopType,");
			sb_strSql.Append("shopCode=@shopCode,");
			sb_strSql.Append("shopName=@shopName,");
			sb_strSql.Append("province=@province,");
			sb_strSql.Append("city=@city,");
			sb_strSql.Append("district=@district,");
			sb_strSql.Append("address=@address,");
			sb_strSql.Append("shopUrl=@shopUrl,");
			sb_strSql.Append("sender=@sender,");
			sb_strSql.Append("senderTel=@senderTel,");
			sb_strSql.Append("senderMobile=@senderMobile,");
			sb_strSql.Append("senderAddress=@senderAddress,");
			sb_strSql.Append("postCode=@postCode,");
			sb_strSql.Append("status=@status,");
			sb_strSql.Append("appKey=@appKey,");
			sb_strSql.Append("secretKey=@secretKey,");
			sb_strSql.Append("authorCode=@authorCode,");
			sb_strSql.Append("loginUrl=@loginUrl,");
			sb_strSql.Append("loginUserEltId=@loginUserEltId,");
			sb_strSql.Append("loginPwEltId=@loginPwEltId,");
			sb_strSql.Append("loginUserValue=@loginUserValue,");
			sb_strSql.Append("loginPwValue=@loginPwValue,");
			sb_strSql.Append("loginSubmit=@loginSubmit,");
			sb_strSql.Append("custom1=@custom1,");
			sb_strSql.Append("custom2=@custom2,");
			sb_strSql.Append("custom3=@custom3,");
			sb_strSql.Append("custom4=@custom4");
			// id appears only in the WHERE clause and never in the SET list, so an update cannot
			// change the key. Every other column is overwritten, including with empty or null
			// model values.
			sb_strSql.Append(" where id=@id ");
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			// obj_model.id chooses the row; if no row has that id, the statement changes nothing.
			ilst_parm.Add(new m_keyValue("@id",obj_model.id));
			ilst_parm.Add(new m_keyValue("@shopType",obj_model.shopType));
			ilst_parm.Add(new m_keyValue("@shopCode",obj_model.shopCode));
			ilst_parm.Add(new m_keyValue("@shopName",obj_model.shopName));
			ilst_parm.Add(new m_keyValue("@province",obj_model.province));
			ilst_parm.Add(new m_keyValue("@city",obj_model.city));
			ilst_parm.Add(new m_keyValue("@district",obj_model.district));
			ilst_parm.Add(new m_keyValue("@address",obj_model.address));
			ilst_parm.Add(new m_keyValue("@shopUrl",obj_model.shopUrl));
			ilst_parm.Add(new m_keyValue("@sender",obj_model.sender));
			ilst_parm.Add(new m_keyValue("@senderTel",obj_model.senderTel));
			ilst_parm.Add(new m_keyValue("@senderMobile",obj_model.senderMobile));
			ilst_parm.Add(new m_keyValue("@senderAddress",obj_model.senderAddress));
			ilst_parm.Add(new m_keyValue("@postCode",obj_model.postCode));
			ilst_parm.Add(new m_keyValue("@status",obj_model.status));
			ilst_parm.Add(new m_keyValue("@appKey",obj_model.appKey));
			ilst_parm.Add(new m_keyValue("@secretKey",obj_model.secretKey));
			ilst_parm.Add(new m_keyValue("@authorCode",obj_model.authorCode));
			ilst_parm.Add(new m_keyValue("@loginUrl",obj_model.loginUrl));
			ilst_parm.Add(new m_keyValue("@loginUserEltId",obj_model.loginUserEltId));
			ilst_parm.Add(new m_keyValue("@loginPwEltId",obj_model.loginPwEltId));
			ilst_parm.Add(new m_keyValue("@loginUserValue",obj_model.loginUserValue));
			ilst_parm.Add(new m_keyValue("@loginPwValue",obj_model.loginPwValue));
			ilst_parm.Add(new m_keyValue("@loginSubmit",obj_model.loginSubmit));
			ilst_parm.Add(new m_keyValue("@custom1",obj_model.custom1));
			ilst_parm.Add(new m_keyValue("@custom2",obj_model.custom2));
			ilst_parm.Add(new m_keyValue("@custom3",obj_model.custom3));
			ilst_parm.Add(new m_keyValue("@custom4",obj_model.custom4));
			return new m_sqlInfo(sb_strSql.ToString(),ilst_parm);
		}

		/// <summary>
		/// 获取删除的SQL和参数
		/// </summary>
		/// <returns>返回sql语句和参数</returns>
		internal static m_sqlInfo GetSqlOfDelete(int int_id)
		{
	        // Removes only the row whose id equals the parameter; an id that matches nothing
	        // deletes nothing.
	        const string SQL_ADD = "delete from tb_shop_info \r\n                             where id=@id";
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			ilst_parm.Add(new m_keyValue("@id", int_id));
			return new m_sqlInfo(SQL_ADD, ilst_parm);
		}
		#endregion

		/// <summary>
		/// 根据传入的ID获取实体模型
		/// </summary>
		/// <param name="int_id">主键ID</param>
		/// <returns>返回所对应的模型m_shop_info</returns>
		public m_shop_info GetModel(int int_id)
		{
			IList<m_condition> ilst_condition = new List<m_condition>();
			// The lookup by id is written as an ordinary condition so it reuses the shared search
			// SQL and the same row mapping.
			ilst_condition.Add(new m_condition("id",int_id));
			m_sqlInfo obj_sql=GetSqlOfSearch(ilst_condition,"");
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,obj_sql.sql,obj_sql.parm);
			// When no row matches, the method returns null, so callers must check for it before
			// use.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr_row=ds.Tables[0].Rows[0];
				// Only the first row is mapped; any further rows in the result are ignored.
				return GetObject(dr_row);
			}
			return null;
		}

		/// <summary>
		/// 根据查询条件获取泛型列表
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">其它附加条件</param>
		/// <returns>返回泛型列表IList<m_shop_info></returns>	
		public IList<m_shop_info> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
		{
			m_sqlInfo obj_sql=GetSqlOfSearch(ilst_condition,str_extraCondition);
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,obj_sql.sql,obj_sql.parm);
			// An empty list, not null, is returned when nothing matches.
			IList<m_shop_info> ilst_model=new List<m_shop_info>();
			if (ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dr_row in ds.Tables[0].Rows)
				{
					ilst_model.Add(GetObject(dr_row));
				}
			}
			return ilst_model;
		}

		/// <summary>
		/// 根据查询条件获取表
		/// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			m_sqlInfo obj_sql=GetSqlOfSearch(ilst_condition,str_extraCondition);
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,obj_sql.sql,obj_sql.parm);
			// Returns the raw table with the column names from the select in GetSqlOfSearch,
			// without mapping rows to models.
			return ds.Tables[0];
		}

		/// <summary>
		/// 根据查询条件获取泛型列表
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="int_pageIndex">当前位置(从1开始)</param>
		/// <param name="int_pageSize">每页记录数</param>
		/// <param name="str_orderByField">排序字段</param>
		/// <param name="bool_IsDesc">是否倒序</param>
		/// <returns>返回泛型列表IList<m_shop_info></returns>	
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,int int_pageIndex,int int_pageSize,string str_orderByField,bool bool_IsDesc)
		{
			m_pageInfo obj_pageInfo=new m_pageInfo();
			// The total count is taken by a separate query on the same conditions, so count and
			// page come from two round trips to the database.
			obj_pageInfo.recordCount=GetCount(ilst_condition);
			// An empty extra condition is passed so the page rows are filtered exactly like the
			// count above.
			m_sqlInfo obj_sql=GetSqlOfSearch(ilst_condition,"");
			// Wraps the search SQL for the given page (starting at 1), page size, sort field and
			// direction. The parameters of the original search are passed unchanged with the
			// wrapped text.
			string strSql=CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,strSql,obj_sql.parm);
			IList<m_shop_info> ilst_model=new List<m_shop_info>();
			if(ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dr_row in ds.Tables[0].Rows)
				{
					ilst_model.Add(GetObject(dr_row));
				}
			}
			// recordCount is the total over all pages, while recordList holds only this page. For
			// example, 45 matches with page size 20 give recordCount 45; if the paging SQL maps
			// page 3 to rows 41–45, the list has 5 items.
			obj_pageInfo.recordList=ilst_model;
			return obj_pageInfo;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="obj_model">实体模型</param>
		/// <returns>返回ID(主键值)</returns>
		public int Add(m_shop_info obj_model)
		{
			m_sqlInfo obj_sql=GetSqlOfAdd(obj_model);
			// Runs the insert and its trailing identity select in one call, so the scalar is the
			// id just assigned.
			object objResult = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sql.sql, obj_sql.parm);
			// Converts that scalar to the int key returned to the caller.
			return DBConvert.ToInt32(objResult);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="obj_model">实体模型</param>
		public void Update(m_shop_info obj_model)
		{
			m_sqlInfo obj_sql=GetSqlOfUpdate(obj_model);
			// Runs the statement without reading a result, so callers cannot tell whether any row
			// matched the id.
			SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
		}

		/// <summary>
		/// 删除指定ID的一条数据
		/// </summary>
		/// <param name="int_id">主键ID</param>
		public void Delete(int int_id)
		{
			//检查是否被应用
			IList<m_checkForFK> ilst_checkForFK=new List<m_checkForFK>();
			// Each entry gives a display label, a referencing table and its shopId column. CheckFK
			// tests these for the given id.
			ilst_checkForFK.Add(new m_checkForFK("订单导入记录表","tb_import_info","shopId"));
			ilst_checkForFK.Add(new m_checkForFK("订单信息表","tb_sales_order","shopId"));
			ilst_checkForFK.Add(new m_checkForFK("商品打包表","tb_sales_order_packing","shopId"));
			// The delete statement runs after this check, so anything CheckDeleteFK throws stops
			// the method before any row is removed.
			CommonDALFun.CheckDeleteFK("店铺信息表",SqlHelper.CheckFK(StrDBConnStr,ilst_checkForFK,int_id));

			// The id is passed as a parameter, so the delete affects at most the rows with exactly
			// that id.
			m_sqlInfo obj_sql=GetSqlOfDelete(int_id);
			SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
		}
		#endregion
	}
}
