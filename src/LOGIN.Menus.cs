using System;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Speech;
using ElviRel.CLASS;
namespace ElviRel
{
    public partial class LOGIN : Form
    {
        
        public void MENUENABLEDDISABLED()
        {
            try
            {
                // Loads every permission row for the typed user id. MenuName must match a case
                // exactly, and IsTrue decides whether the control is enabled. IsActive is fetched
                // but never read here.
                string q = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                dtMENU = new DataTable();
                // The adapter opens and closes the connection itself when it starts closed, so no
                // explicit Open is needed before Fill.
                da.Fill(dtMENU);
                // With no rows, every menu item and button keeps whatever Enabled and ShortcutKeys
                // it already had; nothing is reset here.
                if (dtMENU.Rows.Count > 0)
                {
                    // Rows are applied in result order, so when the same MenuName appears twice,
                    // the last row wins.
                    foreach (DataRow row in dtMENU.AsEnumerable())
                    {

                        // The name comparison is ordinal and case-sensitive. "Company
                        // Modification" would match no branch, and its row would be skipped
                        // silently.
                        if (row["MenuName"].ToString().Equals("COMPANY MODIFICATION"))
                        {
                            // Boolean.Parse accepts only "True" or "False", ignoring case and
                            // surrounding spaces. Any other text, such as "1" or an empty value
                            // from a null, throws FormatException. That jumps to the catch, so
                            // rows after the bad one are never applied and their controls keep
                            // their previous state.
                            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = Keys.M | Keys.Alt;
                        }
                        if (row["MenuName"].ToString().Equals("CREATE FIRM"))
                        {
                            cREATEFIRMToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            cREATEFIRMToolStripMenuItem.ShortcutKeys = Keys.F | Keys.Alt;
                        }
                        
                        if (row["MenuName"].ToString().Equals("CREATE USER"))
                        {
                         cREATEUSERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                             cREATEUSERToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Alt;                   
                        }
                        if (row["MenuName"].ToString().Equals("USER PERMISSION"))
                        {
                          uSERPERMISSIONToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Alt;
                        }
                        if (row["MenuName"].ToString().Equals("CHANGE PASSWORD"))
                        {
                      cHANGEPASSWORDToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Alt;
                        }
                        if (row["MenuName"].ToString().Equals("REFERENCE SETUP"))
                        {
                         rEFERENCESETUPToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                         rEFERENCESETUPToolStripMenuItem.ShortcutKeys = Keys.R | Keys.Alt;
                            // One permission drives both the menu item and its matching button, so
                            // they stay enabled or disabled together.
                            btnREFSETUP.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("DATABASE BACKUP"))
                        {
                          dATABASEBACKUPToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          dATABASEBACKUPToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Alt;
                        }
                        if (row["MenuName"].ToString().Equals("CREATE PRODUCT"))
                        {
                           cREATEPRODUCTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                           btnCREATEPRODUCT.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                           cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.F1;
                        }
                        if (row["MenuName"].ToString().Equals("CREATE LOCATION"))
                        {
                            cREATEROUTEToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            btnCROUTE.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.F2;
                        }
                        if (row["MenuName"].ToString().Equals("GROUP/SUBGROUP MASTER"))
                        {
                            gROUPMASTERoolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.F3;
                        }
                        if (row["MenuName"].ToString().Equals("SET HEADER & FOOTER"))
                        {
                            sETHEADERFOOTERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.F4;
                        }
                        if (row["MenuName"].ToString().Equals("CREATE LEDGER"))
                        {
                            pARTYMASTERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                         btnPARTYMASTER.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                         pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.F5;
                        }
                        if (row["MenuName"].ToString().Equals("TAX CODE SETUP"))
                        {
                          tAXCODESETUPToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            tAXCODESETUPToolStripMenuItem.ShortcutKeys = Keys.F6;
                        }
                        if (row["MenuName"].ToString().Equals("TAX STRUCTURE"))
                        {
                         tAXSTRUCTUREToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = Keys.F7;
                        }
                        if (row["MenuName"].ToString().Equals("SETTLEMENT MASTER"))
                        {
                         sETTLEMENTMASTERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                         sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = Keys.F8 ;
                        }
                        if (row["MenuName"].ToString().Equals("FIRM/FIN. YEAR MASTER"))
                        {
                         fIRMFINYEARMASTERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            // Keys.None removes any shortcut this item had, so it can only be
                            // reached through the menu.
                            fIRMFINYEARMASTERToolStripMenuItem.ShortcutKeys =Keys.None;
                        }
                        if (row["MenuName"].ToString().Equals("PURCHASE ENTRY"))
                        {
                          pURCHASEENTRYToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          btnPURCHASEENTRY.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          pURCHASEENTRYToolStripMenuItem.ShortcutKeys = Keys.F1 | Keys.Control;
                        }
                        if (row["MenuName"].ToString().Equals("SALE ENTRY"))
                        {
                            sALEENTRYToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());


                            btnSALEENTRY.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            sALEENTRYToolStripMenuItem.ShortcutKeys = Keys.F2 | Keys.Control;
                        }
                        if (row["MenuName"].ToString().Equals("RECEIPT VOUCHER"))
                        {
                          aRRECEIPTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());


                            btnARRECEIPT.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            aRRECEIPTToolStripMenuItem.ShortcutKeys = Keys.F3 | Keys.Control; 
                        }
                        if (row["MenuName"].ToString().Equals("PAYMENT VOUCHER"))
                        {
                          aSPAYMENTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());


                            btnASPAYMENT.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            aSPAYMENTToolStripMenuItem.ShortcutKeys = Keys.F4 | Keys.Control;
                        }
                        if (row["MenuName"].ToString().Equals("CONTRA VOUCHER"))
                        {
                       cONTRAVOUCHERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());


                            btnCONTRAVOUCHER.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            cONTRAVOUCHERToolStripMenuItem.ShortcutKeys = Keys.F5 | Keys.Control;
                        }
                        if (row["MenuName"].ToString().Equals("MULTI VOUCHER - MULTI LEDGER PAYMENT"))
                        {
                        mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
                        }
                        if (row["MenuName"].ToString().Equals("WORK ORDER ENTRY"))
                        {
                        wORKORDERENTRYToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        wORKORDERENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
                        }
                        if (row["MenuName"].ToString().Equals("ISSUE/PURCHASE REPORT"))
                        {
                         // Report permissions set only Enabled and assign no shortcut keys.
                         btnISSUEPURCHASEREPORT.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                         iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("ALL LEDGER OUTSTANDING REPORT"))
                        {
                          btnCDOUTSTANDING.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("LEDGER OUTSTANDING REPORT"))
                        {
                            btnPARTYOUTSTANDING.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("EXPORT ALL LEDGER"))
                        {
                           btnEXPORTALLLEDGER.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                           eXPORTALLLEDGERToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("LOCATION LEDGER OUTSTANDING REPORT"))
                        {
                          btnLOCATIONLEDGER.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("SETTLEMENT REPORT"))
                        {
                          btnSETTLEMENTREPORT.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                          sETTLEMENTREPORTToolStripMenuItem.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        // TRANSFER BALANCE and SESSION control buttons only; there is no menu item
                        // for either here.
                        if (row["MenuName"].ToString().Equals("TRANSFER BALANCE"))
                        {
                            btnTRANSFERBAL.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                        if (row["MenuName"].ToString().Equals("SESSION"))
                        {
                          btnSESSION.Enabled = Boolean.Parse(row["IsTrue"].ToString());
                        }
                    }
                }
            }
            catch (SqlException excSQL)
            {
                MessageBox.Show(excSQL.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on both error paths. Close on a connection that is already
                // closed does nothing, so this is harmless after Fill has closed it.
                con.Close();
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears both credentials and puts the cursor back in the user id field for a fresh
            // attempt.
            txtUID.Text = "";
            txtPWD.Text = "";
            txtUID.Focus();
        }

        private void LOGIN_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyDown sees keys pressed in child controls only when the form previews
            // keys.
            if (e.KeyCode == Keys.Enter)
            {
               // Suppressing the key press stops Enter from reaching the focused control, so it is
               // not inserted or beeped. The next line then moves focus forward in tab order,
               // wrapping from the last control to the first.
               e.SuppressKeyPress=true;
               this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
#if ABSENT_FORMS
            if (e.KeyCode == Keys.F11)
            {
                // The title bar text doubles as the logged-out marker, because logout sets it back
                // to this exact string. F11 therefore only works while a user is signed in with a
                // non-empty textuid.
                if (this.Text != "ElviRel-TELRONO TECH" && !string.IsNullOrEmpty(textuid))
                {

                    // Open child forms are closed before the firm chooser is shown, so no screen
                    // stays bound to the previous firm.
                    closeAllActiveForm();
                    CHOOSEFIRM chooseFIRM = (CHOOSEFIRM)IsFormAlreadyOpen(typeof(CHOOSEFIRM)) ?? new CHOOSEFIRM();
                    // gettype is handed to the new chooser through the delegate before it is
                    // shown, so the chooser has it when it loads.
                    delULEVEL delEDULEVEL = new delULEVEL(chooseFIRM.SLVLDATA);
                    delEDULEVEL(gettype);
                    if (IsFormAlreadyOpen(typeof(CHOOSEFIRM)) == null)
                    {
                        chooseFIRM.Owner = this;
                        chooseFIRM.Show();
                    }
                    else
                    {
                        chooseFIRM.BringToFront();
                        chooseFIRM.Focus();
                    }
                }
            }
#endif
            if (e.Alt && e.KeyCode == Keys.L)
            {
                try
                {
                    // Clears the Logged flag for rows stored under either the plain id or its
                    // encrypted form, so one update covers both storage styles.
                    string q = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID";

                    cmd = new SqlCommand(q, con);
                    // The parameter values are captured here, so clearing textuid afterwards does not
                    // affect this update.
                    cmd.Parameters.AddWithValue("@User_Id", textuid);
                    cmd.Parameters.AddWithValue("@UID",EDPassword.Encrypt(textuid)); 
                    // The update must finish before textuid is cleared and the forms are closed. If it
                    // throws, none of the logout UI reset below runs.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty textuid is what blocks F11 after logout, together with the title reset
                    // below.
                    textuid = "";
                    closeAllActiveForm();
              
                    // Swaps back to the login panel and masks both fields again. The toggles are
                    // turned off to match the masked state.
                    panel2.Visible = false;
                    panel1.Visible = true;
                    txtUID.UseSystemPasswordChar = true;
                    txtPWD.UseSystemPasswordChar = true;
                    ceLearningToggleUserId.IsOn = false;
                    ceLearningTogglePassword.IsOn = false;
                    KEYNONE();
                    // This must match the string tested in the F11 branch exactly, or F11 would stay
                    // active after logout.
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
        }

#if ABSENT_FORMS
        private void cOMPANYMODIFICATIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            COMPANYMODIFICATION compMod = (COMPANYMODIFICATION)IsFormAlreadyOpen(typeof(COMPANYMODIFICATION)) ?? new COMPANYMODIFICATION();
            // Every opener follows this pattern: a new form is shown, owned by this window, only
            // when no form of that type is open already. Owning it keeps the child above this
            // window and closes it along with this window.
            if (IsFormAlreadyOpen(typeof(COMPANYMODIFICATION)) == null)
            {
                compMod.Owner = this;
                compMod.Show();
            }
            else
            {
                compMod.BringToFront();
                compMod.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void dELETEDATAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DELETEDATA deldata = (DELETEDATA)IsFormAlreadyOpen(typeof(DELETEDATA)) ?? new DELETEDATA();
            if (IsFormAlreadyOpen(typeof(DELETEDATA)) == null)
            {
                deldata.Owner = this;
                deldata.Show();
            }
            else
            {
                deldata.BringToFront();
                deldata.Focus();
            }
        }
#endif

        private void mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MULTIVOUCHERMULTILEDGERRECEIPT multiple = (MULTIVOUCHERMULTILEDGERRECEIPT)IsFormAlreadyOpen(typeof(MULTIVOUCHERMULTILEDGERRECEIPT)) ?? new MULTIVOUCHERMULTILEDGERRECEIPT();
            if (IsFormAlreadyOpen(typeof(MULTIVOUCHERMULTILEDGERRECEIPT)) == null)
            {
                multiple.Owner = this;
                multiple.Show();
            }
            else
            {
                multiple.BringToFront();
                multiple.Focus();
            }

        }

        private void mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MULTIVOUCHERMULTILEDGERPAYMENT multiple = (MULTIVOUCHERMULTILEDGERPAYMENT)IsFormAlreadyOpen(typeof(MULTIVOUCHERMULTILEDGERPAYMENT)) ?? new MULTIVOUCHERMULTILEDGERPAYMENT();
            if (IsFormAlreadyOpen(typeof(MULTIVOUCHERMULTILEDGERPAYMENT)) == null)
            {
                multiple.Owner = this;
                multiple.Show();
            }
            else
            {
                multiple.BringToFront();
                multiple.Focus();
            }

        }

#if ABSENT_FORMS
        private void dATABASEBACKUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DATABASEBACKUP db = (DATABASEBACKUP)IsFormAlreadyOpen(typeof(DATABASEBACKUP)) ?? new DATABASEBACKUP();
            if (IsFormAlreadyOpen(typeof(DATABASEBACKUP)) == null)
            {
                db.Owner = this;
                db.Show();
            }
            else
            {
                db.BringToFront();
                db.Focus();
            }
        }
#endif

