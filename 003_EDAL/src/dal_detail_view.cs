/*
 * Reads and writes rows of the tb_detail_view table through SqlHelper, using the connection string
 * held in StrDBConnStr. Static GetSqlOf* helpers build each statement and return it with its
 * parameter list as an m_sqlInfo, and the public methods run that pair and map the rows through
 * GetObject. GetSqlOfSearch feeds GetModel, GetList, GetDataTable and GetListForPage.
 * GetSqlOfUpdate is shared by Update and UpdateTran, so both change the same column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using E.Common;
using E.Model;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Model.common;

namespace E.DAL
{
   public class dal_detail_view:DBManagerBase
   {
       public dal_detail_view()
       { }
       public dal_detail_view(string conn)
       {
           // Every query in this instance runs against this connection string.
           StrDBConnStr = conn;
       }
       #region  BasicMethod
       /// <summary>
       /// 是否存在重复的记录
       /// </summary>
       public bool Exists(string str_fieldName, Object obj_value, int int_id)
       {
           // The table name is fixed here, so callers supply only the field, the value and the id
           // that SqlHelper.IsExist expects.
           return SqlHelper.IsExist(this.StrDBConnStr, "tb_detail_view", str_fieldName, obj_value, int_id);
       }
       /// <summary>
       /// 获得满足条件的记录总行数
       /// </summary>
       /// <returns>记录总行数</returns>
       public int GetCount(IList<m_condition> ilst_condition)
       {
           IList<m_keyValue> ilst_param;
           // GetCondition returns the SQL fragment and fills ilst_param with the values it refers
           // to. Both go to GetCount together, so the fragment and the list must come from the
           // same call.
           string sql = DBManagerBase.GetCondition(ilst_condition, out ilst_param);
           return SqlHelper.GetCount(StrDBConnStr, "tb_detail_view", sql, ilst_param);
       }
       private m_detail_view GetObject(DataRow dr_row)
       {
           m_detail_view obj_model = new m_detail_view();
           //查询序号列,一般查询都会去序号列orderNumber
           if (dr_row.Table.Columns.Contains("orderNumber"))
           {
               obj_model.orderNumber =DBConvert.ToInt32( dr_row["orderNumber"]);
           }
           // These columns are read unconditionally, so any result set missing one of them makes
           // this method throw.
           obj_model.id = DBConvert.ToInt32(dr_row["id"]);
           obj_model.viewName = DBConvert.ToString(dr_row["viewName"]);
           obj_model.paraCode = DBConvert.ToString(dr_row["paraCode"]);
           obj_model.paraName = DBConvert.ToString(dr_row["paraName"]);
           obj_model.paraValue = DBConvert.ToString(dr_row["paraValue"]);
           obj_model.paraValueSelect = DBConvert.ToString(dr_row["paraValueSelect"]);
           obj_model.orderBy = DBConvert.ToInt32(dr_row["orderBy"]);
           obj_model.isDisplay = DBConvert.ToInt32(dr_row["isDisplay"]);
           return obj_model;
       }

       //得到查询的sql语句
       internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
       {
           IList<m_keyValue> ilst_param;
           StringBuilder strSql = new StringBuilder();
           // "where 1=1" lets the condition fragment and str_extraCondition be appended directly,
           // with no separate where keyword to manage.
           strSql.Append(@"select id,viewName,paraCode,paraName,paraValue,paraValueSelect,orderBy,isDisplay    
                             FROM tb_detail_view where 1=1 ");
           strSql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_param));
           // str_extraCondition is appended verbatim after the conditions. The callers in this
           // class pass "", and the paged path leaves ordering to EnablePageForSQL.
           strSql.Append(str_extraCondition);
           return new m_sqlInfo(strSql.ToString(), ilst_param);
       }
       //得到插入的sql语句
       internal static m_sqlInfo GetSqlOfAdd(m_detail_view obj_model)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("insert into tb_detail_view(");
           strSql.Append("viewName,paraName,paraCode,paraValue,paraValueSelect,orderBy,isDisplay)");
           strSql.Append(" values (");
           // The trailing "select @@identity" makes the batch return the new row's identity as a
           // scalar, which Add reads.
           strSql.Append("@viewName,@paraName,@paraCode,@paraValue,@paraValueSelect,@orderBy,@isDisplay);select @@identity");
           // Parameter names must match the placeholders in the values clause above.
           IList<m_keyValue> ilst_param = new List<m_keyValue>();
           ilst_param.Add(new m_keyValue("@viewName", obj_model.viewName));
           ilst_param.Add(new m_keyValue("@paraName", obj_model.paraName));
           ilst_param.Add(new m_keyValue("@paraCode", obj_model.paraCode));
           ilst_param.Add(new m_keyValue("@paraValue", obj_model.paraValue));
           ilst_param.Add(new m_keyValue("@paraValueSelect", obj_model.paraValueSelect));
           ilst_param.Add(new m_keyValue("@orderBy", obj_model.orderBy));
           ilst_param.Add(new m_keyValue("@isDisplay", obj_model.isDisplay));
           return new m_sqlInfo(strSql.ToString(), ilst_param);
       }

       //得到更新的sql语句
       internal static m_sqlInfo GetSqlOfUpdate(m_detail_view obj_model)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update tb_detail_view set ");
           // Only paraValue is changed. The model's other fields are ignored except id, which
           // selects the row.
           strSql.Append("paraValue=@paraValue");
           strSql.Append(" where id=@id ");
           IList<m_keyValue> ilst_param = new List<m_keyValue>();
           ilst_param.Add(new m_keyValue("@id", obj_model.id));
           ilst_param.Add(new m_keyValue("@paraValue", obj_model.paraValue));
           return new m_sqlInfo(strSql.ToString(), ilst_param);
       }

       //得到删除的sql语句
       internal static m_sqlInfo GetSqlOfDelete(int int_id)
       {
           string sql = @"delete from tb_detail_view 
                             where id=@id";
           IList<m_keyValue> ilst_param = new List<m_keyValue>();
           ilst_param.Add(new m_keyValue("@id", int_id));
           return new m_sqlInfo(sql, ilst_param);
       }
       /// <summary>
       /// 得到一个对象实体
       /// </summary>
       public m_detail_view GetModel(int int_id)
       {
           // A single condition on id with no extra text yields at most the matching row.
           IList<m_condition> ilst_cdt = new List<m_condition>();
           ilst_cdt.Add(new m_condition("id", int_id));
           m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_cdt,"");
           DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
           // When no row matches, null is returned rather than an empty model.
           if (ds.Tables[0].Rows.Count > 0)
           {
               DataRow dr_row = ds.Tables[0].Rows[0];
               return GetObject(dr_row);
           }
           else
           {
               return null;
           }
       }

       /// <summary>
       /// 获得满足条件的数据列表
       /// </summary>
       public IList<m_detail_view> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
       {
           m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
           DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
           // The list is created before the row check, so an empty result returns an empty list,
           // never null.
           IList<m_detail_view> ilst_model = new List<m_detail_view>();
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
       /// 获得满足条件的数据列表
       /// </summary>
       public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
       {
           m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
           DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
           // The first table is returned as queried, without mapping to models.
           return ds.Tables[0];
       }
       /// <summary>
       /// 获得满足条件的数据列表
       /// </summary>
       public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
       {
           m_pageInfo m_pageInfo = new m_pageInfo();
           // recordCount comes from a separate count query with the same conditions. It holds the
           // total number of matches, not the number of rows on this page.
           m_pageInfo.recordCount = this.GetCount(ilst_condition);

           // No extra text is passed because EnablePageForSQL adds the ordering and paging from
           // str_orderByField and bool_IsDesc.
           m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, "");
           string sql = CommonDALFun.EnablePageForSQL(m_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
           // The search's parameter list is reused with the wrapped SQL, so the wrapper must keep
           // the placeholders that GetCondition produced.
           DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql, m_sqlInfo.parm);
           IList<m_detail_view> ilst_model = new List<m_detail_view>();
           if (ds.Tables[0].Rows.Count > 0)
           {
               foreach (DataRow dr_row in ds.Tables[0].Rows)
               {
                   ilst_model.Add(GetObject(dr_row));
               }
           }
           m_pageInfo.recordList = ilst_model;
           return m_pageInfo;
       }

       /// <summary>
       /// 增加一条数据
       ///返回：大于0-代表代码数据库里对应记录的最大序号
       /// </summary>
       public int Add(m_detail_view obj_model)
       {
           m_sqlInfo m_sqlInfo = GetSqlOfAdd(obj_model);
           object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
           // The scalar from "select @@identity" is converted to int and returned to the caller.
           return DBConvert.ToInt32(obj);
       }

       /// <summary>
       /// 更新一条数据
       /// </summary>
       public void Update(m_detail_view obj_model)
       {
           m_sqlInfo m_sqlInfo = GetSqlOfUpdate(obj_model);
           SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
       }

       /// <summary>
       /// 使用sql事务同时更新多条记录
       /// </summary>
       public m_sqlTransReturn UpdateTran(IList<m_detail_view> ilst_objm)
       {
           // Each model becomes one entry whose key is the update SQL and whose value is its
           // parameters. All entries go to ExecuteSqlTran in a single call.
           IList<m_keyValue> ilst_commandInfo = new List<m_keyValue>();
           foreach (m_detail_view objm in ilst_objm)
           {
               m_sqlInfo m_sqlInfo = GetSqlOfUpdate(objm);
               ilst_commandInfo.Add(new m_keyValue(m_sqlInfo.sql, m_sqlInfo.parm));
           }
           return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_commandInfo);
       }

       /// <summary>
       /// 删除一条数据
       /// </summary>
       public void Delete(int int_id)
       {
           m_sqlInfo m_sqlInfo = GetSqlOfDelete(int_id);
           SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
       }
       #endregion  BasicMethod
   }
}
