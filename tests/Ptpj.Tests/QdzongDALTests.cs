/*
 * Tests the slip-header data access. Before each test the table is emptied and refilled with three
 * headers that share Rq, Je and Kpr and differ only in Dwmch; two of those names begin with the
 * same two characters.
 */
using System;
using System.Linq;
using Xunit;

namespace Ptpj.Tests
{
    public class QdzongDALTests
    {
        private readonly QdzongDAL dal = new QdzongDAL();

        public QdzongDALTests()
        {
            dal.Delete();
            foreach (string dwmch in new[] { "东方公司", "东方商店", "西山工厂" })
                dal.Insert(new QdzongModel { Rq = new DateTime(2026, 3, 5), Dwmch = dwmch, Je = 128.40m, Kpr = "王" });
        }

        [Fact]
        public void InsertedHeadersComeBackWithEveryField()
        {
            QdzongModel[] all = dal.ListAll();
            // The names are sorted so that the check does not depend on the order ListAll returns.
            Assert.Equal(new[] { "东方公司", "东方商店", "西山工厂" }, all.Select(m => m.Dwmch).OrderBy(s => s));
            QdzongModel one = all.Single(m => m.Dwmch == "西山工厂");
            Assert.Equal(new DateTime(2026, 3, 5), one.Rq);
            Assert.Equal(128.40m, one.Je);
            Assert.Equal("王", one.Kpr);
        }

        [Fact]
        public void DeleteByIdRemovesThatHeaderAndDeleteEmptiesTheTable()
        {
            int id = dal.GetByGsm("西山工厂").Single().Id;
            dal.DeleteById(id);
            Assert.DoesNotContain(dal.ListAll(), m => m.Id == id);
            Assert.Equal(2, dal.ListAll().Length);
            dal.Delete();
            Assert.Empty(dal.ListAll());
        }

        [Fact]
        public void GetByGsmTakesThePatternAsGiven()
        {
            Assert.Equal("东方公司", dal.GetByGsm("东方公司").Single().Dwmch);
            // A bare prefix matches nothing and the prefix followed by % matches two headers, so
            // the argument is used as the pattern with no wildcards added.
            Assert.Empty(dal.GetByGsm("东方"));
            Assert.Equal(2, dal.GetByGsm("东方%").Length);
        }
    }
}
