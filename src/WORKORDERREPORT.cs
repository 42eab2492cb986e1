using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviRel.REPORT;

namespace ElviRel
{
    /// <summary>
    /// Collects the inputs of the work-order report (department, zone, division, firm, financial
    /// year, report type) and opens WORKORDERFORM with the setter that the report type needs.
    /// </summary>
    public partial class WORKORDERREPORT : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string date, userlevel, organization, buid, mname, session;

        public WORKORDERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void WORKORDERREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with the LOGIN form as its Owner.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "WORK ORDER REPORT->" + organization;
                BINDCOMBO(cmbDEPARTMENT, "select distinct Department from TELRONO_WORKORDER where NULLIF(Department, '') IS NOT NULL order by Department", null);
                BINDCOMBO(cmbZONE, "select distinct Zone from TELRONO_WORKORDER where NULLIF(Zone, '') IS NOT NULL order by Zone", null);
                BINDCOMBO(cmbDIVISION, "select distinct Division from TELRONO_WORKORDER where NULLIF(Division, '') IS NOT NULL order by Division", null);
                BINDCOMBO(cmbFIRM, "select FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE=@FIRMFINTYPE order by FIRMFINID", "Firm");
                BINDCOMBO(cmbFINYEAR, "select FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE=@FIRMFINTYPE order by FIRMFINID", "FinYear");
                this.ActiveControl = cmbDEPARTMENT;
            }
            catch (SqlException SQLERR)
            {
                MessageBox.Show(SQLERR.Message);
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>Binds the first column of the query to the combo and leaves nothing chosen.</summary>
        private void BINDCOMBO(ComboBox cmb, string sql, string firmfintype)
        {
            try
            {
                da = new SqlDataAdapter(sql, con);
                if (firmfintype != null)
                {
                    da.SelectCommand.Parameters.AddWithValue("@FIRMFINTYPE", firmfintype);
                }
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    cmb.DataSource = dt;
                    cmb.DisplayMember = dt.Columns[0].ColumnName;
                    cmb.SelectedIndex = -1;
                }
            }
            catch (SqlException SQLERR)
            {
                MessageBox.Show(SQLERR.Message);
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The report type picks the setter: the department types need only the department,
            // the zone types the zone too, the division types all three.
            WORKORDERFORM objwof = new WORKORDERFORM();
            string rpttype = cmbREPORTTYPE.Text;
            if (rpttype.Equals("Department") || rpttype.Equals("Department WO"))
            {
                objwof.DEPTDATA(cmbDEPARTMENT, cmbFIRM, cmbFINYEAR, rpttype);
            }
            else if (rpttype.Equals("Zone") || rpttype.Equals("Zone WO"))
            {
                objwof.ZONEDATA(cmbDEPARTMENT, cmbZONE, cmbFIRM, cmbFINYEAR, rpttype);
            }
            else
            {
                objwof.DIVISIONDATA(cmbDEPARTMENT, cmbZONE, cmbDIVISION, cmbFIRM, cmbFINYEAR, rpttype);
            }
            objwof.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void WORKORDERREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
