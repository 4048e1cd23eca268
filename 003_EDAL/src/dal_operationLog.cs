/*
 * Reads operation-log records from daily XML files named sys_opera_report-yyyy-MM-dd.xml, in a
 * folder under CommonValue.Global.ApplicationPath. It filters, sorts and pages them in memory and
 * maps each row to m_operationLog. Each query must carry a DateTime ">=" and a DateTime "<="
 * condition. GetDataTable uses those two to choose which day files to load, and MadeCondition
 * turns the remaining conditions into a DataView RowFilter. GetListForPage and GetList then sort
 * and number the rows, with SetPage cutting out one page. DeleteByData walks backward from a
 * cutoff three months ago and removes old day files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;

using E.Common;
using E.Model;
using E.Model.common;

namespace E.DAL
{
   public class dal_operationLog
    {
       public dal_operationLog()
        {
           dal_operationErrLog m_dal_operationErrLog = new dal_operationErrLog();
        }

       /// <summary>
       /// 操作日志文件夹路径
       /// </summary>
       /// <returns></returns>
       public static string GetOperationLogPath()
       {
           // The folder is cached in CommonValue.Global.OperationLogPath, so the XML setting is
           // read only while the cached value is an empty string.
           if (CommonValue.Global.OperationLogPath == "")
           {
               CommonValue.Global.OperationLogPath = XMLFun.GetXmlValue("OperationLogPath","value");
               
           }
           return CommonValue.Global.OperationLogPath;
       }
        #region  BasicMethod
       /// <summary>
       /// 获得数据列表
       /// </summary>
       /// <returns></returns>
       private DataTable GetDataTable(IList<m_condition> ilst_condition)
       {
           // With no conditions there is no date range, so null is returned. GetListForPage and
           // GetList turn that null into an empty result.
           if (ilst_condition.Count == 0)
           {
               return null;
           }
           // The list is copied so the removals below do not shrink the caller's list. The
           // m_condition objects themselves are shared, and MadeCondition later changes their type
           // and value.
           IList<m_condition> condition = new List<m_condition>();
           foreach (m_condition item in ilst_condition)
           {
               condition.Add(item);
           }

           DateTime startDate = DateTime.Now;
           DateTime endDate = DateTime.Now;
           int index = 0;
           string record = "";
           string path = CommonValue.Global.ApplicationPath + "\\" + GetOperationLogPath() + "sys_opera_report-";
           DataSet ds =new DataSet();
           int i = 0;
           // After RemoveAt, i is not advanced, because the next item has shifted into position i.
           while (i < condition.Count)
           {
               if (condition[i].key.Trim() == "DateTime")
               {
                   if (condition[i].type.Trim() == ">=")
                   {
                       // Formatting the value as yyyy-MM-dd and parsing it back drops the time of
                       // day, so whole-day file names can be built from it.
                       startDate = Convert.ToDateTime((Convert.ToDateTime(condition[i].value)).ToString("yyyy-MM-dd"));
                       index++;
                       condition.RemoveAt(i);
                       continue;
                   }
                   else if (condition[i].type.Trim() == "<=")
                   {
                       endDate = Convert.ToDateTime((Convert.ToDateTime(condition[i].value)).ToString("yyyy-MM-dd"));
                       index++;
                       condition.RemoveAt(i);
                       continue;
                   }
               }
               i++;
           }
           // index counts the DateTime bounds that were removed. Any total other than two throws
           // before any file is read.
           if (index != 2)
           {
               throw new ApplicationException("获取日期参数错误");
           }
          
           // The loop checks one file per day, with both ends included. A range from day D to day
           // D+2 checks three files and skips any that do not exist. Each ReadXml adds its rows to
           // the same DataSet.
           while(endDate >= startDate)
           {
               record = path + startDate.ToString("yyyy-MM-dd")+ ".xml";
               FileInfo m_fileInfo = new FileInfo(record);
               if (m_fileInfo.Exists)
               {
                   ds.ReadXml(record); 
               }
               startDate = startDate.AddDays(1);
           }

           // If no file was found, the DataSet has no tables, and an empty DataTable with no
           // columns is returned.
           if (ds.Tables.Count > 0)
           {
               DataView dv = ds.Tables[0].DefaultView;
               // MadeCondition's output begins with " and " whenever the first remaining condition
               // is not and/or, so prefixing "1=1" keeps the filter expression valid.
               dv.RowFilter = "1=1" + MadeCondition(condition);
               return dv.ToTable();
           }
           else
               return new DataTable();

       }

       /// <summary>
       /// 为查询组装查询条件
       /// </summary>
       /// <param name="ilist_Condition"></param>
       /// <returns></returns>
       public static string MadeCondition(IList<m_condition> ilist_Condition)
       {
           // A null list yields an empty string, which leaves the "1=1" filter matching every row.
           if (ilist_Condition == null)
           {
               return "";
           }
           StringBuilder strConditon = new StringBuilder();
           bool lastCondition = false;//上一个条件

           // The flag is set once from the first item and never changed. When it is true, " and "
           // precedes every item. For [UserName = x, Model = y] the result is " and  (UserName =
           // 'x')  and  (Model = 'y') ".
           if (ilist_Condition.Count > 0 && ilist_Condition[0].type != m_condition.EnumType.AND && ilist_Condition[0].type != m_condition.EnumType.OR)
           {
               lastCondition = true;
           }
           foreach (m_condition condition in ilist_Condition)
           {
               if (lastCondition)
               {
                   strConditon.Append(" and ");
               }
               // The lowercased type is written back onto the caller's condition object.
               condition.type = condition.type.ToLower();
               if (condition.type == m_condition.EnumType.AND || condition.type == m_condition.EnumType.OR ||
                   condition.type == m_condition.EnumType.LeftBracket || condition.type == m_condition.EnumType.RightBracket)
               {//and or  ( )
                   strConditon.Append(string.Format(" {0} ", condition.type));
               }
               else if (condition.type == m_condition.EnumType.In)
               {//in
                   // The value is inserted unquoted inside the parentheses, so the caller supplies
                   // a ready list, for example "'a','b'" gives "(key in ('a','b'))".
                   strConditon.Append(string.Format("({0} {1} ({2}))", condition.key, condition.type, condition.value));
               }
               else if (condition.type == m_condition.EnumType.IsNull || condition.type == m_condition.EnumType.IsNotNull)
               {//is null  / is not null,
                   strConditon.Append(string.Format("({0} {1})", condition.key, condition.type));
               }
               else if (condition.type == m_condition.EnumType.Like || condition.type == m_condition.EnumType.NotLike)
               {//like
                   // The wrapped value is stored back on the condition, so building the filter
                   // twice from the same object adds a second pair of % signs.
                   condition.value = "%" + condition.value + "%";
                   strConditon.Append(string.Format(" ({0} {1} '{2}') ", condition.key, condition.type, condition.value));
               }
               else
               {//><=
                   // All other operators compare against a single-quoted string literal.
                   strConditon.Append(string.Format(" ({0} {1} '{2}') ", condition.key, condition.type, condition.value));
               }
           }
           return strConditon.ToString();
       }

       /// <summary>
       /// 获得数据列表
       /// </summary>
       public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
       {
           // A null table means no conditions were given. An empty m_pageInfo is returned, and its
           // count and list are left at their defaults.
           DataTable dtb = this.GetDataTable(ilst_condition);
           m_pageInfo m_pageInfo = new m_pageInfo();
           if (dtb == null)
           {
               return m_pageInfo;
           }
           IList<m_operationLog> ilst_model = new List<m_operationLog>();
           if (dtb.Rows.Count > 0)
           {
               DataView dv = dtb.DefaultView;
               // The sort is built from the field and direction, for example "DateTime desc", and
               // SetPage receives a sorted copy.
               dv.Sort = str_orderByField + (bool_IsDesc ? " desc" : " asc");
               DataTable table = SetPage(dv.ToTable(), int_pageIndex, int_pageSize);
               if (table.Rows.Count > 0)
               {
                   // Numbering starts after the earlier pages, so page 3 with size 10 numbers its
                   // rows from 21.
                   int index = (int_pageIndex - 1) * int_pageSize;
                   foreach (DataRow dr_row in table.Rows)
                   {
                       index++;

                       ilst_model.Add(GetObject(dr_row,index));
                   }
               }
               // recordCount is the number of filtered rows before paging. It is set only when at
               // least one row matched.
               m_pageInfo.recordCount = dv.ToTable().Rows.Count;
               
           }
           m_pageInfo.recordList = ilst_model;
           return m_pageInfo;
       } 

       /// <summary>
       /// 获得数据列表
       /// </summary>
       public IList<m_operationLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
       {
           DataTable dtb = this.GetDataTable(ilst_condition);
           if (dtb == null)
           {
               return new List<m_operationLog>();
           }
           IList<m_operationLog> ilst_model = new List<m_operationLog>();
           if (dtb.Rows.Count > 0)
           {
               DataView dv=dtb.DefaultView;
               // Here str_extraCondition is used as the DataView sort expression, not as a filter.
               // Rows are numbered from 1.
               dv.Sort = str_extraCondition;

               DataTable table = dv.ToTable();
               int index = 0;
               foreach (DataRow dr_row in table.Rows)
               {
                   index++;
                   ilst_model.Add(GetObject(dr_row, index));
               }
           }
           return ilst_model;
       }

       private m_operationLog GetObject(DataRow dr_row, int index)
       {
           m_operationLog obj_model = new m_operationLog();
           //查询序号列,一般查询都会去序号列orderNumber
           obj_model.orderNumber = index;
           // The XML rows must have UserName, Model, Msg and DateTime columns. A row without one
           // of them makes this method throw.
           obj_model.operators = DBConvert.ToString(dr_row["UserName"]);
           obj_model.model = DBConvert.ToString(dr_row["Model"]);
           obj_model.desc = DBConvert.ToString(dr_row["Msg"]);
           // A DBNull date leaves operationDate at its default instead of being converted.
           if (dr_row["DateTime"] != System.DBNull.Value)
           {
               obj_model.operationDate = DBConvert.ToDateTimeByFormat(dr_row["DateTime"]);
           }
           
           return obj_model;
       }
       /// <summary>
       /// 用内存排序实现分页（适合oracle）
       /// </summary>
       /// <param name="dt"></param>
       /// <param name="currentPageIndex"></param>
       /// <param name="pageSize"></param>
       /// <returns></returns>
       private DataTable SetPage(DataTable dt, int currentPageIndex, int pageSize)
       {
           // Page index 0 returns all rows without paging.
           if (currentPageIndex == 0)
           {
               return dt;
           }
           DataTable newdt = dt.Clone();
           // With 15 rows, page 2 and size 10 give start 10 and end 20, which is clipped to 15, so
           // rows 10 to 14 are copied. A start at or beyond the row count returns the empty clone,
           // which keeps the columns.
           int startIndex = (currentPageIndex - 1) * pageSize;
           int endIndex = currentPageIndex * pageSize;

           if (startIndex >= dt.Rows.Count)
           {
               return newdt;
           }
           if (endIndex > dt.Rows.Count)
           {
               endIndex = dt.Rows.Count;
           }
           DataView dv = dt.DefaultView;
           for (int i = startIndex; i <= endIndex - 1; i++)
           {
               newdt.ImportRow(dv[i].Row);
           }
           return newdt;
       }

       /// <summary>
       /// 删除过期日志
       /// </summary>
       /// <returns></returns>
       public int DeleteByData()
       {
           int j = 0;
           int i = 0;
           string path = CommonValue.Global.ApplicationPath + "\\" + GetOperationLogPath()  + "sys_opera_report-";

           DateTime value = DateTime.Now;
           // The cutoff is three months before today, reduced to a date by formatting and parsing
           // it in the current culture.
           value = value.AddMonths(-3);
           DateTime startTime = Convert.ToDateTime(value.ToShortDateString());
           string record = "";
           // The walk starts the day before the cutoff and steps back one day at a time. A found
           // file is deleted and resets the miss counter. The loop ends after 30 consecutive days
           // without a file, so files beyond such a gap are not reached. The count of deleted
           // files is returned.
           while (j < 30)
           {
               startTime = startTime.AddDays(-1);
               record = path + startTime.ToString("yyyy-MM-dd") + ".xml";
               FileInfo m_fileInfo = new FileInfo(record);
               if (m_fileInfo.Exists)
               {
                   m_fileInfo.Delete();
                   j = 0;
                   i++;
               }
               else
               {
                   j++;
               }
           }
           return i;
       }
        #endregion  BasicMethod
    }
}
