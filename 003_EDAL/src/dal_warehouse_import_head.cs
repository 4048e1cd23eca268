/*
 * Reads and writes warehouse import head records: reads go to the v_warehouse_import_head view,
 * while inserts, updates and deletes go to the tb_warehouse_import_head table. Each public method
 * gets its SQL from a static GetSqlOf helper, which returns an m_sqlInfo holding SQL text and a
 * parameter list. The method then runs that SQL through SqlHelper using the StrDBConnStr
 * connection string. GetModel, GetList, GetDataTable and GetListForPage all build their select
 * with GetSqlOfSearch, and every one except GetDataTable maps rows to models through GetObject.
 * Delete first loads the head so it can remove the matching tb_packlist rows by import number, and
 * it sends both deletes in one ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DBUtility;
using E.Common;
using E.DAL.cmn_fun;

namespace E.DAL
{	
	/// <summary>
	/// 数据访问类:warehouse_import_head
	/// </summary>
	public class dal_warehouse_import_head:DBManagerBase
	{
		public dal_warehouse_import_head()
		{}
        /// <summary>
        /// Every method of this instance runs against conn, because every SqlHelper call here reads
        /// StrDBConnStr.
        /// </summary>
        public dal_warehouse_import_head(string conn)
        {
            this.StrDBConnStr = conn;
        }

		#region BasicMethod

		/// <summary>
        /// 是否存在该记录
		/// </summary>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
		{
            // Checks the view, not the table, so it looks at the same rows the search methods
            // read; int_id is passed to SqlHelper.IsExist as is.
            return SqlHelper.IsExist(this.StrDBConnStr,"v_warehouse_import_head",str_fieldName,obj_value,int_id);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(m_warehouse_import_head obj_model)
		{
            m_sqlInfo obj_info = GetSqlOfAdd(obj_model);
            // Whatever scalar the insert batch returns is converted with DBConvert.ToInt32 and
            // becomes the result.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_info.sql, obj_info.parm);
            return DBConvert.ToInt32(obj);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public void Update(m_warehouse_import_head obj_model)
		{
            // importNo, creator and createDate are not in the update SQL, so changes to them on
            // obj_model are not saved. updateLastUser and updateLastDate come from the current
            // operator and clock, not from obj_model.
            m_sqlInfo obj_info = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_info.sql, obj_info.parm);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
            // Both statements are collected as pairs of SQL text and parameter list, then sent
            // together in the single ExecuteSqlTran call at the end.
            IList<m_keyValue> ilst_sql = new List<m_keyValue>();

            //首先删除包
            m_warehouse_import_head obj_model = this.GetModel(int_id);
            // The head is loaded first because pack list rows are matched by its importNo. An
            // unknown id throws here, before any delete is sent.
            if (obj_model == null) { throw new Exception("该入库单不存在!"); }
            string str_sql = "delete from tb_packlist where importNo=@importNo";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@importNo",obj_model.importNo));
            // The key of the pair is the SQL text, and the value is the whole parameter list.
            ilst_sql.Add(new m_keyValue(str_sql,ilst_parm));

            //然后删除入库单
            m_sqlInfo obj_info = GetSqlOfDelete(int_id);
            // The pack list delete is added before the head delete, so the statements are listed
            // in that order.
            ilst_sql.Add(new m_keyValue(obj_info.sql,obj_info.parm));
            
            //执行
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_sql, null);
        }		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public m_warehouse_import_head GetModel(int int_id)
		{
            IList<m_condition> ilst_condition = new List<m_condition> { new m_condition("id", int_id) };
            // Filters on id alone with no extra SQL, using the same select as the list methods.
            m_sqlInfo obj_info = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_info.sql, obj_info.parm);
			// Only the first row is mapped; null comes back when no row has this id.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr_row=ds.Tables[0].Rows[0];                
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
        public IList<m_warehouse_import_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // str_extraCondition is appended verbatim after the generated conditions, so it must
            // be SQL text that can follow a where clause, such as an extra and-term or an order
            // by.
            m_sqlInfo obj_info = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_info.sql, obj_info.parm);
            IList<m_warehouse_import_head> ilst_items = new List<m_warehouse_import_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_items.Add(GetObject(dr_row));
                }
            }
            // When nothing matches, the result is an empty list, not null.
            return ilst_items;
        }

        /// <summary>
        /// 获得列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_info = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_info.sql, obj_info.parm);
            // Returns the raw first table, with the columns selected in GetSqlOfSearch and no
            // model mapping.
            return ds.Tables[0];
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            m_pageInfo obj_pageInfo = new m_pageInfo();
            //总的记录条数
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);
            //获取记录
            m_sqlInfo obj_info = GetSqlOfSearch(ilst_condition, "");
            // recordCount comes from a separate count query with the same conditions, so it is the
            // total number of matches, not the rows on this page. EnablePageForSQL rewrites the
            // search SQL for the page index, page size and sort field, and the parameters from
            // GetSqlOfSearch are passed unchanged.
            string str_strSql = CommonDALFun.EnablePageForSQL(obj_info.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_strSql, obj_info.parm);
            IList<m_warehouse_import_head> ilst_items = new List<m_warehouse_import_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_items.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_items;
            return obj_pageInfo;
		}

        /// <summary>
        /// 获取总数量
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition turns the condition list into a where fragment and fills ilst_parm with
            // its parameters; SqlHelper.GetCount then counts the matching rows of the view.
            string str_condition = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_warehouse_import_head", str_condition, ilst_parm);
        }

		#endregion  BasicMethod
        #region Help

        /// <summary>
        /// 给对象赋值
        /// </summary>
        private m_warehouse_import_head GetObject(DataRow dr_row)
        {
            m_warehouse_import_head obj_model = new m_warehouse_import_head();
            // These columns are copied only when the row's table contains them, so rows from
            // selects that lack them still map; otherwise the fields keep their default values.
            if (dr_row.Table.Columns.Contains("orderNumber")) { obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
            if (dr_row.Table.Columns.Contains("customerCode")) { obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]); }
            if (dr_row.Table.Columns.Contains("customerName")) { obj_model.customerName = DBConvert.ToString(dr_row["customerName"]); }
            if (dr_row.Table.Columns.Contains("customerContact")) { obj_model.customerContact = DBConvert.ToString(dr_row["customerContact"]); }
            if (dr_row.Table.Columns.Contains("customerPY")) { obj_model.customerPY = DBConvert.ToString(dr_row["customerPY"]); }
            if (dr_row.Table.Columns.Contains("address")) { obj_model.address = DBConvert.ToString(dr_row["address"]); }            
            if (dr_row.Table.Columns.Contains("outerCodeQty")) { obj_model.outerCodeQty = DBConvert.ToInt32(dr_row["outerCodeQty"]); }
            if (dr_row.Table.Columns.Contains("innerCodeQty")) { obj_model.innerCodeQty = DBConvert.ToInt32(dr_row["innerCodeQty"]); }
            if (dr_row.Table.Columns.Contains("uTypeName")) { obj_model.uTypeName = DBConvert.ToString(dr_row["uTypeName"]); }
            // From here on, columns are read without checking; if the row's table lacks any of
            // them, the DataRow indexer throws.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            obj_model.poNo = DBConvert.ToString(dr_row["poNo"]);
            obj_model.scanner = DBConvert.ToString(dr_row["scanner"]);                      
            obj_model.importNo = DBConvert.ToString(dr_row["importNo"]);
            obj_model.importNoOriginal = DBConvert.ToString(dr_row["importNoOriginal"]);
            obj_model.isPass = DBConvert.ToInt32(dr_row["isPass"]);
            obj_model.uType = DBConvert.ToInt32(dr_row["uType"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.printCount = DBConvert.ToInt32(dr_row["printCount"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A null createDate or updateLastDate leaves the model's date at its default value
            // instead of converting DBNull.
            if (dr_row["createDate"] != DBNull.Value) { obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]); }
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            if (dr_row["updateLastDate"] != DBNull.Value) { obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]); }            
            return obj_model;
        }

        /// <summary>
        /// 获取查询的sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder str_sb = new StringBuilder();
            // The where 1=1 lets the condition fragment and str_extraCondition be appended
            // directly after it. The select lists every column that GetObject reads, so rows from
            // this query fill all of the model's optional fields.
            str_sb.Append(@"select id,customerId,customerCode,customerName,customerContact,customerPY,address,poNo,scanner,importNo,importNoOriginal,isPass,uType,uTypeName,remark,printCount,creator,createDate,updateLastUser,updateLastDate,outerCodeQty,innerCodeQty  
                             FROM v_warehouse_import_head where 1=1 ");
            str_sb.Append(GetCondition(ilst_condition, out ilst_parm));
            str_sb.Append(str_extraCondition);
            return new m_sqlInfo(str_sb.ToString(), ilst_parm);
        }

        /// <summary>
        /// 获取新增的sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_warehouse_import_head obj_model)
        {
            StringBuilder str_sb = new StringBuilder();
            str_sb.Append("insert into tb_warehouse_import_head(");
            // id is not inserted; the 13 columns pair one to one with the 13 named parameters
            // below.
            str_sb.Append("customerId,poNo,scanner,importNo,importNoOriginal,isPass,uType,remark,printCount,creator,createDate,updateLastUser,updateLastDate)");
            str_sb.Append(" values (");
            str_sb.Append("@customerId,@poNo,@scanner,@importNo,@importNoOriginal,@isPass,@uType,@remark,@printCount,@creator,@createDate,@updateLastUser,@updateLastDate);");

            IList<m_keyValue> obj_parameters = new List<m_keyValue>();
            obj_parameters.Add(new m_keyValue("@customerId", obj_model.customerId));
            obj_parameters.Add(new m_keyValue("@poNo", obj_model.poNo));
            obj_parameters.Add(new m_keyValue("@scanner", obj_model.scanner));
            obj_parameters.Add(new m_keyValue("@importNo", obj_model.importNo));
            obj_parameters.Add(new m_keyValue("@importNoOriginal", obj_model.importNoOriginal));
            obj_parameters.Add(new m_keyValue("@isPass", obj_model.isPass));
            obj_parameters.Add(new m_keyValue("@uType", obj_model.uType));
            obj_parameters.Add(new m_keyValue("@remark", obj_model.remark));
            obj_parameters.Add(new m_keyValue("@printCount",obj_model.printCount));
            // creator and updateLastUser both come from CommonValue.Global.OperaUser, and both
            // dates come from DateTime.Now, so any creator or date values on obj_model are
            // ignored.
            obj_parameters.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            obj_parameters.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            obj_parameters.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            obj_parameters.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(str_sb.ToString(),obj_parameters);
        }

        /// <summary>
        /// 获取更新的sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_warehouse_import_head obj_model)
        {
            StringBuilder str_sb = new StringBuilder();
            str_sb.Append("update tb_warehouse_import_head set ");
            str_sb.Append("customerId=@customerId,");
            str_sb.Append("poNo=@poNo,");
            str_sb.Append("scanner=@scanner,");
            str_sb.Append("importNoOriginal=@importNoOriginal,");
            str_sb.Append("isPass=@isPass,");
            str_sb.Append("uType=@uType,");
            str_sb.Append("remark=@remark,");
            str_sb.Append("printCount=@printCount,");
            str_sb.Append("updateLastUser=@updateLastUser,");
            str_sb.Append("updateLastDate=@updateLastDate");
            // @id appears only in the where clause, so only the row whose id equals obj_model.id
            // is changed; an id that matches no row changes nothing.
            str_sb.Append(" where id=@id ");
            IList<m_keyValue> obj_parameters = new List<m_keyValue>();
            obj_parameters.Add(new m_keyValue("@id", obj_model.id));
            obj_parameters.Add(new m_keyValue("@customerId", obj_model.customerId));
            obj_parameters.Add(new m_keyValue("@poNo", obj_model.poNo));
            obj_parameters.Add(new m_keyValue("@scanner",obj_model.scanner));
            obj_parameters.Add(new m_keyValue("@importNoOriginal", obj_model.importNoOriginal));
            obj_parameters.Add(new m_keyValue("@isPass", obj_model.isPass));
            obj_parameters.Add(new m_keyValue("@uType", obj_model.uType));
            obj_parameters.Add(new m_keyValue("@remark", obj_model.remark));
            obj_parameters.Add(new m_keyValue("@printCount",obj_model.printCount));
            obj_parameters.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            obj_parameters.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(str_sb.ToString(), obj_parameters);
        }

        /// <summary>
        /// 获取删除的sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the head row; Delete queues the tb_packlist delete before this one.
            string str_sql = @"delete from tb_warehouse_import_head 
                             where id=@id";
            IList<m_keyValue> obj_parameters = new List<m_keyValue>();
            obj_parameters.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, obj_parameters);
        }
        #endregion Help        
    }
}
