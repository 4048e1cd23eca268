/*
 * Reads export headers from the view v_warehouse_export_head and writes them to the table
 * tb_warehouse_export_head, using DBUtility.SqlHelper with the connection string in StrDBConnStr.
 * The GetSqlOf methods build SQL plus named parameters as m_sqlInfo, the public methods run them,
 * and GetObject maps each result row onto an m_warehouse_export_head. Inserts and updates take the
 * user from CommonValue.Global.OperaUser and the time from DateTime.Now rather than from the
 * model's audit fields. Delete loads the header first, then sends the pack list statements for its
 * exportNo and the header delete together to ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using E.Common;


namespace E.DAL
{
    //tb_warehouse_export_head
    public class dal_warehouse_export_head : DBManagerBase
    {
        #region 公共类
        /// <summary>
        /// The parameterless constructor leaves StrDBConnStr as inherited from DBManagerBase; pass
        /// conn to target another database.
        /// </summary>
        public dal_warehouse_export_head()
        { }
        public dal_warehouse_export_head(string conn)
        {
            StrDBConnStr = conn;
        }

        /// <summary>
        /// 是否已经存在相同的值
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="int_id">排除的ID</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks the view, not the table, so it sees the same rows the searches do; row int_id
            // is left out so the record being edited does not match itself.
            bool bool_value = DBUtility.SqlHelper.IsExist(StrDBConnStr, "v_warehouse_export_head", str_fieldName, obj_value, int_id);
            return bool_value;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_retrunParm;
            // Counts over the same view with the same conditions as GetSqlOfSearch, so recordCount
            // stays in step with the paged results.
            string str_retrunSql = GetCondition(ilst_condition, out ilst_retrunParm);

            int int_count = DBUtility.SqlHelper.GetCount(StrDBConnStr, "v_warehouse_export_head", str_retrunSql, ilst_retrunParm);
            return int_count;
        }
        #endregion  BasicMethod
        #region 私有方法
        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <param name="dr_row"></param>
        private m_warehouse_export_head GetObject(DataRow dr_row)
        {
            m_warehouse_export_head obj_model = new m_warehouse_export_head();

            // orderNumber is absent from the column list in GetSqlOfSearch, so it is copied only
            // when the result has that column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            // Each of these guarded columns is copied only when present, so a table lacking some
            // of them still maps without throwing.
            if (dr_row.Table.Columns.Contains("customerId"))
            {
                obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            }

            if (dr_row.Table.Columns.Contains("customerCode"))
            {
                obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]);
            }

            if (dr_row.Table.Columns.Contains("customerName"))
            {
                obj_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            }

            if (dr_row.Table.Columns.Contains("customerContact"))
            {
                obj_model.customerContact = DBConvert.ToString(dr_row["customerContact"]);
            }

            if (dr_row.Table.Columns.Contains("customerPY"))
            {
                obj_model.customerPY = DBConvert.ToString(dr_row["customerPY"]);
            }

            if (dr_row.Table.Columns.Contains("salesName"))
            {
                obj_model.salesName = DBConvert.ToString(dr_row["salesName"]);
            }

            if (dr_row.Table.Columns.Contains("address"))
            {
                obj_model.address = DBConvert.ToString(dr_row["address"]);
            }

            if (dr_row.Table.Columns.Contains("outerCodeQty"))
            {
                obj_model.outerCodeQty = DBConvert.ToInt32(dr_row["outerCodeQty"]);
            }

            if (dr_row.Table.Columns.Contains("innerCodeQty"))
            {
                obj_model.innerCodeQty = DBConvert.ToInt32(dr_row["innerCodeQty"]);
            }

            if (dr_row.Table.Columns.Contains("uTypeName"))
            {
                obj_model.uTypeName = DBConvert.ToString(dr_row["uTypeName"]);
            }

            // From here on, columns are read without a guard, so every row must carry all of them.
            // customerId is read again here unguarded, which makes it required even though it is
            // also checked above.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            obj_model.salesId = DBConvert.ToInt32(dr_row["salesId"]);
            obj_model.scanner = DBConvert.ToString(dr_row["scanner"]);
            obj_model.exportNo = DBConvert.ToString(dr_row["exportNo"]);
            obj_model.customerOrderNo = DBConvert.ToString(dr_row["customerOrderNo"]);
            obj_model.isPass = DBConvert.ToInt32(dr_row["isPass"]);
            obj_model.uType = DBConvert.ToInt32(dr_row["uType"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.printCount = DBConvert.ToInt32(dr_row["printCount"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // The two dates are converted only when not DBNull, so a null date leaves the model's
            // default value in place.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }

            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }


            return obj_model;
        }
        #endregion

        #region 获取model 的 sql语句
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // Reads come from the view, which supplies columns such as customerCode, customerName,
            // salesName and uTypeName that the table insert does not write. "where 1=1" keeps the
            // SQL valid when no condition text follows, and str_extraCondition is appended as raw
            // text.
            strSql.Append(@"select id,customerId,customerCode,customerName,customerContact,customerPY,salesId,salesName,address,scanner,exportNo,customerOrderNo,isPass,uType,uTypeName,remark,printCount,creator,createDate,updateLastUser,updateLastDate,outerCodeQty,innerCodeQty  
                             FROM v_warehouse_export_head where 1=1 " + DBManagerBase.GetCondition(ilst_condition, out ilst_parm) + str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 增
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_warehouse_export_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes go to tb_warehouse_export_head, while every read in this class uses the view.
            strSql.Append("insert into tb_warehouse_export_head(");
            strSql.Append("customerId,salesId,scanner,exportNo,customerOrderNo,isPass,uType,remark,printCount,creator,createDate,updateLastUser,updateLastDate)");

            strSql.Append(" values (");
            strSql.Append("@customerId,@salesId,@scanner,@exportNo,@customerOrderNo,@isPass,@uType,@remark,@printCount,@creator,@createDate,@updateLastUser,@updateLastDate);");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@salesId", obj_model.salesId));
            ilst_parm.Add(new m_keyValue("@scanner", obj_model.scanner));
            ilst_parm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            ilst_parm.Add(new m_keyValue("@customerOrderNo", obj_model.customerOrderNo));
            ilst_parm.Add(new m_keyValue("@isPass", obj_model.isPass));
            ilst_parm.Add(new m_keyValue("@uType", obj_model.uType));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@printCount", obj_model.printCount));
            // creator and updateLastUser come from CommonValue.Global.OperaUser, and both dates
            // come from DateTime.Now through DBConvert.ToDateTimeByFormat, so the model's own
            // values for these four fields are not used.
            ilst_parm.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_warehouse_export_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // exportNo, creator and createDate are not in the set list, so they keep the values
            // written at insert; only the last-update user and time are refreshed.
            strSql.Append("update tb_warehouse_export_head set ");
            strSql.Append("customerId=@customerId,");
            strSql.Append("salesId=@salesId,");
            strSql.Append("scanner=@scanner,");
            strSql.Append("customerOrderNo=@customerOrderNo,");
            strSql.Append("isPass=@isPass,");
            strSql.Append("uType=@uType,");
            strSql.Append("remark=@remark,");
            strSql.Append("printCount=@printCount,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Parameters are matched by name, so their order in this list does not need to follow
            // the SQL.
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@salesId", obj_model.salesId));
            ilst_parm.Add(new m_keyValue("@scanner", obj_model.scanner));
            ilst_parm.Add(new m_keyValue("@customerOrderNo", obj_model.customerOrderNo));
            ilst_parm.Add(new m_keyValue("@isPass", obj_model.isPass));
            ilst_parm.Add(new m_keyValue("@uType", obj_model.uType));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@printCount", obj_model.printCount));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes the header row alone; Delete adds the pack list statements before this one.
            string strSql = @"delete from tb_warehouse_export_head 
                             where id=@id";

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        #endregion
        #region 外部调用查询方法

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_warehouse_export_head GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks up by id through the same search SQL, so the row carries every column
            // GetObject reads unguarded.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds_model = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            // Returns null when no row matches, and Delete relies on that null to report a missing
            // header.
            if (ds_model.Tables[0].Rows.Count > 0)
            {
                DataRow dr_model = ds_model.Tables[0].Rows[0];
                return GetObject(dr_model);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取列表 全部
        /// </summary>
        public IList<m_warehouse_export_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds_res = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            IList<m_warehouse_export_head> ilst_res = new List<m_warehouse_export_head>();
            // With no matching rows the list is empty, not null.
            if (ds_res.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_res.Tables[0].Rows)
                {
                    ilst_res.Add(GetObject(dr_row));
                }
            }
            return ilst_res;
        }

        /// <summary>
        /// 获取列表 datatable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds_res = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            // Returns the first result table as is, with the view columns chosen in
            // GetSqlOfSearch.
            return ds_res.Tables[0];
        }

        /// <summary>
        /// 获取一页记录信息
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // Counts first with the same conditions, so recordCount covers all pages while
            // recordList holds only the requested page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL reshapes the search SQL for the page, sort field and direction, and
            // reuses the search parameters unchanged.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_mqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_mqlInfo.parm);
            IList<m_warehouse_export_head> ilst_res = new List<m_warehouse_export_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_res.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_res;
            return obj_pageInfo;
        }
        #endregion
        #region 数据库管理 增改删

        /// <summary>
        ///增加一条数据
        /// </summary>
        public int Add(m_warehouse_export_head obj_model)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfAdd(obj_model);
            // The insert runs through ExecuteForScalar, and its result is converted with
            // DBConvert.ToInt32 to form the return value.
            object obj = DBUtility.SqlHelper.ExecuteForScalar(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_warehouse_export_head obj_model)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfUpdate(obj_model);
            // Nothing is returned, so whether a row with obj_model.id existed is not reported to
            // the caller.
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();

            // Loading the header first means a missing id throws before anything is deleted, and
            // it supplies the exportNo needed for the pack list lookup.
            m_warehouse_export_head obj_model = GetModel(int_id);
            if (obj_model == null)
            {
                throw new Exception("该出库单不存在!");
            }

            //还原条码
            IList<m_condition> ilst_packCondition = new List<m_condition>();
            // Finds pack list entries whose exportNo matches this header; dal_packlist is created
            // with its parameterless constructor, not with this instance's StrDBConnStr.
            ilst_packCondition.Add(new m_condition("exportNo", obj_model.exportNo));
            IList<m_packlist> ilst_export = new dal_packlist().GetList(ilst_packCondition, "");
            if (ilst_export.Count > 0)
            {
                foreach (m_packlist obj_export in ilst_export)
                {
                    // Each matching entry adds the statement and parameters from
                    // DeleteExport_SqlInfo; they are only collected here, not run yet.
                    m_sqlInfo obj_exportSQl = new dal_packlist().DeleteExport_SqlInfo(obj_export.id);
                    ilst_parm.Add(new m_keyValue(obj_exportSQl.sql, obj_exportSQl.parm));

                }
            }

            // The header delete is added after all pack list statements, so it comes last in the
            // batch.
            m_sqlInfo obj_mqlInfo = GetSqlOfDelete(int_id);
            ilst_parm.Add(new m_keyValue(obj_mqlInfo.sql, obj_mqlInfo.parm));

            // All collected statements go to ExecuteSqlTran in one call, in the order added. With
            // no pack list entries, the batch holds only the header delete; a header with two
            // entries gives three statements.
            DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_parm, null);
        }


        #endregion
    }
}
