/*
 * Reads and writes rows of the Qd table through SqlHelper with OleDb parameters, turning each
 * DataRow into a QdModel. ListAll loads every row and converts it with ToQdModel, and Qdzongji
 * sums a total over all rows. The other methods each send one statement. Shuliang, Danjia and Jine
 * may be empty on read and on insert, but Update always writes values for them.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace Ptpj
{
    //数据库的非空注意
    public class QdDal
    {
        /// <summary>
        /// Every column but Shuliang, Danjia and Jine must hold a value, because a null field fails
        /// the cast and throws; those three read a null as null. Id must also be stored as a 32-bit
        /// integer to unbox.
        /// </summary>
        public QdModel ToQdModel(DataRow row)
        {

            QdModel gwc = new QdModel();
            
                gwc.Id = (int)row["Id"];
                gwc.Pinming = (string)row["Pinming"];
                gwc.Danwei = (string)row["Danwei"];
                // The value is unboxed as double before it is wrapped, so the column must come
                // back as a double; a float or decimal column would throw here.
                gwc.Shuliang = row.IsNull("Shuliang") ? null : (double?)(double)row["Shuliang"];
                gwc.Danjia = row.IsNull("Danjia") ? null : (decimal?)(decimal)row["Danjia"];
                gwc.Jine = row.IsNull("Jine") ? null : (decimal?)(decimal)row["Jine"];
            
            return gwc;

        }

     /// <summary>
     /// Overwrites all five data columns of the row with this Id. The three numbers are
     /// non-nullable, so this method cannot set them back to empty. An Id that matches no row
     /// changes nothing.
     /// </summary>
     public void Update(Int32 Id, string Pinming, string Danwei, double Shuliang, decimal Danjia,decimal Jine)
        {
            string sql = @"UPDATE  Qd SET 
             Pinming = @Pinming, Danwei =@Danwei, 
                Shuliang = @Shuliang,Danjia=@Danjia,Jine=@Jine
                 WHERE   (Id = @Id)";
            // OleDb binds parameters by position, not by name, so this order must follow the
            // placeholders in the statement, with Id last for the WHERE clause.
            OleDbParameter[] ps = new OleDbParameter[6];
            ps[0] = new OleDbParameter("@Pinming", Pinming);
            ps[1] = new OleDbParameter("@Danwei", Danwei);
            ps[2] = new OleDbParameter("@Shuliang", Shuliang);
            ps[3] = new OleDbParameter("@Danjia", Danjia);
            ps[4] = new OleDbParameter("@Jine", Jine);
            ps[5] = new OleDbParameter("@Id", Id);
            SqlHelper.ExecuteNonQuery(sql, ps);
        }
        public QdModel[] ListAll()
        {
            DataTable dt = SqlHelper.ExecuteDataTable("select * from Qd");
            // One slot per row, in the order the query returns them; an empty table gives an empty
            // array.
            QdModel[] gwcs = new QdModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                QdModel gwc= ToQdModel(row);
                gwcs[i] = gwc;
            }
            return gwcs;
        }
        public void Insert(QdModel gwc)
        {
            // Id is not in the column list, so gwc.Id is not written.
            string sql = @"INSERT INTO Qd
                 ( Pinming, Danwei, Shuliang,Danjia,Jine)
        VALUES   ( @Pinming, @Danwei, @Shuliang,@Danjia,@Jine)";
            OleDbParameter[] ps = new OleDbParameter[5];
            ps[0] = new OleDbParameter("@Pinming", gwc.Pinming);
            ps[1] = new OleDbParameter("@Danwei", gwc.Danwei);
            // Casting to object makes a null nullable a null reference, so ?? sends DBNull.Value
            // and the column is stored empty.
            ps[2] = new OleDbParameter("@Shuliang", (object)gwc.Shuliang ?? DBNull.Value);
            ps[3] = new OleDbParameter("@Danjia", (object)gwc.Danjia ?? DBNull.Value);
            ps[4] = new OleDbParameter("@Jine", (object)gwc.Jine ?? DBNull.Value);
           
           
            SqlHelper.ExecuteNonQuery(sql, ps);
        }
        public void Delete()
        {
            // There is no WHERE clause, so every row of Qd is removed.
            SqlHelper.ExecuteNonQuery("Delete from Qd");
        }
        public void DeleteById(int id)
        {
            string sql = "Delete from Qd where Id=@Id";
            OleDbParameter[] ps = new OleDbParameter[1];
            ps[0] = new OleDbParameter("@Id", id);
            SqlHelper.ExecuteNonQuery(sql, ps);
        }
        /// <summary>
        /// The total is recomputed as Danjia times Shuliang for each row rather than read from the
        /// stored Jine. For example, 2.50 × 4 adds 10.00. A row without Danjia or Shuliang adds
        /// nothing. An empty table gives 0.
        /// </summary>
        public decimal Qdzongji()
        {
            decimal total = 0m;
            DataTable dt = SqlHelper.ExecuteDataTable("select * from Qd");
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i].IsNull("Danjia") || dt.Rows[i].IsNull("Shuliang")) continue;
                // Both values go through their text form and back to decimal, so the double
                // Shuliang is multiplied as a decimal.
                string danjia = dt.Rows[i]["Danjia"].ToString();
                string shuliang = dt.Rows[i]["Shuliang"].ToString();
                decimal grossmount = Convert.ToDecimal(danjia) * Convert.ToDecimal(shuliang);
                total = total + grossmount;
            }
            return total;
        }
    }
}
