/*
 * Reads and writes packing-list rows. Queries go to the v_packing_list view, which supplies the
 * lot, box, parent and product columns. Inserts, updates and deletes go to tb_packing_list and
 * touch only containerId, SN, creator and createDate. Static GetSqlOf* builders return SQL text
 * and its parameter list as an m_sqlInfo, and the public methods pass that to SqlHelper with the
 * connection string StrDBConnStr from DBManagerBase. GetObject turns each result row into an
 * m_packing_list. The paged methods first count the matching rows, then run the same search
 * wrapped by CommonDALFun.EnablePageForSQL with the same parameters.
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
    /// 数据访问类:dal_packing_list
    /// </summary>
    public class dal_packing_list:DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr at whatever DBManagerBase gives it.
        /// </summary>
        public dal_packing_list()
        {
        }

        /// <summary>
        /// Every query and change in this class runs against this connection string.
        /// </summary>
        public dal_packing_list(string conn)
        {
            this.StrDBConnStr = conn;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value,int int_id)
        {
            // The existence check runs against the view, not the table. The field name, value and
            // id are passed to SqlHelper.IsExist as given.
            return SqlHelper.IsExist(StrDBConnStr, "v_packing_list",str_fieldName,obj_value,int_id);
        }

        #endregion  BasicMethod
        #region ExtensionMethod

        /// <summary>
        /// 获取符合过滤条件的记录数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilstTempParm = null;
            // Built with the same inherited GetCondition that GetSqlOfSearch uses, so the count
            // and the search filter rows identically.
            string str_condition = GetCondition(ilst_condition, out ilstTempParm);
            return SqlHelper.GetCount(StrDBConnStr, "v_packing_list", str_condition, ilstTempParm);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private m_packing_list GetObject(DataRow dr_row)
        {
            m_packing_list model = new m_packing_list();
            #region column
            // Columns checked with Columns.Contains may be absent from the row's table, and the
            // matching property then stays null. The select in GetSqlOfSearch lists no
            // orderNumber, so that property is filled only from a table that has one.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                if (dr_row["orderNumber"] != null)
                {
                    model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
                }
            }
            if (dr_row.Table.Columns.Contains("lotNo"))
            {
                if (dr_row["lotNo"] != null)
                {
                    model.lotNo = DBConvert.ToString(dr_row["lotNo"]);
                }
            }
            if (dr_row.Table.Columns.Contains("boxNo"))
            {
                if (dr_row["boxNo"] != null)
                {
                    model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
                }
            }
            if (dr_row.Table.Columns.Contains("parentId"))
            {
                if (dr_row["parentId"] != null)
                {
                    model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
                }
            }
            if (dr_row.Table.Columns.Contains("parentBoxNo"))
            {
                if (dr_row["parentBoxNo"] != null)
                {
                    model.parentBoxNo = DBConvert.ToString(dr_row["parentBoxNo"]);
                }
            }
            if (dr_row.Table.Columns.Contains("parentLotNo"))
            {
                if (dr_row["parentLotNo"] != null)
                {
                    model.parentLotNo = DBConvert.ToString(dr_row["parentLotNo"]);
                }
            }
            if (dr_row.Table.Columns.Contains("productCode"))
            {
                if (dr_row["productCode"] != null)
                {
                    model.productCode = DBConvert.ToString(dr_row["productCode"]);
                }
            }
            if (dr_row.Table.Columns.Contains("item"))
            {
                if (dr_row["item"] != null)
                {
                    model.item = DBConvert.ToString(dr_row["item"]);
                }
            }
            if (dr_row.Table.Columns.Contains("model"))
            {
                if (dr_row["model"] != null)
                {
                    model.model = DBConvert.ToString(dr_row["model"]);
                }
            }
            if (dr_row.Table.Columns.Contains("manufacturer"))
            {
                if (dr_row["manufacturer"] != null)
                {
                    model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);
                }
            }
            if (dr_row.Table.Columns.Contains("manufactureDate"))
            {
                if (dr_row["manufactureDate"] != null)
                {
                    model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
                }
            }
            if (dr_row.Table.Columns.Contains("origin"))
            {
                if (dr_row["origin"] != null)
                {
                    model.origin = DBConvert.ToString(dr_row["origin"]);
                }
            }
            if (dr_row.Table.Columns.Contains("isPrint"))
            {
                if (dr_row["isPrint"] != null)
                {
                    model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
                }
            }
            if (dr_row.Table.Columns.Contains("SNText"))
            {
                if (dr_row["SNText"] != null)
                {
                    model.SNText = DBConvert.ToString(dr_row["SNText"]);
                }
            }
            // SN, id, containerId, creator and createDate are read without a Columns.Contains
            // check. A table lacking any of them makes the DataRow indexer throw
            // ArgumentException.
            if (dr_row["SN"]!=null)
            {
                model.SN = DBConvert.ToString(dr_row["SN"]);
            }
            if (dr_row["id"]!=null)
            {
                model.id = DBConvert.ToInt32(dr_row["id"]);
            }
            if (dr_row["containerId"]!=null)
            {
                model.containerId=DBConvert.ToInt32(dr_row["containerId"]);
            }
            if (dr_row["creator"] != null)
            {
                model.creator = DBConvert.ToString(dr_row["creator"]);
            }
            // Only createDate is compared with DBNull.Value. A null date in the database therefore
            // leaves the property null instead of passing DBNull to the converter.
            if (dr_row["createDate"] != System.DBNull.Value)
            {
                model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            #endregion column
            return model;
        }

        /// <summary>
        /// 得到查询数据库返回的sql语句及参数(共用函数一)
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            IList<m_keyValue> ilstTempParm;
            StringBuilder strSql=new StringBuilder();
            // The fixed "where 1=1" means the condition text appended next always follows a where
            // clause that already exists.
            strSql.Append(@"select id,containerId,lotNo,boxNo,parentId,parentLotNo,parentBoxNo,SN,SNText,productCode,item,model,manufacturer,manufactureDate,origin,isPrint,creator,createDate 
                            From v_packing_list where 1=1 ");
            strSql.Append(GetCondition(ilst_condition,out ilstTempParm));
            // Appended verbatim and not parameterised, so it must be SQL text that can follow the
            // where clause. An empty string adds nothing.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilstTempParm);
        }
        /// <summary>
        /// 增加一条数据(共用函数二)
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_packing_list obj_model)
        {
            StringBuilder strSql = new StringBuilder();

                // Only four columns are inserted. Lot, box, parent and product values on obj_model
                // are not stored by this statement.
                strSql.Append("insert into tb_packing_list(");
                strSql.Append("containerId,SN,creator,createDate)");
                strSql.Append(" values (");
                // The trailing "select @@identity" makes the batch's scalar result the identity
                // value created by the insert. Add returns that value; AddByTran does not read it.
                strSql.Append("@containerId,@SN,@creator,@createDate);select @@identity");

                IList<m_keyValue> ilstParm = new List<m_keyValue>();
                ilstParm.Add(new m_keyValue("@containerId", obj_model.containerId));
                ilstParm.Add(new m_keyValue("@SN", obj_model.SN));
                // The creator comes from CommonValue.Global.OperaUser and createDate from the
                // current clock. Any creator or createDate set on obj_model is ignored on insert.
                ilstParm.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
                ilstParm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), ilstParm);
        }
        /// <summary>
        /// 更新一条数据(共用函数三)
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_packing_list obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only containerId and SN change. Creator, createDate and the view-supplied columns
            // are untouched.
            strSql.Append("update tb_packing_list set ");
            strSql.Append("containerId=@containerId,");
            strSql.Append("SN=@SN");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilstParm = new List<m_keyValue>();
            // id is not nullable, so a model that was never loaded sends 0 and matches only a row
            // whose id is 0.
            ilstParm.Add(new m_keyValue("@id", obj_model.id));
            ilstParm.Add(new m_keyValue("@containerId", obj_model.containerId));
            ilstParm.Add(new m_keyValue("@SN", obj_model.SN));
            return new m_sqlInfo(strSql.ToString(), ilstParm);
        }
        /// <summary>
        /// 删除一条数据(共用函数四)
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_packing_list 
                             where id=@id";
            IList<m_keyValue> ilstParm = new List<m_keyValue>();
            ilstParm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, ilstParm);
        }
        internal static m_sqlInfo GetSqlOfDeleteForSN(string str_SN)
        {
            // Removes every row carrying this SN, not just one.
            string strSql = @"delete from tb_packing_list 
                             where SN=@SN";
            IList<m_keyValue> ilstParm = new List<m_keyValue>();
            ilstParm.Add(new m_keyValue("@SN", str_SN));
            return new m_sqlInfo(strSql, ilstParm);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_packing_list GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The id goes in as an ordinary condition, so the lookup uses the same filter path as
            // GetList.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");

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
        public IList<m_packing_list> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // When nothing matches, the result is an empty list rather than null.
            IList<m_packing_list> ilstResult = new List<m_packing_list>();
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
            // Returns the view's columns as raw rows, without mapping them to m_packing_list.
            return dsResult.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objPage = new m_pageInfo();
            // recordCount is the total number of matches, not the size of this page. The count and
            // the page are fetched in two separate round trips with the same conditions.
            objPage.recordCount = GetCount(ilst_condition);
            // The extra condition is empty here, so the paging wrapper receives only the condition
            // filter.
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            string sql_Page = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The search's parameter list is reused unchanged, so the SQL returned by
            // EnablePageForSQL must still use the same parameter names.
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql_Page, sqlInfo.parm);
            IList<m_packing_list> ilstResult = new List<m_packing_list>();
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
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objPage = new m_pageInfo();
            objPage.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            string sql_Page = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dsResult = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql_Page, sqlInfo.parm);
            // recordList is set only when rows come back. On an empty page it keeps whatever
            // m_pageInfo starts with, whereas GetListForPage stores an empty list.
            if (dsResult.Tables[0].Rows.Count > 0)
            {
                objPage.recordList = dsResult.Tables[0];
            }
            return objPage;
        }
        /// <summary>
        /// 批量增加数据(事务)
        /// </summary>
        public void AddByTran(IList<m_packing_list> ilstpacklist)
        {
            // Each model's insert SQL is paired with its parameters as one m_keyValue, and the
            // whole list goes to ExecuteSqlTran in a single call. Every statement gets its own
            // creator and timestamp. The new ids are not returned.
            IList<m_keyValue> ilstSql = new List<m_keyValue>();
            foreach (m_packing_list obj_model in ilstpacklist)
            {
                m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
                ilstSql.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilstSql, null);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_packing_list obj_model)
        {
            // The scalar is the identity value produced by the insert batch, converted to int as
            // the new row's id.
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_packing_list obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        /// <summary>
        /// 按序列号删除数据
        /// </summary>
        public void Delete(string str_SN)
        {
            // Because the delete matches on SN, every row sharing this SN is removed.
            m_sqlInfo sqlInfo = GetSqlOfDeleteForSN(str_SN);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        /// <summary>
        /// 批量删除数据(事务)
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // One delete per id is queued and submitted in one ExecuteSqlTran call. An id with no
            // row deletes nothing.
            IList<m_keyValue> ilstSql = new List<m_keyValue>();
            foreach (int int_id in ilstId)
            {
                m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
                ilstSql.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilstSql, null);
        }
        #endregion  ExtensionMethod
    }
}
