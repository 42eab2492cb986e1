/*
 * Works out the tax factor for the tax structure code typed or chosen in cmbTAX and stores it in
 * vat, along with that structure's settings in the shared fields. It first reads the structure's
 * TaxOn value. If that value is "On Tax", it adds the Factor of the row named by Tax_Serial_No to
 * the structure's own Factor. Otherwise the structure's own Factor alone becomes vat. When no row
 * matches, vat is 0 and the type is marked non-taxable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace ElviRel
{
	public partial class PURCHASEENTRY : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used by every query here; the finally block closes it after each lookup, whether or not
		/// the adapter opened it.
		/// </summary>
		private SqlConnection con;
		private SqlDataAdapter da;
		private DataSet dsTSN;
		private DataSet dsETAX;
		private DataSet dsTXN;
		private DataSet dsFACTOR1;
		private DataSet dsFACTOR2;
		private string taxon;
		private string tsn;
		private string taxon1;
		private string stax;
		private string stax1;
		private string cumtype;
		private string cumtype1;
		private string Structaxtype;
		private string Structaxtype1;
		private string taxod;
		/// <summary>
		/// The combined factor this method produces; vat1 and vat2 hold the two parts summed for
		/// "On Tax" structures.
		/// </summary>
		private double vat;
		private double vat1;
		private double vat2;
		private System.Windows.Forms.ComboBox cmbTAX;
		private void GetGST()
		{
			try
			{
				// Reset first so that a missing second row leaves its part at 0 instead of a value
				// from an earlier call.
				vat1 = 0;
				vat2 = 0;
				string sqlGRT = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
				da = new SqlDataAdapter(sqlGRT, con);
				da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
				dsTXN = new DataSet();
				da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");

				if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
				{
					taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
					// Only the exact string "On Tax" takes the two-row path; any other TaxOn value
					// uses the structure's own Factor.
					if (taxon == "On Tax")
					{
						string sql = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
						da = new SqlDataAdapter(sql, con);
						da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
						dsTSN = new DataSet();
						da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
						tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();

						// A serial number of "0" or empty means there is no linked row, so the
						// factor is 0 and the settings fields keep their earlier values.
						if (tsn != "0" && !string.IsNullOrEmpty(tsn))
						{
							// Looks up the linked row by S_No rather than by structure code; its
							// settings go into stax, cumtype and Structaxtype.
							string sqlE = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
							da = new SqlDataAdapter(sqlE, con);
							da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
							dsETAX = new DataSet();
							da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
							if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
							{
								taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
								stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
								cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
								Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
								string ET = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
								if (string.IsNullOrEmpty(ET))
								{
									vat1 = 0;
								}
								else
								{
									vat1 = Convert.ToDouble(ET);
								}
							}
							else
							{
								vat1 = 0;
								Structaxtype = "N-NonTaxable";
							}
							// Reads the selected structure's own row again; its settings go into
							// the fields ending in 1 and taxod, and taxon is overwritten with its
							// TaxOn.
							string sql1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
							da = new SqlDataAdapter(sql1, con);
							da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
							dsFACTOR1 = new DataSet();
							da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
							if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
							{
								taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
								stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
								cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
								Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
								taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
								string FR = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
								if (string.IsNullOrEmpty(FR))
								{
									vat2 = 0;
								}
								else
								{
									vat2 = Convert.ToDouble(FR);
								}
							}

							// For example, a linked Factor of 5 and an own Factor of 12 give vat =
							// 17.
							vat = vat1 + vat2;
						}
						else
						{
							vat = 0;
						}
					}
					else
					{
						string sql1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
						da = new SqlDataAdapter(sql1, con);
						da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
						dsFACTOR2 = new DataSet();
						da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
						if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
						{
							taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
							stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
							cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
							Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
							string FR1 = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
							if (string.IsNullOrEmpty(FR1))
							{
								vat = 0;
							}
							else
							{
								vat = Convert.ToDouble(FR1);
							}
						}
						else
						{
							vat = 0;
							Structaxtype = "N-NonTaxable";
						}
					}
				}
				else
				{
					vat = 0;
					Structaxtype = "N-NonTaxable";
				}
			}
			catch (SqlException se)
			{
				MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				con.Close();
			}
		}
	}
}
