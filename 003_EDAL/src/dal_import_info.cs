/*
 * Reads and writes import records. Searches go through the v_import_info view; inserts, updates
 * and deletes go to tb_import_info. The GetSqlOf* builders return m_sqlInfo pairs of SQL text and
 * parameters, which the public methods run through SqlHelper on StrDBConnStr and map back to
 * m_import_info with GetObject. Paging counts the matching rows first, then rewrites the search
 * SQL with CommonDALFun.EnablePageForSQL. DeleteTran removes each import together with its
 * pick-list and imported order rows in a single transaction.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using E.Common;
using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:excl导入信息表
    /// </summary>
    public class dal_import_info:DBManagerBase
    {
        public dal_import_info()
        { }
			
	    /// <summary>
	    /// Every query in this class runs on StrDBConnStr, which this constructor sets from the
	    /// caller's connection string.
	    /// </summary>
	    public dal_import_info(string conn)
        { this.StrDBConnStr = conn; }

        #region 基本方法

        #region 存在性

        /// <summary>
        /// 判断记录是否存在(可排除自身记录)
        /// </summary>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The lookup runs against v_import_info, the same view the searches use, rather than
            // tb_import_info.
            return SqlHelper.IsExist(StrDBConnStr, "v_import_info", str_fieldName, obj_value, int_id);
        }
        #endregion

        #region 得到记录总数
        /// <summary>
        /// 得到符合条件的记录数
        /// </summary>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            string condition = GetCondition(ilst_condition, out ilst_parm);
            // This counts with the same condition GetSqlOfSearch applies, so recordCount in
            // GetListForPage describes the same set of rows as the pages.
            return SqlHelper.GetCount(StrDBConnStr, "v_import_info", condition, ilst_parm); 
        }
        #endregion
        #endregion  BasicMethod

        #region SQL拼接方法
        /// <summary>
        /// 将数据库中取出的dataRow组合成 m_import_info对象
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        m_import_info GetObject(DataRow dr_row)
        {
            m_import_info model = new m_import_info();
            // orderNumber appears only when rows come through the ROW_NUMBER paging rewrite or
            // setRowNo, and iCount only when the select includes it, so both are read
            // conditionally. Every other column is required, and the DataRow indexer throws if one
            // is missing.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("iCount"))
            {
                model.iCount = DBConvert.ToInt32(dr_row["iCount"]);
            }
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            model.shopType = DBConvert.ToString(dr_row["shopType"]);
            model.shopCode = DBConvert.ToString(dr_row["shopCode"]);
            model.shopName = DBConvert.ToString(dr_row["shopName"]);
            model.downloadNo = DBConvert.ToString(dr_row["downloadNo"]);
            model.batchNo = DBConvert.ToString(dr_row["batchNo"]);
            model.status = DBConvert.ToString(dr_row["status"]);
            model.beginTime = DBConvert.ToDateTime(dr_row["beginTime"]);
            model.endTime = DBConvert.ToDateTime(dr_row["endTime"]);
            model.downloadInfo = DBConvert.ToString(dr_row["downloadInfo"]);
            model.createTime = DBConvert.ToDateTime(dr_row["createTime"]);
            model.creater = DBConvert.ToString(dr_row["creater"]);
            
            return model;
        }

        /// <summary>
        /// 根据查询条件, 构造完整的查询语句
        /// </summary>
        /// <param name="ilst_condition">查询条件的对象集合</param>
        /// <param name="str_extraCondition">原生的额外条件</param>
        /// <returns></returns>
        static internal m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder sql = new StringBuilder();
            // 'where 1=1 ' lets the condition fragment begin with ' and ', and it is also the
            // marker the Access pager looks for. The lowercase 'select' is what the ROW_NUMBER
            // pager expects.
            sql.Append(@"select id,shopId,shopType,shopCode,shopName,downloadNo,batchNo,status,beginTime,endTime,downloadInfo,createTime,creater,iCount   
                            From v_import_info where 1=1 ");
            sql.Append(GetCondition(ilst_condition, out ilst_parm));
            // The extra condition is raw SQL appended after the parameterised part and carries no
            // parameters of its own.
            sql.Append(str_extraCondition);//追加额外条件
            return new m_sqlInfo(sql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 根据输入参数，返回增加记录用sql字符串和参数
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        static internal m_sqlInfo GetSqlOfAdd(m_import_info obj_model)
        {
            #region;
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into tb_import_info(");
            sql.Append("shopId,shopType,shopCode,shopName,downloadNo,batchNo,status,beginTime,endTime,downloadInfo,createTime,creater)");
            sql.Append(" values (");
            sql.Append("@shopId,@shopType,@shopCode,@shopName,@downloadNo,@batchNo,@status,@beginTime,@endTime,@downloadInfo,@createTime,@creater)");
            // The trailing select @@identity returns the new id as the scalar that Add reads.
            sql.Append(";select @@identity");

            IList<m_keyValue> parm = new List<m_keyValue>();

            parm.Add(new m_keyValue("@shopId", obj_model.shopId));
            parm.Add(new m_keyValue("@shopType", obj_model.shopType));
            parm.Add(new m_keyValue("@shopCode", obj_model.shopCode));
            parm.Add(new m_keyValue("@shopName", obj_model.shopName));
            parm.Add(new m_keyValue("@downloadNo", obj_model.downloadNo));
            parm.Add(new m_keyValue("@batchNo", obj_model.batchNo));
            parm.Add(new m_keyValue("@status", obj_model.status));
            parm.Add(new m_keyValue("@beginTime", obj_model.beginTime));
            parm.Add(new m_keyValue("@endTime", obj_model.endTime));
            parm.Add(new m_keyValue("@downloadInfo", obj_model.downloadInfo));
            parm.Add(new m_keyValue("@createTime", obj_model.createTime));
            parm.Add(new m_keyValue("@creater", obj_model.creater));

            return new m_sqlInfo(sql.ToString(), parm);
            #endregion;
        }

        /// <summary>
        /// 根据输入参数，返回修改记录用sql语句
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        static internal m_sqlInfo GetSqlOfUpdate(m_import_info obj_model)
        {
            #region
            StringBuilder sql = new StringBuilder();
            sql.Append("update tb_import_info set ");
            sql.Append("shopId=@shopId,");
            sql.Append("shopType=@shopType,");
            sql.Append("shopCode=@shopCode,");
            sql.Append("shopName=@shopName,");
            sql.Append("downloadNo=@downloadNo,");
            sql.Append("batchNo=@batchNo,");
            sql.Append("status=@status,");
            sql.Append("beginTime=@beginTime,");
            sql.Append("endTime=@endTime,");
            sql.Append("downloadInfo=@downloadInfo,");
            sql.Append("createTime=@createTime,");
            sql.Append("creater=@creater");
            // All twelve data columns are overwritten, createTime and creater included, so callers
            // need a fully loaded model, such as one from GetModel.
            sql.Append(" where id=@id ");

            IList<m_keyValue> parm = new List<m_keyValue>();
            parm.Add(new m_keyValue("@id", obj_model.id));
            parm.Add(new m_keyValue("@shopId", obj_model.shopId));
            parm.Add(new m_keyValue("@shopType", obj_model.shopType));
            parm.Add(new m_keyValue("@shopCode", obj_model.shopCode));
            parm.Add(new m_keyValue("@shopName", obj_model.shopName));
            parm.Add(new m_keyValue("@downloadNo", obj_model.downloadNo));
            parm.Add(new m_keyValue("@batchNo", obj_model.batchNo));
            parm.Add(new m_keyValue("@status", obj_model.status));
            parm.Add(new m_keyValue("@beginTime", obj_model.beginTime));
            parm.Add(new m_keyValue("@endTime", obj_model.endTime));
            parm.Add(new m_keyValue("@downloadInfo", obj_model.downloadInfo));
            parm.Add(new m_keyValue("@createTime", obj_model.createTime));
            parm.Add(new m_keyValue("@creater", obj_model.creater));

            return new m_sqlInfo(sql.ToString(), parm);
            #endregion
        }

        /// <summary>
        /// //根据输入ID，返回删除记录用sql语句和参数
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        static internal m_sqlInfo GetSqlOfDelete(int int_id)
        {
            #region
            string sql = @"delete from tb_import_info 
                             where id=@id";

            IList<m_keyValue> parm = new List<m_keyValue>();
            parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(sql, parm);
            #endregion;
        }
        #endregion 拼接方法

        #region  ExtensionMethod
        /// <summary>
        /// 根据ID号得到记录的对象
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public m_import_info GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // This filters by id through the search builder, so the record comes from the view. It
            // returns the first matching row, or null when none matches.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql.sql, sql.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetObject(row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据索引条件获取对象集合
        /// </summary>
        /// <returns></returns>
        public IList<m_import_info> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql.sql, sql.parm);

            // An empty list is returned when nothing matches, not null.
            IList<m_import_info> lst_import_infoes = new List<m_import_info>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lst_import_infoes.Add(GetObject(row));
                }
            }
            return lst_import_infoes;
        }

        /// <summary>
        /// 根据索引条件获取datatable
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql.sql, sql.parm);
            // This returns the view's columns as they are, without mapping them to m_import_info.
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据索引条件获取指定页的对象集合
        /// </summary>
        /// <returns>
        /// 返回的m_pageInfo中的recordList存储的是m_import_info对象集合
        /// </returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize
            , string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_result = new m_pageInfo();
            // recordCount ignores paging and counts every match of the condition list.
            obj_result.recordCount = GetCount(ilst_condition);
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, "");
            // The extra condition is empty here. The rewritten SQL keeps the search placeholders,
            // so sql.parm is reused unchanged, even when the Access rewrite repeats the condition.
            string str_sqlForPage = CommonDALFun.EnablePageForSQL(sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sqlForPage, sql.parm);

            IList<m_import_info> lst_import_infoes = new List<m_import_info>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lst_import_infoes.Add(GetObject(row));
                }
            }
            obj_result.recordList = lst_import_infoes;
            return obj_result;

        }
        #endregion  ExtensionMethod

        #region 增删改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_import_info obj_model)
        {
            m_sqlInfo sql = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, sql.sql, sql.parm);
            // DBConvert turns the scalar produced by @@identity into the new id.
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_import_info obj_model)
        {
            m_sqlInfo sql = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, sql.sql, sql.parm);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo sql =    GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 级联删除一组导入信息
        /// </summary>
        /// <param name="ilstId"></param>
        /// <returns></returns>
        public m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            IList<m_keyValue> sqlAndParamsList = new List<m_keyValue>();

            // For each id the deletes run in this order: pick list, import detail, import, then
            // the info row. Rows tied to the import by importId are therefore removed before the
            // tb_import_info row, and all statements for all ids go into one batch.
            foreach (int int_id in ilstId)
            {
                //删待拣单
                string str_sql1 = @"delete from tb_batch_pick_list where importId=@id";
                IList<m_keyValue> parm1                        = new List<m_keyValue>();
                parm1.Add(new m_keyValue("@id", int_id));
                sqlAndParamsList.Add(new m_keyValue(str_sql1, parm1));

                //删EXE订单行明细
                string str_sql2 = @"delete from tb_sales_order_import_detail where importId=@id";
                IList<m_keyValue> parm2                        = new List<m_keyValue>();
                parm2.Add(new m_keyValue("@id", int_id));
                sqlAndParamsList.Add(new m_keyValue(str_sql2, parm2));

                //删EXEL导入表
                string str_sql3 = @"delete from tb_sales_order_import where importId=@id";
                IList<m_keyValue> parm3                        = new List<m_keyValue>();
                parm3.Add(new m_keyValue("@id", int_id));
                sqlAndParamsList.Add(new m_keyValue(str_sql3, parm3));

                //删除导入信息
                m_sqlInfo sql = GetSqlOfDelete(int_id);
                sqlAndParamsList.Add(new m_keyValue(sql.sql, sql.parm));
            }
            // The whole batch runs in one SqlHelper transaction, with no extended SQL list passed.
            return SqlHelper.ExecuteSqlTran(StrDBConnStr, sqlAndParamsList, null);
        }
        #endregion 增删改

    }
}
