/*
 * Reads, adds and deletes rows of the Qdzong table through SqlHelper, turning each DataRow into a
 * QdzongModel with ToQdzongModel. ListAll and GetByGsm share the same row-to-array loop. ListAll
 * returns every row, and GetByGsm returns only rows whose Dwmch matches a LIKE pattern.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace Ptpj
{
    //数据库的非空注意
    public class QdzongDAL
    {
        public QdzongModel ToQdzongModel(DataRow row)
        {

            QdzongModel ptpjdzz = new QdzongModel();

            // Every column is cast directly, so a null field throws. Rq must come back as DateTime
            // and Je as decimal.
            ptpjdzz.Id = (int)row["Id"];
            ptpjdzz.Rq = (DateTime)row["Rq"];
            ptpjdzz.Dwmch = (string)row["Dwmch"];
            ptpjdzz.Je = (decimal)row["Je"];
            ptpjdzz.Kpr = (string)row["Kpr"];
            return ptpjdzz;

        }
        public QdzongModel[] ListAll()
        {
            DataTable dt = SqlHelper.ExecuteDataTable("select * from Qdzong");
            QdzongModel[] ptpjdzz = new QdzongModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                QdzongModel gwc = ToQdzongModel(row);
                ptpjdzz[i] = gwc;
            }
            return ptpjdzz;
        }
        public void Insert(QdzongModel gwc)
        {
            // Id is not in the column list, so gwc.Id is not written.
            string sql = @"INSERT INTO Qdzong
                 ( Rq, Dwmch, Je,Kpr)
        VALUES   ( @Rq, @Dwmch,@Je,@Kpr)";
            // OleDb binds these by position, so their order must follow the VALUES list.
            OleDbParameter[] ps = new OleDbParameter[4];
            ps[0] = new OleDbParameter("@Rq", gwc.Rq);
            ps[1] = new OleDbParameter("@Dwmch", gwc.Dwmch);
            ps[2] = new OleDbParameter("@Je", gwc.Je);
            ps[3] = new OleDbParameter("@Kpr", gwc.Kpr);
            SqlHelper.ExecuteNonQuery(sql, ps);
        }
        public void Delete()
        {
            // There is no WHERE clause, so every row of Qdzong is removed.
            SqlHelper.ExecuteNonQuery("Delete from Qdzong");
        }
        public void DeleteById(int id)
        {
            string sql = "Delete from Qdzong where Id=@Id";
            OleDbParameter[] ps = new OleDbParameter[1];
            ps[0] = new OleDbParameter("@Id", id);
            SqlHelper.ExecuteNonQuery(sql, ps);
        }
        //按单位名称查询
        public QdzongModel[] GetByGsm(string gsm)
        {
            // gsm is used unchanged as the LIKE pattern, so any wildcard must be in the argument.
            // Without one, only names equal to gsm match.
            string sql = "select * from Qdzong where Dwmch like @Dwmch";
            OleDbParameter[] ps = new OleDbParameter[1];
            ps[0] = new OleDbParameter("@Dwmch", gsm);

            DataTable dt = SqlHelper.ExecuteDataTable(sql, ps);
            QdzongModel[] ptpjdzz = new QdzongModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                QdzongModel gwc = ToQdzongModel(row);
                ptpjdzz[i] = gwc;
            }
            return ptpjdzz;
        }



    }
}
