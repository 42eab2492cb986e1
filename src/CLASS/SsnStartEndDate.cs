using System;
using System.Data;
using System.Data.SqlClient;

namespace ElviRel.CLASS
{
    public static class SsnStartEndDate
    {
        /// <summary>
        /// The session's start and end dates from TELRONO_SESSION as [0] and [1]; [2] and [3] are
        /// "Y" where that limit applies: the date is known and its flag (openStart, openEnd) is
        /// not "Y".
        /// </summary>
        public static string[] SsnStartEndDateReturns(string session, string firm, string openStart, string openEnd)
        {
            // With no matching row or a null date, the date stays "" and its flag stays "N". Check
            // [2] and [3] before parsing [0] and [1].
            string[] result = { "", "", "N", "N" };
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                SqlDataAdapter da = new SqlDataAdapter("select StartDate,EndDate from TELRONO_SESSION where Session=@Session and Firm=@Firm", con);
                // A null value would leave the parameter without a value and the command would
                // fail, so "" is sent.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Only the first matching row is read.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["StartDate"] != DBNull.Value)
                    {
                        // The day comes first in this format.
                        result[0] = Convert.ToDateTime(dt.Rows[0]["StartDate"]).ToString("dd/MM/yyyy");
                        // "Y" in openStart leaves that end open, so the flag becomes "N".
                        result[2] = openStart == "Y" ? "N" : "Y";
                    }
                    if (dt.Rows[0]["EndDate"] != DBNull.Value)
                    {
                        result[1] = Convert.ToDateTime(dt.Rows[0]["EndDate"]).ToString("dd/MM/yyyy");
                        result[3] = openEnd == "Y" ? "N" : "Y";
                    }
                }
            }
            return result;
        }
    }
}