        private void eXPORTALLLEDGERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EXPORTALLLEDGER get = (EXPORTALLLEDGER)IsFormAlreadyOpen(typeof(EXPORTALLLEDGER)) ?? new EXPORTALLLEDGER();
            if (IsFormAlreadyOpen(typeof(EXPORTALLLEDGER)) == null)
            {
                get.Owner = this;
                get.Show();
            }
            else
            {
                get.BringToFront();
                get.Focus();
            }
        }

        private void btnEXPORTALLLEDGER_Click(object sender, EventArgs e)
        {
            // The button and the menu item open the same screen, so the permission applied in
            // MENUENABLEDDISABLED governs both.
            EXPORTALLLEDGER get = (EXPORTALLLEDGER)IsFormAlreadyOpen(typeof(EXPORTALLLEDGER)) ?? new EXPORTALLLEDGER();
            if (IsFormAlreadyOpen(typeof(EXPORTALLLEDGER)) == null)
            {
                get.Owner = this;
                get.Show();
            }
            else
            {
                get.BringToFront();
                get.Focus();
            }
        }

        private void btnCONFIGURE_Click(object sender, EventArgs e)

        {
            CONFIGUREDATABASE config = (CONFIGUREDATABASE)IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) ?? new CONFIGUREDATABASE();
            if (IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) == null)
            {
                 config.Owner = this;
               config.Show();
            }
            else
            {
                config.BringToFront();
                config.Focus();
            }
        }

