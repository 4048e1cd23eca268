/*
 * Walks a province row and a city row, linked by parentId, through the area business layer: add,
 * existence check, update, tree query, paged query by parent, and delete.
 */
using System.Collections.Generic;
using System.Data;
using E.BLL;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class AreaTests
    {
        [Fact]
        public void Region_tree_add_exists_update_tree_page_delete()
        {
            bll_areas bll = new bll_areas();
            int province = bll.Add(new m_areas { utype = 1, uname = "广东", parentId = 0, zipCode = "51" });
            int city = bll.Add(new m_areas { utype = 2, uname = "深圳", parentId = province, zipCode = "518000" });
            Assert.True(province > 0 && city > province);
            // The test expects Exists to skip the record whose id is passed. With 0 the city name
            // is found; with the city's own id it is excluded, so a record does not clash with
            // itself.
            Assert.True(bll.Exists("uname", "深圳", 0, "2"));
            Assert.False(bll.Exists("uname", "深圳", city, "2"));

            m_areas model = bll.GetModel(city);
            model.zipCode = "518001";
            bll.Update(model);
            Assert.Equal("518001", bll.GetModel(city).zipCode);

            DataTable tree = bll.areas_GetTree(new List<m_condition>(), "");
            Assert.True(tree.Rows.Count >= 2);
            m_pageInfo page = bll.GetListForPage(new List<m_condition> { new m_condition("parentId", province) }, 1, 10, "id", false);
            Assert.Equal(1, page.recordCount);

            bll.Delete(city);
            Assert.Null(bll.GetModel(city));
        }
    }
}
