/*
 * Checks the SQL text built by the data-layer helpers: condition lists turned into parameterised
 * where clauses, and a query wrapped for row-number paging.
 */
using System.Collections.Generic;
using E.DAL.cmn_fun;
using E.Model.common;
using Xunit;

namespace Tests
{
    public class ConditionTests
    {
        [Fact]
        public void GetCondition_builds_parameters_for_equality_like_and_each_in_value()
        {
            IList<m_condition> conditions = new List<m_condition>();
            conditions.Add(new m_condition("uname", "box"));
            conditions.Add(new m_condition("remark", "a'b", m_condition.EnumType.Like));
            conditions.Add(new m_condition("id", "1,2", m_condition.EnumType.In));
            IList<m_keyValue> parameters;
            // Each In value gets its own parameter, so three conditions yield four parameters. The
            // parameter names are read back rather than assumed.
            string sql = CommonDALFun.GetCondition(conditions, out parameters);

            Assert.Equal(4, parameters.Count);
            string p0 = parameters[0].Key.ToString(), p1 = parameters[1].Key.ToString();
            Assert.Equal("box", parameters[0].Value);
            // Like wraps the value in percent signs and keeps the quote as it is, because the
            // value reaches SQL as a parameter and not as text.
            Assert.Equal("%a'b%", parameters[1].Value);
            Assert.Equal("1", parameters[2].Value);
            Assert.Equal("2", parameters[3].Value);
            Assert.Equal(" and (uname = " + p0 + ") and (remark like " + p1 + ")  and (id in (" + parameters[2].Key + "," + parameters[3].Key + "))", sql);
        }

        [Fact]
        public void EnablePageForSQL_wraps_the_query_in_row_number_paging()
        {
            string sql = CommonDALFun.EnablePageForSQL("select id,uname from tb_areas where 1=1", 3, 20, "uname", true);
            // Page 3 at 20 rows per page covers rows (3-1)*20+1 = 41 to 3*20 = 60, and true
            // selects descending order.
            Assert.Equal("select * from ( select row_number() over ( order by uname desc ) as ordernumber, id,uname from tb_areas where 1=1 ) as temptablename \n"
                + "                                        where ordernumber between 41 and 60", sql.Replace("\r\n", "\n"));
        }
    }
}