#if ABSENT_FORMS
        private void wORKORDERENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WORKORDER wo = (WORKORDER)IsFormAlreadyOpen(typeof(WORKORDER)) ?? new WORKORDER();
            if (IsFormAlreadyOpen(typeof(WORKORDER)) == null)
            {
                wo.Owner = this;
                wo.Show();
            }
            else
            {
                wo.BringToFront();
                wo.Focus();
            }
        }
#endif

        private void lOCATIONOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LOCATIONLEDGERREPORTFORM locoutst = (LOCATIONLEDGERREPORTFORM)IsFormAlreadyOpen(typeof(LOCATIONLEDGERREPORTFORM)) ?? new LOCATIONLEDGERREPORTFORM();
            if (IsFormAlreadyOpen(typeof(LOCATIONLEDGERREPORTFORM)) == null)
            {
                locoutst.Owner = this;
                locoutst.Show();
            }
            else
            {
                locoutst.BringToFront();
                locoutst.Focus();
            }
        }

#if ABSENT_FORMS
        private void btnCROUTE_Click(object sender, EventArgs e)
        {
            CREATELOCATION cu = (CREATELOCATION)IsFormAlreadyOpen(typeof(CREATELOCATION)) ?? new CREATELOCATION();
            if (IsFormAlreadyOpen(typeof(CREATELOCATION)) == null)
            {
                cu.Owner = this;
                cu.Show();
            }
            else
            {
                cu.BringToFront();
                cu.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void cREATEFIRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CREATEFIRM firm = (CREATEFIRM)IsFormAlreadyOpen(typeof(CREATEFIRM)) ?? new CREATEFIRM();
            if (IsFormAlreadyOpen(typeof(CREATEFIRM)) == null)
            {
                firm.Owner = this;
                firm.Show();
            }
            else
            {
                firm.BringToFront();
                firm.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void rEFERENCESETUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reference setup entry opens the transaction type screen, the same one
            // btnREFSETUP opens.
            TRANSACTIONTYPE tra = (TRANSACTIONTYPE)IsFormAlreadyOpen(typeof(TRANSACTIONTYPE)) ?? new TRANSACTIONTYPE();
            if (IsFormAlreadyOpen(typeof(TRANSACTIONTYPE)) == null)
            {
                tra.Owner = this;
                tra.Show();
            }
            else
            {
                tra.BringToFront();
                tra.Focus();
            }
        }
#endif

        private void cmbSession_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallowing Delete here, and every typed character in KeyPress below, keeps the
            // session box selectable but not editable from the keyboard.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSession_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every character handled means nothing typed ever reaches the text part of
            // the combo box.
            e.Handled = true;
        }

#if ABSENT_FORMS
        private void btnCREATEPRODUCT_Click(object sender, EventArgs e)
        {

            PARTICULARMASTER product = (PARTICULARMASTER)IsFormAlreadyOpen(typeof(PARTICULARMASTER)) ?? new PARTICULARMASTER();
            if (IsFormAlreadyOpen(typeof(PARTICULARMASTER)) == null)
            {
                product.Owner = this;
                product.Show();
            }
            else
            {
                product.BringToFront();
                product.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void cHANGEPASSWORDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHANGEPASSWORD chanpass = (CHANGEPASSWORD)IsFormAlreadyOpen(typeof(CHANGEPASSWORD)) ?? new CHANGEPASSWORD();
            // The change-password form receives the current user id, password and gettype before
            // it is shown, so they are already set when it loads.
            delPASSCP delpasscp = new delPASSCP(chanpass.DATA);
            delpasscp(textuid, pwd, gettype);
            if (IsFormAlreadyOpen(typeof(CHANGEPASSWORD)) == null)
            {
                chanpass.Owner = this;
                chanpass.Show();
            }
            else
            {
                chanpass.BringToFront();
                chanpass.Focus();
            }
        }
#endif

        private void btnSALEENTRY_Click(object sender, EventArgs e)
        {
            SALEENTRY sale = (SALEENTRY)IsFormAlreadyOpen(typeof(SALEENTRY)) ?? new SALEENTRY();
            if (IsFormAlreadyOpen(typeof(SALEENTRY)) == null)
            {
                sale.Owner = this;
                sale.Show();
            }
            else
            {
                sale.BringToFront();
                sale.Focus();
            }
        }

        private void sALEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SALEENTRY sale = (SALEENTRY)IsFormAlreadyOpen(typeof(SALEENTRY)) ?? new SALEENTRY();
            if (IsFormAlreadyOpen(typeof(SALEENTRY)) == null)
            {
                sale.Owner = this;
                sale.Show();
            }
            else
            {
                sale.BringToFront();
                sale.Focus();
            }
        }

        private void btnPURCHASEENTRY_Click(object sender, EventArgs e)
        {
            PURCHASEENTRY purchase = (PURCHASEENTRY)IsFormAlreadyOpen(typeof(PURCHASEENTRY)) ?? new PURCHASEENTRY();
            if (IsFormAlreadyOpen(typeof(PURCHASEENTRY)) == null)
            {
                purchase.Owner = this;
                purchase.Show();
            }
            else
            {
                purchase.BringToFront();
                purchase.Focus();
            }
        }

        private void pURCHASEENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PURCHASEENTRY purchase = (PURCHASEENTRY)IsFormAlreadyOpen(typeof(PURCHASEENTRY)) ?? new PURCHASEENTRY();
            if (IsFormAlreadyOpen(typeof(PURCHASEENTRY)) == null)
            {
                purchase.Owner = this;
                purchase.Show();
            }
            else
            {
                purchase.BringToFront();
                purchase.Focus();
            }
        }

        private void btnISSUEPURCHASEREPORT_Click(object sender, EventArgs e)
        {
            PURCHASEREPORT pi = (PURCHASEREPORT)IsFormAlreadyOpen(typeof(PURCHASEREPORT)) ?? new PURCHASEREPORT();
            if (IsFormAlreadyOpen(typeof(PURCHASEREPORT)) == null)
            {
                pi.Owner = this;
                pi.Show();
            }
            else
            {
                pi.BringToFront();
                pi.Focus();
            }
        }

