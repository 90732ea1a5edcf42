/*
 * Tests OrderableList<BalanceConvertie> with xUnit: sorting by a property named as a string, how
 * missing amounts rank, and the two lookups IDExist and StringExist. Each test starts from a fresh
 * three-row list built by List. The rows differ only in their account, so Accounts shows how a
 * sort moved them.
 */
using ReportTestingPlatform.Objects;
using System.Linq;
using Xunit;

namespace ReportTestingPlatform.Tests
{
    public class OrderableListTests
    {
        private static BalanceConvertie Row(string account)
        {
            BalanceConvertie row = new BalanceConvertie();
            row.bal_compte_gen_coll = account;
            return row;
        }

        private static OrderableList<BalanceConvertie> List()
        {
            // The accounts are deliberately out of order (411000, 512000, 401000), so both an
            // ascending and a descending sort must move items.
            return new OrderableList<BalanceConvertie> { Row("411000"), Row("512000"), Row("401000") };
        }

        private static string[] Accounts(OrderableList<BalanceConvertie> list)
        {
            return list.Select(row => row.bal_compte_gen_coll).ToArray();
        }

        [Fact]
        public void SortOrdersByThePropertyAndLeavesTheListForAnUnknownName()
        {
            OrderableList<BalanceConvertie> list = List();

            list.Sort("bal_compte_gen_coll", OrderType.Asc);
            Assert.Equal(new[] { "401000", "411000", "512000" }, Accounts(list));

            list.Sort("bal_compte_gen_coll", OrderType.Desc);
            Assert.Equal(new[] { "512000", "411000", "401000" }, Accounts(list));

            // An unknown name must leave PropertyOrder null and keep the descending order from the
            // previous sort, so the expected array repeats it.
            list.Sort("no_such_property", OrderType.Asc);
            Assert.Null(list.PropertyOrder);
            Assert.Equal(new[] { "512000", "411000", "401000" }, Accounts(list));
        }

        [Fact]
        public void SortRanksMissingAmountsBelowAnyAmount()
        {
            OrderableList<BalanceConvertie> list = List();
            list[0].bal_sum_credit = 3400.50m;
            // These two rows have no amount, which makes three nulls against two amounts; list[3]
            // is the first added row, 512100.
            list.Add(Row("512100"));
            list.Add(Row("401100"));
            list[3].bal_sum_credit = 2500.00m;

            list.Sort("bal_sum_credit", OrderType.Asc);
            Assert.Equal(new decimal?[] { null, null, null, 2500.00m, 3400.50m }, list.Select(row => row.bal_sum_credit).ToArray());

            list.Sort("bal_sum_credit", OrderType.Desc);
            Assert.Equal(new decimal?[] { 3400.50m, 2500.00m, null, null, null }, list.Select(row => row.bal_sum_credit).ToArray());
        }

        [Fact]
        public void IDExistComparesTheNamedField()
        {
            OrderableList<BalanceConvertie> list = List();

            // IDExist is given the name with a leading underscore, while Sort and StringExist are
            // given the bare property name.
            Assert.True(list.IDExist(Row("512000"), "_bal_compte_gen_coll"));
            Assert.False(list.IDExist(Row("999999"), "_bal_compte_gen_coll"));

            // a row without an amount matches the rows without one
            list[2].bal_sum_credit = 2500.00m;
            Assert.True(list.IDExist(list[2], "_bal_sum_credit"));
            // list[1] and the first row still have no amount, so a fresh row without one finds a
            // match.
            Assert.True(list.IDExist(Row("999999"), "_bal_sum_credit"));
        }

        [Fact]
        public void StringExistFindsTheItemOrTheColumnValue()
        {
            OrderableList<BalanceConvertie> list = List();

            Assert.True(list.StringExist(list[1]));
            // A new row with the same account but not the same object is not found by the
            // one-argument form.
            Assert.False(list.StringExist(Row("512000")));
            Assert.True(list.StringExist("401000", "bal_compte_gen_coll"));
            Assert.False(list.StringExist("999999", "bal_compte_gen_coll"));

            list[2].bal_sum_credit = 2500.00m;
            Assert.True(list.StringExist(2500.00m, "bal_sum_credit"));
            Assert.False(list.StringExist(3400.50m, "bal_sum_credit"));
        }
    }
}
