/*
 * Tests the slip-line data access against the live database. The constructor empties the table,
 * and xUnit builds a new instance for each test, so every test starts with no rows. Add inserts a
 * line and reads it back by name to learn its generated Id.
 */
using System.Linq;
using Xunit;

namespace Ptpj.Tests
{
    public class QdDalTests
    {
        private readonly QdDal dal = new QdDal();

        public QdDalTests()
        {
            dal.Delete();
        }

        private QdModel Add(string pinming, double shuliang, decimal danjia, decimal jine)
        {
            dal.Insert(new QdModel { Pinming = pinming, Danwei = "箱", Shuliang = shuliang, Danjia = danjia, Jine = jine });
            // Single throws if the name is missing or repeated, so each test gives its lines
            // distinct names.
            return dal.ListAll().Single(m => m.Pinming == pinming);
        }

        [Fact]
        public void InsertedLinesComeBackWithEveryField()
        {
            Add("苹果", 4, 2.50m, 10.00m);
            Add("梨", 1.5, 3.20m, 4.80m);
            QdModel[] all = dal.ListAll();
            Assert.Equal(2, all.Length);
            QdModel pear = all.Single(m => m.Pinming == "梨");
            Assert.Equal("箱", pear.Danwei);
            Assert.Equal(1.5, pear.Shuliang);
            Assert.Equal(3.20m, pear.Danjia);
            Assert.Equal(4.80m, pear.Jine);
        }

        [Fact]
        public void LineWithoutPriceQuantityOrAmountIsStoredReadBackAndLeftOutOfTheTotal()
        {
            Add("苹果", 4, 2.50m, 10.00m);
            dal.Insert(new QdModel { Pinming = "梨", Danwei = "箱" });
            QdModel pear = dal.ListAll().Single(m => m.Pinming == "梨");
            // A line inserted with only a name and unit must read back with null quantity, price
            // and amount. The total then counts just the first line, 10.00.
            Assert.Equal(new object[] { null, null, null }, new object[] { pear.Shuliang, pear.Danjia, pear.Jine });
            Assert.Equal(10.00m, dal.Qdzongji());
        }

        [Fact]
        public void UpdateChangesEveryColumnOfOneLineOnly()
        {
            QdModel a = Add("苹果", 4, 2.50m, 10.00m);
            Add("梨", 1.5, 3.20m, 4.80m);
            dal.Update(a.Id, "香蕉", "斤", 6, 1.25m, 7.50m);
            QdModel changed = dal.ListAll().Single(m => m.Id == a.Id);
            // 6.0 is written rather than 6 because the values are compared boxed, and a boxed int
            // never equals a boxed double.
            Assert.Equal(new object[] { "香蕉", "斤", 6.0, 1.25m, 7.50m },
                new object[] { changed.Pinming, changed.Danwei, changed.Shuliang, changed.Danjia, changed.Jine });
            Assert.Equal(3.20m, dal.ListAll().Single(m => m.Pinming == "梨").Danjia);
        }

        [Fact]
        public void DeleteByIdRemovesThatLineAndDeleteEmptiesTheTable()
        {
            QdModel a = Add("苹果", 4, 2.50m, 10.00m);
            Add("梨", 1.5, 3.20m, 4.80m);
            dal.DeleteById(a.Id);
            Assert.Equal("梨", dal.ListAll().Single().Pinming);
            dal.Delete();
            Assert.Empty(dal.ListAll());
        }

        [Fact]
        public void TotalIsPriceTimesQuantityNotStoredAmount()
        {
            Assert.Equal(0m, dal.Qdzongji());
            // The stored amounts 99 and 0 are wrong on purpose. The expected 14.80 is 4 × 2.50 +
            // 1.5 × 3.20, so only a total built from price times quantity passes.
            Add("苹果", 4, 2.50m, 99m);
            Add("梨", 1.5, 3.20m, 0m);
            Assert.Equal(14.80m, dal.Qdzongji());
        }
    }
}
