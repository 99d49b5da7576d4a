using System;
using TortaVia.NetTrmp.Common.Model;

namespace ModelExample
{
    /// <summary>
    /// Reads a customer from a query-shaped DataTable, prints its app logo setting, and prints
    /// the week of the week index given as the first argument.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var weekIdx))
            {
                Console.Error.WriteLine("usage: ModelExample <week index, 1 = the week of 1970-01-05>");
                return 2;
            }

            // A table shaped like a Customer query, with the settings stored as JSON text.
            var logo = Guid.NewGuid();
            var table = Customer.ListToTable(new[] { new Customer { CustomerId = 1, CustomerName = "Acme" } });
            table.Rows[0]["Extensions"] = "{\"AppUI\":{\"CustomerIndexLogo\":\"" + logo + "\"}}";

            var customer = Customer.DataTableToList<Customer>(table)[0];
            var appUI = customer.Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI);
            Console.WriteLine($"Customer: {customer.CustomerName}");
            Console.WriteLine($"Logo: {appUI.CustomerIndexLogo}");

            var week = new WeekDate(weekIdx);
            Console.WriteLine($"Week {week.WeekIdx}: {week.Year}-{week.MonthOfYear:00}, week {week.WeekOfMonth} of the month");
            Console.WriteLine($"From {week.StartDate:yyyy-MM-dd} to {week.EndDate:yyyy-MM-dd}");
            return 0;
        }
    }
}
