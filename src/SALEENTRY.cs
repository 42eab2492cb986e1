/*
 * Works out the tax rate for the tax structure code in the cmbTAX box and stores it, with the
 * structure's attributes, in fields shared with the rest of SALEENTRY. GetGST first reads the
 * structure's TaxOn value. An "On Tax" structure adds the factor of the row its Tax_Serial_No
 * points to (matched by S_No) to its own factor, while any other structure uses its own factor
 * alone. Every lookup goes through FillTaxStructure, and errors are shown in a message box rather
 * than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ElviRel
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Runs the query with one bound parameter on the shared connection and loads the result
        /// into a new DataSet under the table name PCSNP_TAXSTRUCTURE, which is the name callers
        /// read back. It also replaces the form's da field.
        /// </summary>
        private DataSet FillTaxStructure(string query, string parameterName, string value)
        {
            SqlCommand cmd = new SqlCommand(query, con);
            cmd.Parameters.AddWithValue(parameterName, value);
            da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds, "PCSNP_TAXSTRUCTURE");
            return ds;
        }

        private void GetGST()
        {
            try
            {
                // Resetting both parts stops factors from an earlier call from leaking into this
                // result.
                vat1 = 0d;
                vat2 = 0d;
                string structureCode = cmbTAX.Text.Trim();

                dsTXN = FillTaxStructure("select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code", "@code", structureCode);
                DataTable txnTable = dsTXN.Tables["PCSNP_TAXSTRUCTURE"];
                // An unknown code is treated as non-taxable with a zero rate.
                if (txnTable.Rows.Count == 0)
                {
                    vat = 0d;
                    Structaxtype = "N-NonTaxable";
                    return;
                }

                taxon = txnTable.Rows[0]["TaxOn"].ToString();
                // For example, a referenced row with factor 5 and a structure factor of 2.5 give
                // vat = 7.5.
                if (taxon == "On Tax")
                {
                    dsTSN = FillTaxStructure("select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code", "@code", structureCode);
                    tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                    // A serial of "0" or empty means there is no base row, so the rate is zero and
                    // no factor is read.
                    if (tsn == "0" || string.IsNullOrEmpty(tsn))
                    {
                        vat = 0d;
                        return;
                    }

                    dsETAX = FillTaxStructure("select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno", "@sno", tsn);
                    DataTable etaxTable = dsETAX.Tables["PCSNP_TAXSTRUCTURE"];
                    if (etaxTable.Rows.Count > 0)
                    {
                        DataRow row = etaxTable.Rows[0];
                        taxon1 = row["TaxOn"].ToString();
                        stax = row["STax"].ToString();
                        cumtype = row["Cummulative_Type"].ToString();
                        Structaxtype = row["Tax_Type"].ToString();
                        string factor = row["Factor"].ToString();
                        // An empty Factor counts as zero. A non-numeric one throws, and that
                        // exception is caught below.
                        vat1 = string.IsNullOrEmpty(factor) ? 0d : Convert.ToDouble(factor);
                    }
                    else
                    {
                        vat1 = 0d;
                        Structaxtype = "N-NonTaxable";
                    }

                    // The fields ending in 1 hold the structure's own row, and the unsuffixed ones
                    // hold the referenced row. taxon is overwritten with the structure's own
                    // TaxOn. If no row is found, vat2 stays 0.
                    dsFACTOR1 = FillTaxStructure("select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code", "@code", structureCode);
                    DataTable factor1Table = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"];
                    if (factor1Table.Rows.Count > 0)
                    {
                        DataRow row = factor1Table.Rows[0];
                        taxon = row["TaxOn"].ToString();
                        stax1 = row["STax"].ToString();
                        cumtype1 = row["Cummulative_Type"].ToString();
                        Structaxtype1 = row["Tax_Type"].ToString();
                        taxod = row["TaxOnDiscount"].ToString();
                        string factor = row["Factor"].ToString();
                        vat2 = string.IsNullOrEmpty(factor) ? 0d : Convert.ToDouble(factor);
                    }
                    vat = vat1 + vat2;
                }
                else
                {
                    // Here the structure's own row fills the unsuffixed fields.
                    dsFACTOR2 = FillTaxStructure("select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code", "@code", structureCode);
                    DataTable factor2Table = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"];
                    if (factor2Table.Rows.Count > 0)
                    {
                        DataRow row = factor2Table.Rows[0];
                        taxon = row["TaxOn"].ToString();
                        stax = row["STax"].ToString();
                        cumtype = row["Cummulative_Type"].ToString();
                        Structaxtype = row["Tax_Type"].ToString();
                        string factor = row["Factor"].ToString();
                        vat = string.IsNullOrEmpty(factor) ? 0d : Convert.ToDouble(factor);
                    }
                    else
                    {
                        vat = 0d;
                        Structaxtype = "N-NonTaxable";
                    }
                }
            }
            catch (SqlException ex)
            {
                // After an error, vat and the other fields keep whatever was assigned before the
                // failure.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The shared connection is closed on every exit path.
                con.Close();
            }
        }
    }
}
