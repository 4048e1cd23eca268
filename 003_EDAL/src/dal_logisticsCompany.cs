/*
 * Reads and writes logistics company records in SQL Server through SqlHelper, using the connection
 * string kept in the inherited StrDBConnStr. Reads go to the view v_logisticsCompany, while
 * inserts, updates and deletes go to the table tb_logisticsCompany. Each static GetSqlOf builder
 * returns an m_sqlInfo that pairs SQL text with its parameter list. The public methods run that
 * through SqlHelper and turn result rows into m_logisticsCompany objects via GetObject. Search SQL
 * starts from "where 1=1", so the text from the inherited GetCondition and any caller-supplied
 * extra clause can be appended directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using E.Common;
using E.DAL.cmn_fun;
using E.DBUtility;
using E.Model;
using E.Model.common;
namespace E.DAL
{
  /// <summary>
  /// StrDBConnStr and GetCondition come from DBManagerBase; the parameterless constructor does not
  /// set StrDBConnStr, so a connection string must be assigned before any method here touches the
  /// database.
  /// </summary>
  public  class dal_logisticsCompany:DBManagerBase
	{
		public dal_logisticsCompany(){}
		public dal_logisticsCompany(string conn)
		{
			StrDBConnStr=conn;
		}
		//是否存在该记录
		public bool Exists(string str_fieldName,object obj_value,int int_id)
		{
            // Looks in the view v_logisticsCompany rather than tb_logisticsCompany, so it sees
            // only the rows the view exposes; field name, value and int_id go to SqlHelper.IsExist
            // unchanged.
            return SqlHelper.IsExist(StrDBConnStr, "v_logisticsCompany", str_fieldName, obj_value,int_id);
		}
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilm_values;
            // GetCondition returns the WHERE text and fills ilm_values with the matching
            // parameters; the two are produced together and must be passed to GetCount together.
            string str_condition = GetCondition(ilst_condition, out ilm_values);
            return SqlHelper.GetCount(StrDBConnStr,"v_logisticsCompany",str_condition,ilm_values);
        }
        public int GetMaxID(string str_colName)
        {
            // The column name is passed through as given, and the maximum is read from the view,
            // not from the write table.
            return SqlHelper.GetMaxID(StrDBConnStr, "v_logisticsCompany", str_colName);
        }

       #region 公共部分
        //得到一个对象实体
        private m_logisticsCompany GetObject(DataRow dr_row)
		{
            m_logisticsCompany obj_m_logisticsCompany = new m_logisticsCompany();
            // orderNumber is not in the column list of GetSqlOfSearch, so it is set only when the
            // SQL actually run returns such a column; otherwise it keeps its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_m_logisticsCompany.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
			 // Every column from here on is read unconditionally, so the SELECT in GetSqlOfSearch
			 // must keep all of them or the DataRow indexer throws for the missing column.
			 obj_m_logisticsCompany.id=DBConvert.ToInt32(dr_row["id"]);
            obj_m_logisticsCompany.utype = DBConvert.ToString(dr_row["utype"]);
            obj_m_logisticsCompany.ucode = DBConvert.ToString(dr_row["ucode"]);
            obj_m_logisticsCompany.uname = DBConvert.ToString(dr_row["uname"]);
            obj_m_logisticsCompany.orderby = DBConvert.ToInt32(dr_row["orderby"]);
            obj_m_logisticsCompany.address = DBConvert.ToString(dr_row["address"]);
            obj_m_logisticsCompany.webSite = DBConvert.ToString(dr_row["webSite"]);
            obj_m_logisticsCompany.contact = DBConvert.ToString(dr_row["contact"]);
            obj_m_logisticsCompany.tel = DBConvert.ToString(dr_row["tel"]);
            obj_m_logisticsCompany.mobile = DBConvert.ToString(dr_row["mobile"]);
            obj_m_logisticsCompany.status = DBConvert.ToString(dr_row["status"]);
            obj_m_logisticsCompany.expressBill = DBConvert.ToString(dr_row["expressBill"]);
            obj_m_logisticsCompany.printerName = DBConvert.ToString(dr_row["printerName"]);
            obj_m_logisticsCompany.billNoRE = DBConvert.ToString(dr_row["billNoRE"]);
            obj_m_logisticsCompany.custom1 = DBConvert.ToString(dr_row["custom1"]);
            obj_m_logisticsCompany.custom2 = DBConvert.ToString(dr_row["custom2"]);
            return obj_m_logisticsCompany;
		}
        //查询的通用sql
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilm_values;
            StringBuilder strSql = new StringBuilder();
            // This column list must stay in step with what GetObject reads; "where 1=1" lets the
            // condition text be appended without choosing between WHERE and AND.
            strSql.Append(@"select id,utype,ucode,uname,orderby,address,webSite,contact,tel,mobile,status,expressBill,printerName,billNoRE,custom1,custom2  
                            From v_logisticsCompany where 1=1 ");
			strSql.Append(GetCondition(ilst_condition,out ilm_values));
            // str_extraCondition is appended verbatim after the conditions, so it carries raw SQL
            // such as the " order by [orderby] Desc" used by GetModelForDefault; an empty string
            // adds nothing.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilm_values);
        }
        #endregion

        #region  Method
        internal static m_sqlInfo GetSqlOfAdd(m_logisticsCompany obj_model)
        {
            StringBuilder strSql = new StringBuilder();
      
            strSql.Append("insert into tb_logisticsCompany(");
            strSql.Append("utype,ucode,uname,orderby,address,webSite,contact,tel,mobile,status,expressBill,printerName,billNoRE,custom1,custom2)");
            strSql.Append(" values (");
            // The trailing "select @@identity" makes the batch return the identity value of the
            // inserted row, which Add reads as a scalar.
            strSql.Append("@utype,@ucode,@uname,@orderby,@address,@webSite,@contact,@tel,@mobile,@status,@expressBill,@printerName,@billNoRE,@custom1,@custom2);select @@identity");

            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            lst_keyValues.Add(new m_keyValue("@utype", obj_model.utype));
            lst_keyValues.Add(new m_keyValue("@ucode", obj_model.ucode));
            lst_keyValues.Add(new m_keyValue("@uname", obj_model.uname));
            lst_keyValues.Add(new m_keyValue("@orderby", obj_model.orderby));
            lst_keyValues.Add(new m_keyValue("@address", obj_model.address));
            lst_keyValues.Add(new m_keyValue("@webSite", obj_model.webSite));
            lst_keyValues.Add(new m_keyValue("@contact", obj_model.contact));
            lst_keyValues.Add(new m_keyValue("@tel", obj_model.tel));
            lst_keyValues.Add(new m_keyValue("@mobile", obj_model.mobile));
            lst_keyValues.Add(new m_keyValue("@status", obj_model.status));
            lst_keyValues.Add(new m_keyValue("@expressBill", obj_model.expressBill));
            lst_keyValues.Add(new m_keyValue("@printerName", obj_model.printerName));
            lst_keyValues.Add(new m_keyValue("@billNoRE", obj_model.billNoRE));
            lst_keyValues.Add(new m_keyValue("@custom1", obj_model.custom1));
            lst_keyValues.Add(new m_keyValue("@custom2", obj_model.custom2));
            return new m_sqlInfo(strSql.ToString(), lst_keyValues);
        }
        internal static m_sqlInfo GetSqlOfUpdate(m_logisticsCompany obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // orderby is not in the SET list, so Update leaves a record's sort position as it is;
            // MoveUpDownUpdate is the method that writes orderby.
            strSql.Append("update tb_logisticsCompany set ");
            strSql.Append("utype=@utype,");
            strSql.Append("ucode=@ucode,");
            strSql.Append("uname=@uname,");
            strSql.Append("address=@address,");
            strSql.Append("webSite=@webSite,");
            strSql.Append("contact=@contact,");
            strSql.Append("tel=@tel,");
            strSql.Append("mobile=@mobile,");
            strSql.Append("status=@status,");
            strSql.Append("expressBill=@expressBill,");
            strSql.Append("printerName=@printerName,");
            strSql.Append("billNoRE=@billNoRE,");
            strSql.Append("custom1=@custom1,");
            strSql.Append("custom2=@custom2");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            // @id only feeds the WHERE clause; if obj_model.id matches no row, nothing is changed
            // and nothing here reports it.
            lst_keyValues.Add(new m_keyValue("@id", obj_model.id));
            lst_keyValues.Add(new m_keyValue("@utype", obj_model.utype));
            lst_keyValues.Add(new m_keyValue("@ucode", obj_model.ucode));
            lst_keyValues.Add(new m_keyValue("@uname", obj_model.uname));
            lst_keyValues.Add(new m_keyValue("@address", obj_model.address));
            lst_keyValues.Add(new m_keyValue("@webSite", obj_model.webSite));
            lst_keyValues.Add(new m_keyValue("@contact", obj_model.contact));
            lst_keyValues.Add(new m_keyValue("@tel", obj_model.tel));
            lst_keyValues.Add(new m_keyValue("@mobile", obj_model.mobile));
            lst_keyValues.Add(new m_keyValue("@status", obj_model.status));
            lst_keyValues.Add(new m_keyValue("@expressBill", obj_model.expressBill));
            lst_keyValues.Add(new m_keyValue("@printerName", obj_model.printerName));
            lst_keyValues.Add(new m_keyValue("@billNoRE", obj_model.billNoRE));
            lst_keyValues.Add(new m_keyValue("@custom1", obj_model.custom1));
            lst_keyValues.Add(new m_keyValue("@custom2", obj_model.custom2));
            return new m_sqlInfo(strSql.ToString(), lst_keyValues);
        }
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_logisticsCompany 
                             where id=@id";

            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            lst_keyValues.Add(new m_keyValue("@id",int_id));
            return new m_sqlInfo(strSql, lst_keyValues);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_logisticsCompany GetModel(int int_id)
        {
            IList<m_condition> lst_conditions = new List<m_condition>();
            // Filters on id equal to int_id; the first returned row is mapped, and null comes back
            // when there is none.
            lst_conditions.Add(new m_condition("id",int_id));
            m_sqlInfo obj_sql = GetSqlOfSearch(lst_conditions,"");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sql.sql, obj_sql.parm);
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
        //默认物流公司
        public m_logisticsCompany GetModelForDefault()
        {
            IList<m_condition> lst_conditions = new List<m_condition>();
            // Compares id to 0 with "<>", and the descending order on orderby puts the highest
            // orderby first, so that row is returned. For example, with orderby values 3, 7 and 5,
            // the row holding 7 wins. Equal orderby values come back in no fixed order, and null
            // is returned when no row other than id 0 exists.
            lst_conditions.Add(new m_condition("id", 0,"<>"));
            m_sqlInfo obj_sql = GetSqlOfSearch(lst_conditions," order by [orderby] Desc");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sql.sql, obj_sql.parm);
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
        /// 获得数据列表
        /// </summary>
        public IList<m_logisticsCompany> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The result is an empty list, never null, when nothing matches.
            IList<m_logisticsCompany> lst_objs = new List<m_logisticsCompany>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lst_objs.Add(GetObject(dr_row));
                }
            }
            return lst_objs;
        }
        //获得数据列表
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
      /// <summary>
        /// 获得数据列表Gridview分页服务器端处理
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
            int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo =new m_pageInfo();
            // The total comes from a separate count query over the same conditions, so it covers
            // all matches rather than one page; because count and page are two queries, rows
            // changing between them can make the two disagree.
            obj_pageInfo.recordCount=GetCount(ilst_condition);
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");
            // The plain search SQL is rewritten by CommonDALFun.EnablePageForSQL for the requested
            // page, size and sort field, and the parameters built for the unpaged search are sent
            // with the rewritten text.
            string str_sqlForPage = CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sqlForPage, obj_sql.parm);
            IList<m_logisticsCompany> lst_objs =new List<m_logisticsCompany>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lst_objs.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = lst_objs;
            return obj_pageInfo;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(m_logisticsCompany obj_model)
		{
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            // ExecuteForScalar returns the @@identity value selected at the end of the insert
            // batch, and DBConvert.ToInt32 turns it into the new id.
            Object obj_InsertID= SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj_InsertID);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_logisticsCompany obj_model)
		{
            m_sqlInfo obj_sql = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
		}
        /// <summary>
        /// 更新两条数据
        /// </summary>
        public void MoveUpDownUpdate(m_logisticsCompany objm_up, m_logisticsCompany objm_down)
        {
            // Each entry pairs an SQL statement, as key, with its own parameter list, as value,
            // and both entries go to SqlHelper.ExecuteSqlTran in one call. The method writes the
            // orderby values it is given and swaps nothing itself. To exchange positions 2 and 5,
            // the caller sets objm_up.orderby to 5 and objm_down.orderby to 2 before calling.
            IList<m_keyValue> lst_keyValues1 = new List<m_keyValue>();
            string str_sql1 = "update tb_logisticsCompany set orderby=@orderby where id=@id";
            IList<m_keyValue> ilmoValue1 = new List<m_keyValue>();
            ilmoValue1.Add(new m_keyValue("@id", objm_up.id));
            ilmoValue1.Add(new m_keyValue("@orderby", objm_up.orderby));
            lst_keyValues1.Add(new m_keyValue(str_sql1, ilmoValue1));

            string str_sql2 = "update tb_logisticsCompany set orderby=@orderby where id=@id";
            IList<m_keyValue> ilmoValue2 = new List<m_keyValue>();
            ilmoValue2.Add(new m_keyValue("@id", objm_down.id));
            ilmoValue2.Add(new m_keyValue("@orderby", objm_down.orderby));
            lst_keyValues1.Add(new m_keyValue(str_sql2, ilmoValue2));

            SqlHelper.ExecuteSqlTran(StrDBConnStr, lst_keyValues1, null);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // The existence check reads through GetModel and the view; if no row is found, the
            // delete stops with an exception saying the current record does not exist.
            if (GetModel(int_id) == null)
            {
                throw new Exception("当前记录不存在!");
            }
            IList<m_checkForFK> lst_fksBase = new List<m_checkForFK>();
            // SqlHelper.CheckFK looks for rows in tb_sales_order_packing whose logisticsCompanyId
            // equals int_id, and the first argument is a display name for that table. Its result
            // goes to CommonDALFun.CheckDeleteFK, together with this table's display name, before
            // the delete SQL is built and run.
            lst_fksBase.Add(new m_checkForFK("商品打包表", "tb_sales_order_packing", "logisticsCompanyId"));
            CommonDALFun.CheckDeleteFK("物流公司表", SqlHelper.CheckFK(StrDBConnStr, lst_fksBase, int_id));
            m_sqlInfo obj_sql = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
        #endregion  Method
	}
}
