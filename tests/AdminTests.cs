/*
 * Exercises the database administration helpers against the shared fixture database. A backup
 * taken between two inserts is restored, which must drop the later insert. A backup file is
 * attached under a second name, listed, and detached, and a second detach must throw.
 */
using System.Collections.Generic;
using System.IO;
using E.BLL;
using E.BLL.cmn_fun;
using E.DBUtility;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class AdminTests
    {
        readonly Database db;
        public AdminTests(Database db) { this.db = db; }

        /// <summary>
        /// Counts bll_para rows whose utype equals the given value, using a single equality
        /// condition.
        /// </summary>
        static int Count(string utype)
        {
            return new bll_para().GetCount(new List<m_condition> { new m_condition("utype", utype) });
        }

        [Fact]
        public void Backup_then_restore_brings_back_the_data_of_the_backup()
        {
            new bll_para().Add(new m_para { utype = "backup", utitle = "before", uvalue = "1" });
            // The backup is taken after only the "before" row exists, so restoring it later must
            // leave that row and drop the one added next.
            CommonBLLFun.BackupDataBase("Express", db.DataFolder + "/", "express.bak");
            new bll_para().Add(new m_para { utype = "backup", utitle = "after", uvalue = "2" });
            Assert.Equal(2, Count("backup"));

            CommonBLLFun.ReplaceDataBase("Express", db.DataFolder + "/", "express.bak");
            Assert.Equal(1, Count("backup"));
            Assert.Equal("before", new bll_para().GetList(new List<m_condition> { new m_condition("utype", "backup") }, "")[0].utitle);
        }

        [Fact]
        public void Attach_makes_a_database_known_and_detach_forgets_it()
        {
            string copy = Path.Combine(db.DataFolder, "copy.mdf");
            CommonBLLFun.BackupDataBase("Express", db.DataFolder + "/", "copy.mdf");
            string connection = LinksHelper.GetConnectionString("ConnectionString");

            CommonBLLFun.AttachDataBase("ExpressCopy", copy, "");
            IList<string> names = CommonBLLFun.GetDatabaseList(connection);
            Assert.Contains("master", names);
            Assert.Contains("Express", names);
            Assert.Contains("ExpressCopy", names);

            CommonBLLFun.DetachDatabase("ExpressCopy");
            Assert.DoesNotContain("ExpressCopy", CommonBLLFun.GetDatabaseList(connection));
            // Detaching a name that is no longer attached must fail; the test accepts any
            // exception type.
            Assert.ThrowsAny<System.Exception>(() => CommonBLLFun.DetachDatabase("ExpressCopy"));
        }
    }
}
