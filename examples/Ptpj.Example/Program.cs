/*
 * Demonstrates both data-access classes against the configured database: it empties both tables,
 * inserts two slip lines and two headers, and prints them. It then edits one line, prints the
 * total and a lookup by company name, deletes one line and one header, and prints what is left.
 * Ids from the first listing are reused for the later edit and deletes.
 */
using System;
using Ptpj;

namespace Ptpj.Example
{
    class Program
    {
        static void Show(QdModel[] lines)
        {
            foreach (QdModel m in lines)
                Console.WriteLine("  {0} {1} {2} {3} × {4} = {5}", m.Id, m.Pinming, m.Danwei, m.Danjia, m.Shuliang, m.Jine);
        }

        static void Show(QdzongModel[] headers)
        {
            foreach (QdzongModel m in headers)
                Console.WriteLine("  {0} {1:yyyy-MM-dd} {2} {3} {4}", m.Id, m.Rq, m.Dwmch, m.Je, m.Kpr);
        }

        static void Main()
        {
            QdDal qd = new QdDal();
            QdzongDAL qdzong = new QdzongDAL();
            // Delete with no argument empties the table, so each run starts from the same rows.
            qd.Delete();
            qdzong.Delete();

            qd.Insert(new QdModel { Pinming = "苹果", Danwei = "箱", Shuliang = 4, Danjia = 2.50m, Jine = 10.00m });
            qd.Insert(new QdModel { Pinming = "梨", Danwei = "斤", Shuliang = 1.5, Danjia = 3.20m, Jine = 4.80m });
            qdzong.Insert(new QdzongModel { Rq = DateTime.Today, Dwmch = "东方公司", Je = 14.80m, Kpr = "王" });
            qdzong.Insert(new QdzongModel { Rq = DateTime.Today, Dwmch = "西山工厂", Je = 20.00m, Kpr = "李" });
            Console.WriteLine("Slip lines:");
            QdModel[] lines = qd.ListAll();
            Show(lines);
            Console.WriteLine("Slip headers:");
            Show(qdzong.ListAll());

            // Update rewrites every column, so the unchanged name and unit are passed back; 12.50
            // is the new quantity 5 times the price 2.50.
            qd.Update(lines[0].Id, lines[0].Pinming, lines[0].Danwei, 5, 2.50m, 12.50m);
            Console.WriteLine("After editing line {0}:", lines[0].Id);
            Show(qd.ListAll());
            Console.WriteLine("Slip total: {0}", qd.Qdzongji());
            Console.WriteLine("Headers of 东方公司:");
            QdzongModel[] found = qdzong.GetByGsm("东方公司");
            Show(found);

            qd.DeleteById(lines[1].Id);
            // found[0] needs the lookup above to have returned at least one header, or this line
            // throws.
            qdzong.DeleteById(found[0].Id);
            Console.WriteLine("After removing line {0} and header {1}:", lines[1].Id, found[0].Id);
            Show(qd.ListAll());
            Show(qdzong.ListAll());
        }
    }
}
