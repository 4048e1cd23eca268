/*
 * Writes an error log and an operation log through CommonBLLFun and reads each back through its
 * BLL, checking that the operator is recorded as tester and the date as today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E.BLL;
using E.BLL.cmn_fun;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class LogTests
    {
        [Fact]
        public void Error_log_is_stored_with_the_operator_and_read_back()
        {
            CommonBLLFun.AddOperationErrLog("打印失败: no paper");
            IList<m_operationErrLog> list = new bll_operationErrLog().GetList(new List<m_condition> { new m_condition("description", "no paper", m_condition.EnumType.Like) }, "");
            Assert.Single(list);
            Assert.Equal("tester", list[0].operators);
            Assert.Equal(DateTime.Today, list[0].operationDate.Date);
        }

        [Fact]
        public void Operation_log_is_written_to_the_days_file_and_read_back()
        {
            CommonBLLFun.AddOperationLog(new m_para { utype = "logged", utitle = "t", uvalue = "v" });
            IList<m_operationLog> list = new bll_operationLog().GetList(new List<m_condition> {
                new m_condition("DateTime", DateTime.Today, ">="), new m_condition("DateTime", DateTime.Today, "<=") }, "");
            // The para is stored in desc as JSON, so the row is picked out by its utype pair, and
            // the log's model field must name the calling test method.
            m_operationLog line = list.First(l => l.desc.Contains("\"utype\":\"logged\""));
            Assert.Equal("tester", line.operators);
            Assert.Contains("Operation_log_is_written", line.model);
        }
    }
}