#if ABSENT_FORMS
        private void cREATEUSERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CREATEUSER crtuser = (CREATEUSER)IsFormAlreadyOpen(typeof(CREATEUSER)) ?? new CREATEUSER();
            if (IsFormAlreadyOpen(typeof(CREATEUSER)) == null)
            {
                crtuser.Owner = this;
                crtuser.Show();
            }
            else
            {
                crtuser.BringToFront();
                crtuser.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnTRANSFERBAL_Click(object sender, EventArgs e)
        {
            TRANSFEROPNBALANCE trans = (TRANSFEROPNBALANCE)IsFormAlreadyOpen(typeof(TRANSFEROPNBALANCE)) ?? new TRANSFEROPNBALANCE();
            if (IsFormAlreadyOpen(typeof(TRANSFEROPNBALANCE)) == null)
            {
                trans.Owner = this;
                trans.Show();
            }
            else
            {
                trans.BringToFront();
                trans.Focus();
            }
        }
#endif

        private void iSSUEPURCHASEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PURCHASEREPORT ms = (PURCHASEREPORT)IsFormAlreadyOpen(typeof(PURCHASEREPORT)) ?? new PURCHASEREPORT();
            if (IsFormAlreadyOpen(typeof(PURCHASEREPORT)) == null)
            {
                ms.Owner = this;
                ms.Show();
            }
            else
            {
                ms.BringToFront();
                ms.Focus();
            }
        }

