/*
 * Reads and writes tb_batch_pick_list rows. Static GetSqlOf* builders produce parameterized SQL
 * text with an m_keyValue parameter list, wrapped in m_sqlInfo, and the instance methods run that
 * through SqlHelper on the inherited connection string. Every query path goes through
 * GetSqlOfSearch, and its select list feeds GetObject, which maps each DataRow into an
 * m_batch_pick_list by column name, so the two column lists must stay in step. Add, Update,
 * UpdateActualQty and Delete each run one statement. AddTran sends many inserts in a single
 * ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using E.DBUtility;
using E.Model;
using E.Common;
using E.DAL.cmn_fun;
using E.Model.common;

namespace E.DAL
{
    public class dal_batch_pick_list : DBManagerBase
    {
        public dal_batch_pick_list():base()
        {
        }
        public dal_batch_pick_list(string conn):base(conn)
        {
        }


        /// <summary>
        /// 判断指定字段值是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">记录的唯一标识值</param>
        /// <returns>存在则返回true，不存在则返回false</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Delegates entirely to SqlHelper.IsExist with this table's name; str_fieldName and
            // int_id are passed through exactly as given.
            return SqlHelper.IsExist(StrDBConnStr, "tb_batch_pick_list", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 取得指定条件下的总行数
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <returns>符合检索条件的总行数</returns>
        public int GetCount(System.Collections.Generic.IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parameters;
            // Uses the same GetCondition call as GetSqlOfSearch, so the count applies the same
            // filtering as the list queries built from the same conditions.
            string condition = GetCondition(ilst_condition, out ilst_parameters);

            return SqlHelper.GetCount(StrDBConnStr, "tb_batch_pick_list", condition, ilst_parameters);
        }

        /// <summary>
        /// 将查询结果DataRow转换成业务层对象
        /// </summary>
        /// <param name="dr_row">待转换的DataRow</param>
        /// <returns>转换后的业务对象</returns>
        private m_batch_pick_list GetObject(DataRow dr_row)
        {
            m_batch_pick_list obj_returnModel = new m_batch_pick_list();

            #region 根据具体业务需修改

            // orderNumber is not in GetSqlOfSearch's select list, so it is read only when the
            // executed SQL returns such a column; otherwise the model keeps its default. Without
            // the Contains check the indexer would throw for such tables.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_returnModel.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);

            }
            // These columns are read unconditionally and must all be in the result; a missing
            // column makes the DataRow indexer throw ArgumentException. Access is by name, so
            // column order in the select does not matter.
            obj_returnModel.id = DBConvert.ToInt32(dr_row["id"]);
            obj_returnModel.importId = DBConvert.ToInt32(dr_row["importId"]);
            obj_returnModel.batchNo = DBConvert.ToString(dr_row["batchNo"]);
            obj_returnModel.outerSkuCode = DBConvert.ToString(dr_row["outerSkuCode"]);
            obj_returnModel.goodsPropertiesName = DBConvert.ToString(dr_row["goodsPropertiesName"]);
            obj_returnModel.goodsTitle = DBConvert.ToString(dr_row["goodsTitle"]);
            // qty and actualQty are converted with DBConvert.ToString, so the model carries both
            // quantities as text rather than numbers.
            obj_returnModel.qty = DBConvert.ToString(dr_row["qty"]);
            obj_returnModel.actualQty = DBConvert.ToString(dr_row["actualQty"]);
            obj_returnModel.goodCode = DBConvert.ToString(dr_row["goodCode"]);
            #endregion

            return obj_returnModel;
        }

        /// <summary>
        /// 取得查询指定条件下的所有数据的SQL
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parameters;
            StringBuilder strSql = new StringBuilder();
            // 1=1 keeps the statement valid when the condition fragment is empty, and gives any
            // fragment a where clause to follow. The column list here is exactly what GetObject
            // reads.
            strSql.Append(@"select id,importId,batchNo,outerSkuCode,goodsPropertiesName,goodsTitle,qty,actualQty,goodCode 
                           From tb_batch_pick_list where 1=1 ");
            //检索参数
            strSql.Append(GetCondition(ilst_condition, out ilst_parameters));
            // str_extraCondition is appended as raw SQL text with no parameters, for clauses such
            // as order by; callers pass an empty string when they need none.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 取得增加指定数据的SQL
        /// </summary>
        /// <param name="obj_model">要增加的数据业务对象</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_batch_pick_list obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_batch_pick_list(");
            strSql.Append("importId,batchNo,outerSkuCode,goodsPropertiesName,goodsTitle,qty,actualQty,goodCode)");
            strSql.Append(" values (");
            // id is left out of the column list because the database generates it. The trailing
            // select @@identity makes the batch return that new value, which Add reads as its
            // scalar result.
            strSql.Append("@importId,@batchNo,@outerSkuCode,@goodsPropertiesName,@goodsTitle,@qty,@actualQty,@goodCode);select @@identity");
            // Each @placeholder in the values clause gets one entry here under the same name;
            // adding a column means changing both the SQL text and this list.
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@importId", obj_model.importId));
            ilst_parameters.Add(new m_keyValue("@batchNo", obj_model.batchNo));
            ilst_parameters.Add(new m_keyValue("@outerSkuCode", obj_model.outerSkuCode));
            ilst_parameters.Add(new m_keyValue("@goodsPropertiesName", obj_model.goodsPropertiesName));
            ilst_parameters.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parameters.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parameters.Add(new m_keyValue("@actualQty", obj_model.actualQty));
            ilst_parameters.Add(new m_keyValue("@goodCode", obj_model.goodCode));

            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }


        /// <summary>
        /// 取得更新指定数据的SQL
        /// </summary>
        /// <param name="obj_model">要修改的数据业务对象</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_batch_pick_list obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_batch_pick_list set ");
            strSql.Append("importId=@importId,");
            strSql.Append("batchNo=@batchNo,");
            strSql.Append("outerSkuCode=@outerSkuCode,");
            strSql.Append("goodsPropertiesName=@goodsPropertiesName,");
            strSql.Append("goodsTitle=@goodsTitle,");
            strSql.Append("qty=@qty,");
            strSql.Append("actualQty=@actualQty,");
            strSql.Append("goodCode=@goodCode");
            // Every column except id is overwritten from the model. A partly filled model
            // therefore writes its default values over stored data, and an id with no row changes
            // nothing.
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@id", obj_model.id));
            ilst_parameters.Add(new m_keyValue("@importId", obj_model.importId));
            ilst_parameters.Add(new m_keyValue("@batchNo", obj_model.batchNo));
            ilst_parameters.Add(new m_keyValue("@outerSkuCode", obj_model.outerSkuCode));
            ilst_parameters.Add(new m_keyValue("@goodsPropertiesName", obj_model.goodsPropertiesName));
            ilst_parameters.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parameters.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parameters.Add(new m_keyValue("@actualQty", obj_model.actualQty));
            ilst_parameters.Add(new m_keyValue("@goodCode", obj_model.goodCode));
                     
            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 取得更新指定数据的SQL
        /// </summary>
        /// <param name="obj_model">要修改的数据业务对象</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfUpdateActualQty(m_batch_pick_list obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_batch_pick_list set ");
            // Only actualQty is written; unlike GetSqlOfUpdate, all other columns keep their
            // stored values, so a model carrying just id and actualQty is enough.
            strSql.Append("actualQty=@actualQty");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@id", obj_model.id));
            ilst_parameters.Add(new m_keyValue("@actualQty", obj_model.actualQty));

            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }
        /// <summary>
        /// 取得删除指定记录的SQL
        /// </summary>
        /// <param name="int_id">要删除记录的Id</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes by primary key only; an id with no matching row makes the statement affect
            // zero rows.
            string str_sql = @"delete from tb_batch_pick_list 
                             where id=@id";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parameters);
        }


        #region 根据条件查询出数据

        /// <summary>
        /// 根据指定的Id取得数据
        /// </summary>
        /// <param name="int_id">表的自增型主键值Id</param>
        /// <returns>返回符合条件的一条记录(m_batch_pick_list)</returns>
        public m_batch_pick_list GetModel(int int_id)
        {
            // Reuses the general search builder with a single id condition and no extra SQL,
            // instead of a dedicated select.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            //返回符合条件的一条记录
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped; with the id condition at most one row is expected
                // for an auto-increment key.
                DataRow dr = ds.Tables[0].Rows[0];

                return GetObject(dr);
            }
            else
            {
                // A missing id yields null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        /// <summary>
        /// 查询符合检索条件的结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回符合检索条件的结果集List(m_batch_pick_list ... ...)</returns>
        public IList<m_batch_pick_list> GetList(System.Collections.Generic.IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns an empty list, never null, when nothing matches. Rows are mapped through
            // GetObject in the order the database returns them, which str_extraCondition can set.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            //返回符合条件的结果集
            IList<m_batch_pick_list> ilst_returnData = new List<m_batch_pick_list>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_returnData.Add(GetObject(dr));
                }
            }
            return ilst_returnData;
        }


        /// <summary>
        /// 查询符合检索条件的结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回符合检索条件的结果集</returns>
        public DataTable GetDataTable(System.Collections.Generic.IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            
            // Returns the first result table unmapped, with exactly the columns of
            // GetSqlOfSearch's select list.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页查询并返回结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="int_pageIndex">页索引</param>
        /// <param name="int_pageSize">页大小</param>
        /// <param name="str_orderByField">排序字段名称</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns>符合检索条件的结果集(m_batch_pick_list)</returns>
        public m_pageInfo GetListForPage(System.Collections.Generic.IList<m_condition> ilst_condition,
                                  int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // First counts all matching rows, then builds the unpaged search SQL with no extra
            // clause. CommonDALFun.EnablePageForSQL turns it into a paged statement using the page
            // index, size, order field and direction. The parameters of the unpaged SQL are reused
            // unchanged for the paged one.
            m_pageInfo obj_returnModel = new m_pageInfo();
            // recordCount comes from a separate GetCount query, so it is the total across all
            // pages, not the number of rows on this page.
            obj_returnModel.recordCount = GetCount(ilst_condition);
            //取得要执行的sql语句
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //生成分页SQL
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex,
                                              int_pageSize, str_orderByField, bool_IsDesc);


            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm);
            //返回符合条件的结果集
            IList<m_batch_pick_list> ilst_returnData = new List<m_batch_pick_list>();

            // Page rows are mapped the same way as in GetList; recordList is an empty list when
            // the page has no rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_returnData.Add(GetObject(dr));
                }
            }
            //返回信息
            obj_returnModel.recordList = ilst_returnData;
            
            return obj_returnModel;
        }
      

        #endregion

        #region 增、改、删的实际使用

        public int Add(m_batch_pick_list obj_model)
        {
            //取得执行SQL
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj_reutrn = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The scalar is the @@identity value from GetSqlOfAdd; DBConvert.ToInt32 turns it into
            // the new row's id.
            return DBConvert.ToInt32(obj_reutrn);
        }

        /// <summary>
        /// Unlike Add, the generated ids are not returned. A null list throws
        /// NullReferenceException in the foreach, and an empty list sends an empty batch.
        /// </summary>
        public void AddTran(IList<m_batch_pick_list> ilstmodel)
        {
            IList<m_keyValue> ilstsql = new List<m_keyValue>();
            foreach (m_batch_pick_list obj_model in ilstmodel)
            {
                //取得执行SQL
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
                // Here m_keyValue pairs a whole statement's SQL text with its parameter list, not
                // a single named parameter.
                ilstsql.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstsql, null);
        }
        public void Update(m_batch_pick_list obj_model)
        {
            //取得执行SQL
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            // Runs the full-row update from GetSqlOfUpdate; nothing is returned, so a missing id
            // goes unnoticed here.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        public void UpdateActualQty(m_batch_pick_list obj_model)
        {
            //取得执行SQL
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateActualQty(obj_model);
            // Writes only actualQty for the model's id, leaving the other columns untouched.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        public void Delete(int int_id)
        {
            //取得执行SQL
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            // Runs the delete built by GetSqlOfDelete for the given id.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm); ;
        }

        #endregion
    }
}
