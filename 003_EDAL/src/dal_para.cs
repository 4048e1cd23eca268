/*
 * Reads and writes parameter rows, using tb_para both for queries and for changes. Static
 * GetSqlOf* builders return SQL and its parameter list as an m_sqlInfo. The public methods run
 * that SQL through SqlHelper on the connection string in StrDBConnStr and map rows to m_para with
 * GetObject. Add first counts rows with the same utype and uvalue and inserts only when there are
 * none. Update changes only utitle and uvalue, so utype and isDisplay keep the values written at
 * insert.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using E.Model;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Model.common;
using System.Collections.Generic;
using E.Common;
namespace E.DAL
{
	/// <summary>
	/// 数据访问类:dal_para
	/// </summary>
	public class dal_para:DBManagerBase
	{
        public dal_para()
		{}

        /// <summary>
        /// Every query and change in this class uses this connection string.
        /// </summary>
        public dal_para(string conn)
        {
            this.StrDBConnStr = conn;
        }
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The check runs on tb_para directly, passing the field name, value and id to
            // SqlHelper.IsExist.
            return SqlHelper.IsExist(StrDBConnStr, "tb_para", str_fieldName, obj_value, int_id);
        }
		#endregion  BasicMethod
        #region ExtensionMethod
        /// <summary>
        /// 获取符合过滤条件的记录数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilstTempParm = null;
            // Uses the same inherited GetCondition as GetSqlOfSearch, so Add's duplicate count
            // filters exactly as a search would.
            string str_condition = GetCondition(ilst_condition, out ilstTempParm);
            return SqlHelper.GetCount(StrDBConnStr, "tb_para", str_condition, ilstTempParm);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        private m_para GetObject(DataRow dr_row)
        {
            m_para model = new m_para();
            // orderNumber is set only when the row's table has that column. The plain select in
            // GetSqlOfSearch lists none, so there it stays null.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                if (dr_row["orderNumber"] != null)
                {
                    model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
                }
            }
            // These five columns are read without a Columns.Contains check. They match
            // GetSqlOfSearch's select list, but a table lacking any of them makes the indexer
            // throw ArgumentException.
            if (dr_row["id"] != null)
            {
                model.id = DBConvert.ToInt32(dr_row["id"]);
            }
            if (dr_row["utype"] != null)
            {
                model.utype = DBConvert.ToString(dr_row["utype"]);
            }
            if (dr_row["utitle"] != null)
            {
                model.utitle = DBConvert.ToString(dr_row["utitle"]);
            }
            if (dr_row["uvalue"] != null)
            {
                model.uvalue = DBConvert.ToString(dr_row["uvalue"]);
            }
            // Replaces the default 1 that a new m_para starts with.
            if (dr_row["isDisplay"] != null)
            {
                model.isDisplay = DBConvert.ToInt32(dr_row["isDisplay"]);
            }
            return model;
        }
		
        /// <summary>
        /// 得到查询数据库返回的sql语句及参数(共用函数一)
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            IList<m_keyValue> ilstTempParm;
            StringBuilder strSql=new StringBuilder();
            // The select list is exactly the five columns that GetObject reads unconditionally.
            strSql.Append(@"select id,utype,utitle,uvalue,isDisplay  
                             FROM tb_para where 1=1 ");
            strSql.Append(GetCondition(ilst_condition,out ilstTempParm));
            // Appended verbatim and not parameterised, so it must be valid SQL after the where
            // clause. An empty string adds nothing.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(),ilstTempParm);
        }
		/// <summary>
        /// 增加一条数据(共用函数二)
        /// </summary>
		internal static m_sqlInfo GetSqlOfAdd(m_para obj_model)
		{
			// No identity select follows; ExecuteForScalar reads @@IDENTITY after the insert.
			string strSql=@"insert into tb_para(
                            utype,utitle,uvalue,isDisplay)
                            values (
                            @utype,@utitle,@uvalue,@isDisplay)";
			IList<m_keyValue> ilstParm=new List<m_keyValue>();
            ilstParm.Add(new m_keyValue("@utype",obj_model.utype));
            ilstParm.Add(new m_keyValue("@utitle",obj_model.utitle));
            ilstParm.Add(new m_keyValue("@uvalue",obj_model.uvalue));
            // Sends the model's isDisplay, which is 1 for a new m_para unless the caller changed
            // it.
            ilstParm.Add(new m_keyValue("@isDisplay",obj_model.isDisplay));
			return new m_sqlInfo(strSql, ilstParm);
		}
		/// <summary>
        /// 更新一条数据(共用函数三)
        /// </summary>
		internal static m_sqlInfo GetSqlOfUpdate(m_para obj_model)
		{
			// Only utitle and uvalue are written. Unlike Add, no utype and uvalue duplicate count
			// runs before this statement.
			string strSql=@"update tb_para set 
                                utitle=@utitle,
                                uvalue=@uvalue
                                 where id=@id";
			IList<m_keyValue> ilstParm=new List<m_keyValue>();
			// id is not nullable, so a model that was never loaded sends 0 and matches only a row
			// with id 0.
			ilstParm.Add(new m_keyValue("@id",obj_model.id));
			ilstParm.Add(new m_keyValue("@utitle",obj_model.utitle));
			ilstParm.Add(new m_keyValue("@uvalue",obj_model.uvalue));
			return new m_sqlInfo(strSql, ilstParm);
		}
        /// <summary>
        /// 删除一条数据(共用函数四)
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql=@"delete from tb_para 
                             where id=@id";
            IList<m_keyValue> ilstParm=new List<m_keyValue>();
            ilstParm.Add(new m_keyValue("@id",int_id));
            return new m_sqlInfo(strSql, ilstParm);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_para GetModel(int int_id)
        {
            IList<m_condition> ilst_condition=new List<m_condition>();
            ilst_condition.Add(new m_condition("id",int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns null when no row matches. Otherwise only the first row is mapped.
            if (dsResult.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = dsResult.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }
		/// <summary>
		/// 获取记录列表
		/// </summary>
        public IList<m_para> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
		{
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_para> ilstResult = new List<m_para>();
            // When nothing matches, the result is an empty list rather than null.
            if (dsResult.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dsResult.Tables[0].Rows)
                {
                    ilstResult.Add(GetObject(dr_row));
                }
            }
            return ilstResult;
        }
        /// <summary>
        /// 获取记录列表DataTable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns tb_para's selected columns as raw rows, without mapping them to m_para.
            return dsResult.Tables[0];
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objPage = new m_pageInfo();
            // recordCount is the total number of matches. It is fetched separately from the page,
            // with the same conditions.
            objPage.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            string sql_Page = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The search's parameters are reused unchanged with the paged SQL, so the wrapper must
            // keep their names.
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql_Page, sqlInfo.parm);
            IList<m_para> ilstResult = new List<m_para>();
            if (dsResult.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dsResult.Tables[0].Rows)
                {
                    ilstResult.Add(GetObject(dr_row));
                }
            }
            objPage.recordList = ilstResult;
            return objPage;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_para obj_model)
        {
            // A row counts as a duplicate only when both utype and uvalue match. For example, with
            // a row ("color", "red") present, adding ("color", "red") returns 0, while ("color",
            // "blue") or ("size", "red") is inserted. utitle and isDisplay take no part in the
            // check.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("utype", obj_model.utype));
            ilst_condition.Add(new m_condition("uvalue", obj_model.uvalue));
            if (GetCount(ilst_condition) > 0)
            {
                // 0 signals a duplicate; an insert returns the new id.
                return 0;
            }
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            // ExecuteForScalar reads @@IDENTITY after the insert, so this is the new row id.
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_para obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Deletes by id only. A missing id removes nothing.
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion  ExtensionMethod
        //批量修复
        public int Fix()
        {
            IList<m_keyValue> ilstTable = new List<m_keyValue>();
            ilstTable.Add(new m_keyValue("tb_goods", "unit"));
            foreach (m_keyValue table in ilstTable)
            { 
            }
            return 0;
        }
	}
}