#if ABSENT_FORMS
        private void cREATEPRODUCTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PARTICULARMASTER chnan = (PARTICULARMASTER)IsFormAlreadyOpen(typeof(PARTICULARMASTER)) ?? new PARTICULARMASTER();
            if (IsFormAlreadyOpen(typeof(PARTICULARMASTER)) == null)
            {
                chnan.Owner = this;
                chnan.Show();
            }
            else
            {
                chnan.BringToFront();
                chnan.Focus();
            }
        }
#endif

        private void btnPARTYOUTSTANDING_Click(object sender, EventArgs e)
        {
            LEDGERREPORTFORM part = (LEDGERREPORTFORM)IsFormAlreadyOpen(typeof(LEDGERREPORTFORM)) ?? new LEDGERREPORTFORM();
            if (IsFormAlreadyOpen(typeof(LEDGERREPORTFORM)) == null)
            {
                part.Owner = this;
                part.Show();
            }
            else
            {
                part.BringToFront();
                part.Focus();
            }
        }

        private void pARTYOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LEDGERREPORTFORM part = (LEDGERREPORTFORM)IsFormAlreadyOpen(typeof(LEDGERREPORTFORM)) ?? new LEDGERREPORTFORM();
            if (IsFormAlreadyOpen(typeof(LEDGERREPORTFORM)) == null)
            {
                part.Owner = this;
                part.Show();
            }
            else
            {
                part.BringToFront();
                part.Focus();
            }
        }

