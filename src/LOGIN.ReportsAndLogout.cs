using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using myAppControls;
using ElviRel.CLASS;

namespace ElviRel
{
    public partial class LOGIN : Form
    {
#if ABSENT_FORMS
        private void cONTRAVOUCHERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open CONTRAVOUCHER is reused. A new one is built and shown only when IsFormAlreadyOpen
            // finds no open form of that type. Owner = this keeps it above the main window and
            // minimizes and closes it along with the main window.
            CONTRAVOUCHER cONTRAVOUCHER = (CONTRAVOUCHER)IsFormAlreadyOpen(typeof(CONTRAVOUCHER)) ?? new CONTRAVOUCHER();
            if (IsFormAlreadyOpen(typeof(CONTRAVOUCHER)) != null)
            {
                cONTRAVOUCHER.BringToFront();
                cONTRAVOUCHER.Focus();
            }
            else
            {
                cONTRAVOUCHER.Owner = this;
                cONTRAVOUCHER.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnCONTRAVOUCHER_Click(object sender, EventArgs e)
        {
            // Same open-once pattern as the CONTRAVOUCHER menu item, which opens the same screen.
            CONTRAVOUCHER cONTRAVOUCHER = (CONTRAVOUCHER)IsFormAlreadyOpen(typeof(CONTRAVOUCHER)) ?? new CONTRAVOUCHER();
            if (IsFormAlreadyOpen(typeof(CONTRAVOUCHER)) != null)
            {
                cONTRAVOUCHER.BringToFront();
                cONTRAVOUCHER.Focus();
            }
            else
            {
                cONTRAVOUCHER.Owner = this;
                cONTRAVOUCHER.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnSETHEADERFOOTER_Click(object sender, EventArgs e)
        {
            // Opens SETHEADERFOOTER only when none is open. The menu item below follows the same
            // steps.
            SETHEADERFOOTER sETHEADERFOOTER = (SETHEADERFOOTER)IsFormAlreadyOpen(typeof(SETHEADERFOOTER)) ?? new SETHEADERFOOTER();
            if (IsFormAlreadyOpen(typeof(SETHEADERFOOTER)) != null)
            {
                sETHEADERFOOTER.BringToFront();
                sETHEADERFOOTER.Focus();
            }
            else
            {
                sETHEADERFOOTER.Owner = this;
                sETHEADERFOOTER.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void sETHEADERFOOTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SETHEADERFOOTER sETHEADERFOOTER = (SETHEADERFOOTER)IsFormAlreadyOpen(typeof(SETHEADERFOOTER)) ?? new SETHEADERFOOTER();
            if (IsFormAlreadyOpen(typeof(SETHEADERFOOTER)) != null)
            {
                sETHEADERFOOTER.BringToFront();
                sETHEADERFOOTER.Focus();
            }
            else
            {
                sETHEADERFOOTER.Owner = this;
                sETHEADERFOOTER.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnGROUPMASTER_Click(object sender, EventArgs e)
        {
            // Opens CREATEGROUP only when none is open, owned by this window.
            CREATEGROUP cREATEGROUP = (CREATEGROUP)IsFormAlreadyOpen(typeof(CREATEGROUP)) ?? new CREATEGROUP();
            if (IsFormAlreadyOpen(typeof(CREATEGROUP)) != null)
            {
                cREATEGROUP.BringToFront();
                cREATEGROUP.Focus();
            }
            else
            {
                cREATEGROUP.Owner = this;
                cREATEGROUP.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void gROUPMASTERoolStripMenuItem_Click(object sender, EventArgs e)
        {
            CREATEGROUP cREATEGROUP = (CREATEGROUP)IsFormAlreadyOpen(typeof(CREATEGROUP)) ?? new CREATEGROUP();
            if (IsFormAlreadyOpen(typeof(CREATEGROUP)) != null)
            {
                cREATEGROUP.BringToFront();
                cREATEGROUP.Focus();
            }
            else
            {
                cREATEGROUP.Owner = this;
                cREATEGROUP.Show();
            }
        }
#endif

        private void btnCDOUTSTANDING_Click(object sender, EventArgs e)
        {
            // Opens ALLLEDGEROUTSTANDINGFORM only when none is open. The menu item shares these
            // steps.
            ALLLEDGEROUTSTANDINGFORM aLLLEDGEROUTSTANDINGFORM = (ALLLEDGEROUTSTANDINGFORM)IsFormAlreadyOpen(typeof(ALLLEDGEROUTSTANDINGFORM)) ?? new ALLLEDGEROUTSTANDINGFORM();
            if (IsFormAlreadyOpen(typeof(ALLLEDGEROUTSTANDINGFORM)) != null)
            {
                aLLLEDGEROUTSTANDINGFORM.BringToFront();
                aLLLEDGEROUTSTANDINGFORM.Focus();
            }
            else
            {
                aLLLEDGEROUTSTANDINGFORM.Owner = this;
                aLLLEDGEROUTSTANDINGFORM.Show();
            }
        }

        private void cDOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ALLLEDGEROUTSTANDINGFORM aLLLEDGEROUTSTANDINGFORM = (ALLLEDGEROUTSTANDINGFORM)IsFormAlreadyOpen(typeof(ALLLEDGEROUTSTANDINGFORM)) ?? new ALLLEDGEROUTSTANDINGFORM();
            if (IsFormAlreadyOpen(typeof(ALLLEDGEROUTSTANDINGFORM)) != null)
            {
                aLLLEDGEROUTSTANDINGFORM.BringToFront();
                aLLLEDGEROUTSTANDINGFORM.Focus();
            }
            else
            {
                aLLLEDGEROUTSTANDINGFORM.Owner = this;
                aLLLEDGEROUTSTANDINGFORM.Show();
            }
        }

        private void btnLOCATIONLEDGER_Click(object sender, EventArgs e)
        {
            // Opens LOCATIONLEDGERREPORTFORM only when none is open, owned by this window.
            LOCATIONLEDGERREPORTFORM lOCATIONLEDGERREPORTFORM = (LOCATIONLEDGERREPORTFORM)IsFormAlreadyOpen(typeof(LOCATIONLEDGERREPORTFORM)) ?? new LOCATIONLEDGERREPORTFORM();
            if (IsFormAlreadyOpen(typeof(LOCATIONLEDGERREPORTFORM)) != null)
            {
                lOCATIONLEDGERREPORTFORM.BringToFront();
                lOCATIONLEDGERREPORTFORM.Focus();
            }
            else
            {
                lOCATIONLEDGERREPORTFORM.Owner = this;
                lOCATIONLEDGERREPORTFORM.Show();
            }
        }

        private void btnSETTLEMENTREPORT_Click(object sender, EventArgs e)
        {
            // Opens SETTLEMENTREPORT only when none is open. The menu item repeats this.
            SETTLEMENTREPORT sETTLEMENTREPORT = (SETTLEMENTREPORT)IsFormAlreadyOpen(typeof(SETTLEMENTREPORT)) ?? new SETTLEMENTREPORT();
            if (IsFormAlreadyOpen(typeof(SETTLEMENTREPORT)) != null)
            {
                sETTLEMENTREPORT.BringToFront();
                sETTLEMENTREPORT.Focus();
            }
            else
            {
                sETTLEMENTREPORT.Owner = this;
                sETTLEMENTREPORT.Show();
            }
        }

        private void sETTLEMENTREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SETTLEMENTREPORT sETTLEMENTREPORT = (SETTLEMENTREPORT)IsFormAlreadyOpen(typeof(SETTLEMENTREPORT)) ?? new SETTLEMENTREPORT();
            if (IsFormAlreadyOpen(typeof(SETTLEMENTREPORT)) != null)
            {
                sETTLEMENTREPORT.BringToFront();
                sETTLEMENTREPORT.Focus();
            }
            else
            {
                sETTLEMENTREPORT.Owner = this;
                sETTLEMENTREPORT.Show();
            }
        }

#if ABSENT_FORMS
        private void btnRECEIPTINPAYMENTOUTREPORT_Click(object sender, EventArgs e)
        {
            // Opens RECEIPTINPAYMENTOUTREPORT only when none is open. The menu item repeats this.
            RECEIPTINPAYMENTOUTREPORT rECEIPTINPAYMENTOUTREPORT = (RECEIPTINPAYMENTOUTREPORT)IsFormAlreadyOpen(typeof(RECEIPTINPAYMENTOUTREPORT)) ?? new RECEIPTINPAYMENTOUTREPORT();
            if (IsFormAlreadyOpen(typeof(RECEIPTINPAYMENTOUTREPORT)) != null)
            {
                rECEIPTINPAYMENTOUTREPORT.BringToFront();
                rECEIPTINPAYMENTOUTREPORT.Focus();
            }
            else
            {
                rECEIPTINPAYMENTOUTREPORT.Owner = this;
                rECEIPTINPAYMENTOUTREPORT.Show();
            }
        }
#endif

#if ABSENT_FORMS
        private void rECEIPTINPAYMENTOUTREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RECEIPTINPAYMENTOUTREPORT rECEIPTINPAYMENTOUTREPORT = new RECEIPTINPAYMENTOUTREPORT();
            if (IsFormAlreadyOpen(typeof(RECEIPTINPAYMENTOUTREPORT)) != null)
            {
                rECEIPTINPAYMENTOUTREPORT.BringToFront();
                rECEIPTINPAYMENTOUTREPORT.Focus();
            }
            else
            {
                rECEIPTINPAYMENTOUTREPORT.Owner = this;
                rECEIPTINPAYMENTOUTREPORT.Show();
            }
        }
#endif

        private void lOGOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the logged-in flag for either stored form of the user id: the plain text
                // in textuid or the value EDPassword.Encrypt returns for it. One statement covers
                // rows saved either way.
                string query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@User_Id", textuid);
                cmd.Parameters.AddWithValue("@UID", ElviRel.CLASS.EDPassword.Encrypt(textuid));
                // The connection is opened only for this one statement. The finally block closes
                // it again if the update throws, and Close on an already closed SqlConnection does
                // nothing.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // If the update throws, everything from here on is skipped. The user id is kept
                // and the main panel stays visible, so the session is only cleared in the UI after
                // the database flag is cleared.
                textuid = "";
                closeAllActiveForm();
                panel2.Visible = false;
                panel1.Visible = true;
                // Masks both login fields again and turns both reveal toggles off, so the next
                // login starts hidden whatever the last user chose.
                txtUID.UseSystemPasswordChar = true;
                txtPWD.UseSystemPasswordChar = true;
                ceLearningToggleUserId.IsOn = false;
                ceLearningTogglePassword.IsOn = false;
                // Strips the menu shortcuts so key combinations do nothing while the login panel
                // is showing.
                KEYNONE();
                this.Text = "ElviRel-TELRONO TECH";
                txtUID.Focus();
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
        private void btnLOGOUT_Click(object sender, EventArgs e)
        {
            try
            {
                // Same logout sequence as the menu item. Keep the two in step when either changes.
                string query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@User_Id", textuid);
                cmd.Parameters.AddWithValue("@UID", ElviRel.CLASS.EDPassword.Encrypt(textuid));

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                textuid = "";
                closeAllActiveForm();
                panel2.Visible = false;
                panel1.Visible = true;
                txtUID.UseSystemPasswordChar = true;
                txtPWD.UseSystemPasswordChar = true;
                ceLearningToggleUserId.IsOn = false;
                ceLearningTogglePassword.IsOn = false;
                KEYNONE();
                this.Text = "ElviRel-TELRONO TECH";
                txtUID.Focus();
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
        /// Sets Keys.None on every listed menu item. The items stay clickable but lose their key
        /// combination. An item with a shortcut that is not listed here keeps it after logout.
        /// </summary>
        private void KEYNONE()
        {
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEFIRMToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEUSERToolStripMenuItem.ShortcutKeys = Keys.None;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = Keys.None;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = Keys.None;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = Keys.None;
            lOGOUTToolStripMenuItem.ShortcutKeys = Keys.None;
            eXITToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.None;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.None;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.None;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            tAXCODESETUPToolStripMenuItem.ShortcutKeys = Keys.None;
            tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = Keys.None;
            sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            fIRMFINYEARMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            sALEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = Keys.None;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            cONTRAVOUCHERToolStripMenuItem.ShortcutKeys = Keys.None;
            mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            wORKORDERENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        private void LOGIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Application.Exit raises FormClosing again with CloseReason.ApplicationExitCall.
                // This check stops the logout update and the close of child screens from running a
                // second time.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    string query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@User_Id", textuid);
                    cmd.Parameters.AddWithValue("@UID", ElviRel.CLASS.EDPassword.Encrypt(textuid));
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Child screens are closed before the exit so each gets its own closing events
                    // while the database flag is already cleared.
                    closeAllActiveForm();
                    Application.Exit();
                }
            }

            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        private void eXITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Marking every keypress handled makes the contact box read-only for typing while it stays
        /// selectable.
        /// </summary>
        private void txtContactInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete does not raise KeyPress, so it has to be blocked here to keep the text from being
        /// removed.
        /// </summary>
        private void txtContactInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            pnlReminder.Visible = false;
        }

        /// <summary>
        /// IsOn reveals the user id in plain text, and off masks it.
        /// </summary>
        private void ceLearningToggleUserId_Click(object sender, EventArgs e)
        {
            if (ceLearningToggleUserId.IsOn)
                txtUID.UseSystemPasswordChar = false;
            else
                txtUID.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// IsOn reveals the password in plain text, and off masks it.
        /// </summary>
        private void ceLearningTogglePassword_Click(object sender, EventArgs e)
        {
            if (ceLearningTogglePassword.IsOn)
                txtPWD.UseSystemPasswordChar = false;
            else
                txtPWD.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Frees designer components before the base form releases its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
