using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Every query shares one connection and the cmd and da fields (con and da are declared in
        /// PURCHASEENTRY.cs). Each method closes the connection in finally, so these methods must
        /// not be nested while the connection is open.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        DataSet ds, dsCMPINFO, dsPARTICULAR, dsLOCATION, dsTAX, dsROUNDOFF;
        DataSet dsPARTICULARDETAIL, dsSUPPLIERID, dsOPNBAL, dsDRAMT, dsCRAMT;
        DataTable dt;
        private string helptext = "";
        string userlevel, mname, buid = "", session, organization, date;
        string frmdt, todt, partyname, partycode, pvtype = "Debtor", statetype = "INTRA", sdw = "N";
        string opndramt = "0.00", opncramt = "0.00", tdramt = "0.00", tcramt = "0.00";
        // Read by GETCALCULATE with the tax fields that GetGST sets.
        string discper = "0", particulartype = "", subvalue1 = "", valuetype = "";
        double total, gettt, calTaxAmt, nontax, calVAT, calVAT1, calVAT2, cessper, cessamt, caldiscount, value;
        double totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount, values, subtotal, getroundvalue, roundvalue;
        int prowindex = -1, row, count;
        private double settamount;

        /// <summary>
        /// CreateConnection has to run first, because the connection here is built from the string
        /// it leaves in dlac.SqlCon.
        /// </summary>
        public PURCHASEENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Needs the owner to be a LOGIN form. Any other owner makes the cast throw, and the catch
        /// only shows the message.
        /// </summary>
        private void PURCHASEENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN professional = (LOGIN)this.Owner;
                date = professional.label9.Text;
                userlevel = professional.lbluserlevel.Text;
                organization = professional.Text.Substring(professional.Text.IndexOf("->") + 2);
                session = professional.label13.Text;
                buid = professional.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "PURCHASE ENTRY" + "->" + organization;
                // The firm list is bound before its Text is set below, so that the 'T'
                // organization name can match a list item.
                BINDCOMPANY();
                string sqlstr0 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sqlstr0, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                BINDPARTICULAR();
                BINDLOCATION();
                // RECALCULATE rounds the bill total with these: RoundOffValue is the paise
                // threshold (0-99) and Value_Type is "Low", "High" or "Both".
                string sqlround = "select RoundOffValue,Value_Type from TELRONO_ROUNDOFF";
                da = new SqlDataAdapter(sqlround, con);
                dsROUNDOFF = new DataSet();
                da.Fill(dsROUNDOFF, "TELRONO_ROUNDOFF");
                if (dsROUNDOFF.Tables["TELRONO_ROUNDOFF"].Rows.Count > 0)
                {
                    roundvalue = Convert.ToDouble(dsROUNDOFF.Tables["TELRONO_ROUNDOFF"].Rows[0]["RoundOffValue"]);
                    valuetype = dsROUNDOFF.Tables["TELRONO_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }
                rbtnNEW.Checked = true;
                BINDTAX();
                GETREFERENCEBIND();
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        //COMPANY
        private void BINDCOMPANY()
        {
            try
            {
                string sqlstr = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(sqlstr, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        //PARTICULAR
        private void BINDPARTICULAR()
        {
            try
            {
                string sqlstr = "select PRODUCTNAME from PCSNP_PRODUCTMASTER order by PRODUCTNAME";
                da = new SqlDataAdapter(sqlstr, con);
                dsPARTICULAR = new DataSet();
                da.Fill(dsPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbPARTICULAR.DataSource = dsPARTICULAR.Tables["PCSNP_PRODUCTMASTER"];
                    cmbPARTICULAR.DisplayMember = "PRODUCTNAME";
                    cmbPARTICULAR.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        //LOCATION
        private void BINDLOCATION()
        {
            try
            {
                string sqlstr = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(sqlstr, con);
                dsLOCATION = new DataSet();
                da.Fill(dsLOCATION, "PCSNP_LOCATION");
                if (dsLOCATION.Tables["PCSNP_LOCATION"].Rows.Count > 0)
                {
                    cmbLocation.DataSource = dsLOCATION.Tables["PCSNP_LOCATION"];
                    cmbLocation.DisplayMember = "Location";
                    cmbLocation.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists the tax structures for the supplier's state type (statetype, "INTRA" until a
        /// supplier with another StateType is chosen). The box stays editable: choosing a
        /// particular writes its own purchase tax code into it.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                string sqlstr = "select distinct Tax_Structure_Code from PCSNP_TAXSTRUCTURE where STType=@STType order by Tax_Structure_Code";
                da = new SqlDataAdapter(sqlstr, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                dsTAX = new DataSet();
                da.Fill(dsTAX, "PCSNP_TAXSTRUCTURE");
                cmbTAX.DataSource = dsTAX.Tables["PCSNP_TAXSTRUCTURE"];
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                cmbTAX.SelectedIndex = -1;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows the next PR reference number without taking it. GETCURRREFRENCEBIND takes it
        /// (and advances the series) when a new purchase is saved.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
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

        /// <summary>
        /// Adds the item in the entry boxes as a line, or overwrites the line of the same
        /// particular, MRP, cost and type (GETCALCULATE), then totals the purchase again.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPARTICULAR.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PARTICULAR SHOULDN'T EMPTY", this.cmbPARTICULAR);
                    cmbPARTICULAR.Focus();
                }
                else if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("QUANTITY SHOULDN'T EMPTY", this.txtQUANTITY);
                    txtQUANTITY.Focus();
                }
                else
                {
                    GetGST();
                    // The discount is discper percent of the line's gross: the amount typed, or
                    // else quantity × cost. For example, 3 × 100.00 at 10% gives 30.00.
                    double rate = string.IsNullOrEmpty(txtPURCOST.Text.Trim()) ? 0 : Convert.ToDouble(txtPURCOST.Text.Trim());
                    double gross = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDouble(txtQUANTITY.Text.Trim()) * rate : Convert.ToDouble(txtAMOUNT.Text.Trim());
                    caldiscount = Math.Round(gross * (string.IsNullOrEmpty(discper) ? 0 : Convert.ToDouble(discper)) / 100.0, 2, MidpointRounding.ToEven);
                    GETCALCULATE();
                    RECALCULATE();
                    cmbPARTICULAR.SelectedIndex = -1;
                    cmbPARTICULAR.Text = "";
                    cmbTAX.Text = "";
                    txtMRP.Text = "";
                    txtPURCOST.Text = "";
                    txtQUANTITY.Text = "";
                    txtAMOUNT.Text = "";
                    label11.Text = "0";
                    cmbPARTICULAR.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A purchase loaded for modify is bound as a table; its totals are worked out once it
        /// shows.
        /// </summary>
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RECALCULATE();
        }
    }
}
