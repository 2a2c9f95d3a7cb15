/*
 * Keeps POSBanka rows read from the POSBanka table as a list and finds them by the pair of POSID
 * and BankaID. Load clears the list, runs one SELECT on the given connection and transaction, and
 * converts each row into a POSBanka. Lookups then search the loaded items one by one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace pumaPOS
{
    public class POSBankaList : List<POSBanka>
    {
        public void Init()
        {
            this.Clear();
        }

        /// <summary>
        /// An empty SqlWhere or SqlOrder leaves out that clause. Any other text, null included, is
        /// appended after "where" or "order by" exactly as given.
        /// </summary>
        public pumaSistem.ResultInfo Load(SqlConnection scn, SqlTransaction trn, string SqlWhere, string SqlOrder)
        {
            // Clearing first means a failed query leaves the list empty rather than holding old
            // rows.
            this.Init();
            string SqlSelectCmd = "select * from POSBanka";
            if (SqlWhere != "")
            {
                SqlSelectCmd += " where " + SqlWhere;
            }
            if (SqlOrder != "")
            {
                SqlSelectCmd += " order by " + SqlOrder;
            }
            SqlSelectCmd += ";";
            System.Data.DataTable dt = new System.Data.DataTable();
            SqlDataAdapter da = new SqlDataAdapter(SqlSelectCmd, scn);
            da.SelectCommand.Transaction = trn;
            try
            {
                da.Fill(dt);
            }
            catch (SqlException e)
            {
                dt.Dispose();
                da.Dispose();
                // Only SqlException is turned into a failure result. Other exceptions, such as a
                // failed cast below, pass up to the caller.
                return new pumaSistem.ResultInfo(false, "DB.SqlSelect", e);
            }
            da.Dispose();
            string msg;
            // On success the message is the row count as text, e.g. "3".
            msg = dt.Rows.Count.ToString();
            POSBanka u;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // POSID and BankaID must be non-null 64-bit columns, while BankaNo and BankaYazi
                // may be NULL and are then left unset.
                u = new POSBanka((Int64)dr["POSID"], (Int64)dr["BankaID"]);
                if (dr["BankaNo"] != System.DBNull.Value)
                {
                    u.BankaNo = (int)dr["BankaNo"];
                }
                if (dr["BankaYazi"] != System.DBNull.Value)
                {
                    u.BankaYazi = (string)dr["BankaYazi"];
                }
                this.Add(u);
            }
            dt.Dispose();
            return new pumaSistem.ResultInfo(true, msg, null);
        }

        /// <summary>
        /// Returns the position of the first item whose POSID and BankaID both match, or -1 when no
        /// item has that pair.
        /// </summary>
        public int IndexOf(Int64 POSID, Int64 BankaID)
        {
            bool match;
            foreach (POSBanka x in this)
            {
                match = true;
                if (x.POSID != POSID) match = false;
                if (x.BankaID != BankaID) match = false;
                if (match)
                {
                    return this.IndexOf(x);
                }
            }
            return -1;
        }
        public virtual POSBanka this[Int64 POSID, Int64 BankaID]
        {
            get
            {
                int k = this.IndexOf(POSID, BankaID);
                // A missing pair gives null rather than an exception.
                if (k < 0) return null;
                return this[k];
            }
        }
    }
}
