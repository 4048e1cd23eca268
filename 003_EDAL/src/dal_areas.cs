/*
 * Reads and writes rows of tb_areas for the m_areas model. Each statement is built as an
 * m_sqlInfo, holding the SQL text and a list of m_keyValue parameters, and handed to SqlHelper
 * with the connection string in StrDBConnStr. The static GetSqlOf* builders produce the SQL, the
 * public methods run it, and GetObject turns each returned DataRow into a model. Filters arrive as
 * m_condition lists, which the inherited GetCondition turns into a SQL fragment plus its
 * parameters, appended after "where 1=1". StrDBConnStr must be set before any query method runs.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using E.DBUtility;//Please add references
using E.Common;
using E.Model.common;
using E.Model;
using E.DAL.cmn_fun;

namespace E.DAL
{
	/// <summary>
	/// 数据访问类:dal_areas
	/// </summary>
	public class dal_areas:E.DAL.cmn_fun.DBManagerBase
	{
		public dal_areas()
		{}
        /// <summary>
        /// Keeps the connection string that every SqlHelper call in this class receives.
        /// </summary>
        public dal_areas(string conn)
        {
            this.StrDBConnStr = conn;
        }

        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "tb_areas", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// Like the three-argument Exists, but checks only rows of one utype by passing SqlHelper a
        /// derived table instead of the table name. The utype text is parsed to an int before it is
        /// formatted into the SQL, so only the parsed number reaches the statement. Text that does
        /// not parse leaves int_utype at 0, and the check then runs against utype=0 rows. Example:
        /// "3" gives "(select * from tb_areas where utype=3) as tbA".
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id, string str_utype)
        {
            int int_utype;
            int.TryParse(str_utype, out int_utype);
            string tabelName = string.Format("(select * from tb_areas where utype={0}) as tbA",int_utype);
            return SqlHelper.IsExist(StrDBConnStr, tabelName, str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// Counts matching rows. GetCondition yields both the where fragment and its parameter
        /// list, and both go to SqlHelper.GetCount so the placeholders in the fragment are bound.
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_condition_keyValue = null;
            string str_sqlCondition = GetCondition(ilst_condition, out ilst_condition_keyValue);

            return SqlHelper.GetCount(StrDBConnStr, "tb_areas", str_sqlCondition, ilst_condition_keyValue);
        }

        #region 基础方法

        /// <summary>
        /// Maps one result row to an m_areas. The fixed columns must be present in the row's table,
        /// or the DataRow indexer throws. orderNumber is read only when the table has that column,
        /// and the search SQL in this class never selects it, so rows from that SQL leave it at the
        /// model's default.
        /// </summary>
        private m_areas GetObject(DataRow dr_row)
        {
            m_areas obj_model = new m_areas();
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.utype = DBConvert.ToInt32(dr_row["utype"]);
            obj_model.uname = DBConvert.ToString(dr_row["uname"]);
            obj_model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            obj_model.zipCode = DBConvert.ToString(dr_row["zipCode"]);
            return obj_model;
        }

        /// <summary>
        /// Builds the shared select used by GetModel, GetList, GetDataTable and GetListForPage.
        /// "where 1=1" lets every condition fragment be appended as it is. str_extraCondition is
        /// then appended verbatim, so it must be valid SQL continuing the where clause, for example
        /// " and parentId=5". Only the condition parameters are returned, so any placeholder inside
        /// the extra text gets no bound value.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,
                                                  string str_extraCondition)
        {
            IList<m_keyValue> ilst_condition_keyValue = null;
            var str_sql = new StringBuilder();
            str_sql.Append(@"select id,utype,uname,parentId,zipCode 
                             FROM tb_areas where 1=1");
            str_sql.Append(GetCondition(ilst_condition, out ilst_condition_keyValue));
            str_sql.Append(str_extraCondition);
            return new m_sqlInfo(str_sql.ToString(), ilst_condition_keyValue);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_areas obj_model)
        {
            var str_sql = @"insert into tb_areas(
                            utype,uname,parentId,zipCode)
                            values (
                            @utype,@uname,@parentId,@zipCode);select @@identity";
            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_keyValue.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_keyValue.Add(new m_keyValue("@zipCode", obj_model.zipCode));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// Builds the update of every editable column for the row whose id equals obj_model.id.
        /// Each placeholder in the text has a matching entry in the parameter list, so a column
        /// added here needs both.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_areas obj_model)
        {
            var str_sql = new StringBuilder();
            str_sql.Append("update tb_areas set ");
            str_sql.Append("utype=@utype,");
            str_sql.Append("uname=@uname,");
            str_sql.Append("parentId=@parentId,");
            str_sql.Append("zipCode=@zipCode");
            str_sql.Append(" where id=@id ");
            var ilst_keyValue = new List<m_keyValue>();
			ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_keyValue.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_keyValue.Add(new m_keyValue("@zipCode", obj_model.zipCode));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Builds the delete of the single row with the given id.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            var str_sql = @"delete from tb_areas 
                             where id=@id";
            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        #endregion


		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public m_areas GetModel(int int_id)
		{
            // Looks up one area by id through the shared search SQL. It returns the first row's
            // model, or null when no row matches.
            var ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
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
        /// Runs the search and maps each row; with no matches the list is empty, not null.
        /// </summary>
        public IList<m_areas> GetList(IList<m_condition> ilst_condition,
                                                string str_extraCondition)
        {
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            var iList = new List<m_areas>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    iList.Add(GetObject(dr_row));
                }
            }
            return iList;
        }

        /// <summary>
        /// Maps rows the caller already holds, using the same GetObject rules; an empty array gives
        /// an empty list.
        /// </summary>
        public IList<m_areas> GetList(DataRow[] drs)
        {
            var iList = new List<m_areas>();
            if (drs.Length > 0)
            {
                foreach (DataRow dr_row in drs)
                {
                    iList.Add(GetObject(dr_row));
                }
            }
            return iList;
        }


        /// <summary>
        /// Runs the same query as GetList but returns the raw first table, so callers keep every
        /// selected column.
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition,
                                                string str_extraCondition)
        {
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }

        /// <summary>
        /// Builds the same select as GetSqlOfSearch inline, appending the conditions and then the
        /// extra text in the same order, and returns the resulting table.
        /// </summary>
        public DataTable areas_GetTree(IList<m_condition> ilst_condition,
                                                string str_extraCondition)
        {
            IList<m_keyValue> ilst_condition_keyValue = null;

            StringBuilder str_sql=new StringBuilder();
            str_sql.Append("select id,utype,uname,parentId,zipCode  ");
            str_sql.Append(" FROM tb_areas where 1=1 ");
            str_sql.Append(GetCondition(ilst_condition, out ilst_condition_keyValue));
            str_sql.Append(str_extraCondition);

            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql.ToString(), ilst_condition_keyValue);
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns one page plus the total count. GetCount runs first with the same conditions. The
        /// search SQL is then wrapped by CommonDALFun.EnablePageForSQL for the page index, size,
        /// order field and direction, and run with the same parameters. The two queries run
        /// separately, so rows changed between them can make recordCount differ from what the page
        /// shows.
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
                                                int int_pageIndex,
                                                int int_pageSize,
                                                string str_orderByField,
                                                bool bool_IsDesc)
		{
			//获取记录总数
            var int_recordCount = GetCount(ilst_condition);
            //获取数据列表
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex,
                                                          int_pageSize, str_orderByField, bool_IsDesc);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm);

            var iList = new List<m_areas>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    iList.Add(GetObject(dr_row));
                }
            }

            var obj_pageInfo = new m_pageInfo();
            obj_pageInfo.recordCount = int_recordCount;
            obj_pageInfo.recordList = iList;
            return obj_pageInfo;
        }
        /// <summary>
        /// 增加新的一条数据,返回自增量列的值
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        public int Add(m_areas obj_model)
        {
            // Runs the insert and converts the scalar from select @@identity into the new id.
            var obj_sqlInfo = GetSqlOfAdd(obj_model);
            var obj_object = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj_object);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_areas obj_model)
		{
            // Pairs the update SQL with its parameters as one m_keyValue entry, the
            // list-of-statements shape that ExecuteSqlTran takes.
            var ilst_keyValue = new List<m_keyValue>();
            var obj_sqlInfo=GetSqlOfUpdate(obj_model);
            ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
            // Deletes through the same statement-list path as Update.
            var ilst_keyValue = new List<m_keyValue>();
            var obj_sqlInfo = GetSqlOfDelete(int_id);
            ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue);
		}

		#endregion  BasicMethod
	}
}
