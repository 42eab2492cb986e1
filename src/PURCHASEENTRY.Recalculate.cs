/*
 * Totals the purchase item grid into shared total fields and shows the results in the form's text
 * boxes. It then rounds the grand total using the valuetype mode and the roundvalue threshold,
 * both set outside this code. Separately, it fills the reference number box from a stored
 * procedure's output parameter, using the shared con and cmd fields. Both methods show any error
 * in a message box instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;

namespace ElviRel
{
    public partial class PURCHASEENTRY : System.Windows.Forms.Form
    {
        private void RECALCULATE()
        {
            try
            {
                // The totals are fields, so they must be reset here, or each call would add onto
                // the previous sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[i].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[i].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[18].FormattedValue);
                    // Column 14 counts toward IGST only when the row's tax code in column 10 is
                    // one of these four values, whereas SGST and CGST are summed for every row.
                    if (dgvITEM.Rows[i].Cells[10].FormattedValue.ToString() ==  "IGST5" ||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString() == "IGST12" ||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString() == "IGST18" ||
                        dgvITEM.Rows[i].Cells[10].FormattedValue.ToString() == "IGST28")
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[i].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;

                // Formatting to two decimals and splitting on the dot turns the fraction into a
                // whole number from 0 to 99, e.g. 1234.56 gives "1234" and "56", so values is 56.
                string[] splitvalues = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                values = Convert.ToDouble(splitvalues[1]);
                // A zero fraction needs no rounding, so the integer part becomes the subtotal.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(splitvalues[0]);
                    getroundvalue = 0;
                }
                else
                {
                    // In "Low" mode, a fraction below roundvalue is dropped; e.g. with roundvalue
                    // 50, 1234.36 gives subtotal 1234 and round-off -0.36. Otherwise the total is
                    // kept unchanged.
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
                        // In "Both" mode, the total always moves to a whole number; e.g. with
                        // roundvalue 50, 1234.56 rounds up to 1235 with round-off (100-56)/100 =
                        // 0.44.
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
                        // In "High" mode, the total is rounded up only when the fraction reaches
                        // roundvalue; a smaller fraction leaves it unrounded.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks the reference series procedure for the current PR reference number, scoped by
        /// session, the selected sub-firm and organization.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                // Without the Output direction, @CurrNo would be sent to the procedure and no
                // value would come back.
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value stays readable on the parameter after execution, even though
                // the connection is already closed.
                this.txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing again in finally keeps the connection from staying open when Open or
                // ExecuteNonQuery throws.
                con.Close();
            }
        }
    }
}
