/*
 * Sums the sale entry form's item grid into its summary text boxes, rounds the grand total into a
 * gross amount, and fetches the current reference number from the database. RECALCULATE reads
 * fixed column positions of every grid row. It then splits the two-decimal total into its whole
 * and hundredths parts, and chooses the round-off from the form fields valuetype and roundvalue.
 * GETCURRREFRENCEBIND passes the session, firm and sub-firm to a stored procedure and shows its
 * output parameter. Both methods show any caught exception in a message box instead of passing it
 * on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElviRel
{
    public partial class SALEENTRY : System.Windows.Forms.Form
    {
        private void RECALCULATE()
        {
            try
            {
                // The totals are form fields, so they are reset here; otherwise each call would
                // add onto the previous result.
                totquantity = 0; tottaxamt = 0; totnontaxamt = 0; totsgst = 0; totcgst = 0; totigst = 0;totamount = 0;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    totquantity += Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue);
                    tottaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[12].FormattedValue);
                    totnontaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[13].FormattedValue);
                    totsgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].FormattedValue);
                    totcgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[18].FormattedValue);
                    // SGST and CGST are summed for every row, but column 14 is added to the IGST
                    // total only when column 10 holds one of these four labels.
                    if (dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST5") ||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST12")||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST18")||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;
                // Formatting to "0.00" before splitting gives the whole part and exactly two
                // fraction digits, e.g. 1234.56 gives "1234" and "56", so values is 56.
                string[] rou = ((tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00")).Split('.');
                values = Convert.ToDouble(rou[1]);
                // A zero fraction needs no rounding, so the whole part becomes the gross amount.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(rou[0]);
                    getroundvalue = 0;
                }
                else
                {
                    // Low rounds only downward: with roundvalue 50, a fraction of 30 gives floor
                    // 1234 and round-off -0.30, while 56 keeps 1234.56 with no round-off.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // Both rounds either way: with roundvalue 50, a fraction of 56 gives
                        // ceiling 1235 and round-off (100 - 56) / 100 = 0.44.
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100 - values) / 100;
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // High rounds up only when the fraction is at least roundvalue; below
                        // that, the total stays as it is.
                        if (values >= roundvalue)
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100 - values) / 100;
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0;
                        }
                    }
                    else
                    {
                        // Any other valuetype leaves the total unrounded.
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRSRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "SR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // @CurrNo is a varchar(30) output parameter, and the procedure fills it with the
                // current number.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection is opened only for this call, and the finally block closes it
                // again even when the call throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value is read after execution; a database null converts to an empty
                // string.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

    }
}