#if ABSENT_FORMS
        private void btnSESSION_Click(object sender, EventArgs e)
        {
            CREATEDELETESESSION cdses = (CREATEDELETESESSION)IsFormAlreadyOpen(typeof(CREATEDELETESESSION)) ?? new CREATEDELETESESSION();
            delPASSCP delpasscp = new delPASSCP(cdses.DATA);
            // Unlike the change-password screen, this passes passuid rather than textuid as the
            // user identity.
            delpasscp(passuid, pwd, gettype);
            if (IsFormAlreadyOpen(typeof(CREATEDELETESESSION)) == null)
            {
                cdses.Owner = this;
                cdses.Show();
            }
            else
            {
                cdses.BringToFront();
                cdses.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void uSERPERMISSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            USERPERMISSION use = (USERPERMISSION)IsFormAlreadyOpen(typeof(USERPERMISSION)) ?? new USERPERMISSION();
            if (IsFormAlreadyOpen(typeof(USERPERMISSION)) == null)
            {
                use.Owner = this;
                use.Show();
            }
            else
            {
                use.BringToFront();
                use.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void tAXCODESETUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TAXCODESETUP ts = (TAXCODESETUP)IsFormAlreadyOpen(typeof(TAXCODESETUP)) ?? new TAXCODESETUP();
            if (IsFormAlreadyOpen(typeof(TAXCODESETUP)) == null)
            {
                ts.Owner = this;
                ts.Show();
            }
            else
            {
                ts.BringToFront();
                ts.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void tAXSTRUCTUREToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TAXSTRUCTURE ts = (TAXSTRUCTURE)IsFormAlreadyOpen(typeof(TAXSTRUCTURE)) ?? new TAXSTRUCTURE();
            if (IsFormAlreadyOpen(typeof(TAXSTRUCTURE)) == null)
            {
                ts.Owner = this;
                ts.Show();
            }
            else
            {
                ts.BringToFront();
                ts.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void sETTLEMENTMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SETTLEMENTMODEMASTER settle = (SETTLEMENTMODEMASTER)IsFormAlreadyOpen(typeof(SETTLEMENTMODEMASTER)) ?? new SETTLEMENTMODEMASTER();
            if (IsFormAlreadyOpen(typeof(SETTLEMENTMODEMASTER)) == null)
            {
                settle.Owner = this;
                settle.Show();
            }
            else
            {
                settle.BringToFront();
                settle.Focus();
            }
        }
#endif

        private void fIRMFINYEARMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FIRMFINYEARMASTER fff = (FIRMFINYEARMASTER)IsFormAlreadyOpen(typeof(FIRMFINYEARMASTER)) ?? new FIRMFINYEARMASTER();
            if (IsFormAlreadyOpen(typeof(FIRMFINYEARMASTER)) == null)
            {
                fff.Owner = this;
                fff.Show();
            }
            else
            {
                fff.BringToFront();
                fff.Focus();
            }
        }

#if ABSENT_FORMS
        private void pARTYMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ledger master is what the CREATE LEDGER permission and the party master controls
            // open.
            LEDGERMASTER pm = (LEDGERMASTER)IsFormAlreadyOpen(typeof(LEDGERMASTER)) ?? new LEDGERMASTER();
            if (IsFormAlreadyOpen(typeof(LEDGERMASTER)) == null)
            {
                pm.Owner = this;
                pm.Show();
            }
            else
            {
                pm.BringToFront();
                pm.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void cREATEROUTEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The create-location permission drives this route-named menu item, which opens the
            // location screen.
            CREATELOCATION cu = (CREATELOCATION)IsFormAlreadyOpen(typeof(CREATELOCATION)) ?? new CREATELOCATION();
            if (IsFormAlreadyOpen(typeof(CREATELOCATION)) == null)
            {
                cu.Owner = this;
                cu.Show();
            }
            else
            {
                cu.BringToFront();
                cu.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnPARTYMASTER_Click(object sender, EventArgs e)
        {
            LEDGERMASTER pm = (LEDGERMASTER)IsFormAlreadyOpen(typeof(LEDGERMASTER)) ?? new LEDGERMASTER();
            if (IsFormAlreadyOpen(typeof(LEDGERMASTER)) == null)
            {
                pm.Owner = this;
                pm.Show();
            }
            else
            {
                pm.BringToFront();
                pm.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnPRETRANTYPE_Click(object sender, EventArgs e)
        {
            // This button is not touched by MENUENABLEDDISABLED, so its enabled state comes only
            // from its initial setting.
            PreTransactionType pt = (PreTransactionType)IsFormAlreadyOpen(typeof(PreTransactionType)) ?? new PreTransactionType();
            if (IsFormAlreadyOpen(typeof(PreTransactionType)) == null)
            {
                pt.Owner = this;
                pt.Show();
            }
            else
            {
                pt.BringToFront();
                pt.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnREFSETUP_Click(object sender, EventArgs e)
        {
            TRANSACTIONTYPE tra = (TRANSACTIONTYPE)IsFormAlreadyOpen(typeof(TRANSACTIONTYPE)) ?? new TRANSACTIONTYPE();
            if (IsFormAlreadyOpen(typeof(TRANSACTIONTYPE)) == null)
            {
                tra.Owner = this;
                tra.Show();
            }
            else
            {
                tra.BringToFront();
                tra.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnCAQUERY_Click(object sender, EventArgs e)
        {
            // Like the add-form and configure buttons, this one has no permission row applied to
            // it in this window.
            CREATEALTERQUERY qe = (CREATEALTERQUERY)IsFormAlreadyOpen(typeof(CREATEALTERQUERY)) ?? new CREATEALTERQUERY();
            if (IsFormAlreadyOpen(typeof(CREATEALTERQUERY)) == null)
            {
                qe.Owner = this;
                qe.Show();
            }
            else
            {
                qe.BringToFront();
                qe.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnADDFORM_Click(object sender, EventArgs e)
        {
            ADDFORM add = (ADDFORM)IsFormAlreadyOpen(typeof(ADDFORM)) ?? new ADDFORM();
            if (IsFormAlreadyOpen(typeof(ADDFORM)) == null)
            {
                add.Owner = this;
                add.Show();
            }
            else
            {
                add.BringToFront();
                add.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnARRECEIPT_Click(object sender, EventArgs e)
        {
            RECEIPTVOUCHER rv = (RECEIPTVOUCHER)IsFormAlreadyOpen(typeof(RECEIPTVOUCHER)) ?? new RECEIPTVOUCHER();
            if (IsFormAlreadyOpen(typeof(RECEIPTVOUCHER)) == null)
            {
                rv.Owner = this;
                rv.Show();
            }
            else
            {
                rv.BringToFront();
                rv.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void aRRECEIPTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RECEIPTVOUCHER rv = (RECEIPTVOUCHER)IsFormAlreadyOpen(typeof(RECEIPTVOUCHER)) ?? new RECEIPTVOUCHER();
            if (IsFormAlreadyOpen(typeof(RECEIPTVOUCHER)) == null)
            {
                rv.Owner = this;
                rv.Show();
            }
            else
            {
                rv.BringToFront();
                rv.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void btnASPAYMENT_Click(object sender, EventArgs e)
        {
            PAYMENTVOUCHER pv = (PAYMENTVOUCHER)IsFormAlreadyOpen(typeof(PAYMENTVOUCHER)) ?? new PAYMENTVOUCHER();
            if (IsFormAlreadyOpen(typeof(PAYMENTVOUCHER)) == null)
            {
                pv.Owner = this;
                pv.Show();
            }
            else
            {
                pv.BringToFront();
                pv.Focus();
            }
        }
#endif

#if ABSENT_FORMS
        private void aSPAYMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PAYMENTVOUCHER pv = (PAYMENTVOUCHER)IsFormAlreadyOpen(typeof(PAYMENTVOUCHER)) ?? new PAYMENTVOUCHER();
            if (IsFormAlreadyOpen(typeof(PAYMENTVOUCHER)) == null)
            {
                pv.Owner = this;
                pv.Show();
            }
            else
            {
                pv.BringToFront();
                pv.Focus();
            }
        }
#endif
    }
}
