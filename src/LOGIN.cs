/*
 * Handles sign-in for the desktop application. The login button checks the typed user ID and
 * password against PCSNP_LOGIN, then picks a branch by user type and by expiry dates, marks the
 * account as logged in, swaps panel1 for panel2 and sets which commands are usable. MENUENABLED
 * and MENUDISABLE are the two switch sets that branches use: the first turns every listed command
 * on with its shortcut, and the second turns them off. The handler shares form fields such as con,
 * organization, mname, lexpdate, setdtformat and rkey1 with the rest of the form. Each command
 * opens and closes con around itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using ElviRel.CLASS;
using System.Management.Instrumentation;
using DataTable = System.Data.DataTable;
using System.Speech.Synthesis;

namespace ElviRel
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Runs the whole sign-in on the UI thread with synchronous queries. Empty fields and wrong
        /// credentials are reported through Play and leave the login view as it is. Only the three
        /// user-type branches reach panel2. Any exception thrown in the branches lands in the
        /// catches below, and the finally block closes con whatever happened.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the sShortDate value through rkey1 to a day-first pattern before any date
                // is read. Every successful branch writes setdtformat back at its end. The
                // empty-field, wrong-password, inactive, unknown-user and exception paths return
                // without doing so.
                rkey1.SetValue("sShortDate", "dd/MM/yyyy");
                // cdf holds today as text in day/month/year order, built with an explicit format
                // string. It later goes back through DateTime.Parse, which uses the current
                // culture, so the expiry comparisons only hold when that culture also reads the
                // day first.
                cdf = DateTime.Now.ToString("dd/MM/yyyy");
                // Both fields are trimmed before the empty check, so input made only of spaces
                // counts as empty. The user ID is checked first, so when both are empty only the
                // user ID message is spoken.
                if (string.IsNullOrEmpty(txtUID.Text.Trim()))
                {
                    Play("User ID Should not Empty");
                    txtUID.Focus();
                }
                else if (string.IsNullOrEmpty(txtPWD.Text.Trim()))
                {
                    Play("Password Should not Empty");
                    txtPWD.Focus();
                }
                else
                {
                    // Trimmed copies kept in fields. Later queries mix textuid with fresh reads of
                    // txtUID.Text.Trim(), which hold the same value until a branch clears the text
                    // boxes.
                    textuid = txtUID.Text.Trim();
                    pwd = txtPWD.Text.Trim();

                    // BIND ORGANIZATION
                    string sqlorg = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                    // Reads the firm name used in the window title and in the AUTOENROLL updates.
                    // With no row whose User_Level is T, organization keeps whatever value it had
                    // before.
                    da = new SqlDataAdapter(sqlorg, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        organization = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                    }

                    // Matches a row whose User_Id equals either the typed ID or its encrypted
                    // form, so accounts stored either way are found. If several rows match, only
                    // Rows[0] is used, and no ORDER BY fixes which row that is.
                    string query = "select User_Id,Password,User_Name,Type,Status,Logged from PCSNP_LOGIN where User_Id=@User_Id or User_Id=@UID";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUID.Text.Trim());
                    // Matching on the encrypted form relies on EDPassword.Encrypt returning the
                    // same text for the same input on every call.
                    da.SelectCommand.Parameters.AddWithValue("@UID", EDPassword.Encrypt(txtUID.Text.Trim()));
                    ds = new DataSet();
                    da.Fill(ds, "PCSNP_LOGIN");
                    if (ds.Tables["PCSNP_LOGIN"].Rows.Count > 0)
                    {
                        // lbluid and lbluserlevel are filled before the password is checked, so
                        // these labels change even when the password is then rejected.
                        passuid = ds.Tables["PCSNP_LOGIN"].Rows[0]["User_Id"].ToString();
                        lbluid.Text = passuid;
                        getpwd = EDPassword.Decrypt(ds.Tables["PCSNP_LOGIN"].Rows[0]["Password"].ToString());
                        getuname = ds.Tables["PCSNP_LOGIN"].Rows[0]["User_Name"].ToString();
                        getstatus = ds.Tables["PCSNP_LOGIN"].Rows[0]["Status"].ToString();
                        gettype = ds.Tables["PCSNP_LOGIN"].Rows[0]["Type"].ToString();
                        typlogg = ds.Tables["PCSNP_LOGIN"].Rows[0]["Logged"].ToString();
                        lbluserlevel.Text = gettype;
                        // Status must be exactly the text Active. Any other value, including the
                        // Inactive written by the expiry branches below, gives the expired
                        // message.
                        if (getstatus == "Active")
                        {
                            // Ordinal, case-sensitive comparison of the decrypted password with
                            // the trimmed input. A stored password with leading or trailing spaces
                            // can therefore never match.
                            if (getpwd.Equals(txtPWD.Text.Trim()))
                            {
                                // The full administrative branch needs both Type Admin and an
                                // encrypted user ID equal to one fixed stored text. An Admin
                                // account with any other ID fails here and also fails the T test.
                                // It falls into the last branch, with the per-user expiry checks
                                // and the restricted menus.
                                if (gettype == "Admin" && EDPassword.Encrypt(textuid).Equals("PIAiVTlZBY1lJfH7HUjSFjuvJ/L7YGa9K9CwOiKbd8p="))
                                {
                                        // This branch sets Logged by the encrypted ID, while the T
                                        // branch and the last branch pass the plain textuid. The
                                        // row is updated only if its User_Id is stored in the
                                        // matching form.
                                        string qry = "update PCSNP_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(qry, con);
                                        cmd.Parameters.AddWithValue("@User_Id", EDPassword.Encrypt(textuid));
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        // The admin branch gets MENUENABLED alone, with no
                                        // MENUDISABLE before it.
                                        MENUENABLED();
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        // The three extra buttons are made visible only here.
                                        // Every other successful branch hides them, so a later
                                        // non-admin login on the same form hides them again.
                                        btnPRETRANTYPE.Visible = true;
                                        btnADDFORM.Visible = true;
                                        btnCAQUERY.Visible = true;
                                        // Restores the short-date setting written at the start.
                                        // The same step ends every successful branch.
                                        rkey1.SetValue("sShortDate", setdtformat);
                                }
                                else if(gettype=="T")
                                {
                                    // This branch runs when lexpdate is on or before today.
                                    // Because the test is <=, the day equal to lexpdate already
                                    // counts as passed. Text that DateTime.Parse cannot read
                                    // throws a FormatException, which the general catch shows.
                                    if (DateTime.Parse(lexpdate) <= DateTime.Parse(cdf))
                                    {
                                        // Marks every account of types T, H, M and L Inactive,
                                        // with no user filter. After this login all of them, the
                                        // current T user included, are stopped by the Active check
                                        // on their next attempt.
                                        string txt = "update PCSNP_LOGIN set Status='Inactive' where  Type='T' or Type='H' or Type='M' or Type='L'";
                                        cmd = new SqlCommand(txt, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // This branch still sets Logged for the current user and,
                                        // below, grants the full MENUENABLED set for this session,
                                        // even though the accounts were just made inactive.
                                        string qrylock = "update PCSNP_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(qrylock, con);
                                        cmd.Parameters.AddWithValue("@User_Id", textuid);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Writes the encrypted text of False as Status for every
                                        // AUTOENROLL row of this firm, not just this machine. The
                                        // last branch filters the same update by machine name as
                                        // well.
                                        string qrumac = "update AUTOENROLL set Status=@Status where Firm=@Firm";
                                        cmd = new SqlCommand(qrumac, con);
                                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                        cmd.Parameters.AddWithValue("@Firm", organization);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        MENUENABLED();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        // T users get the same MENUENABLED set as the admin, but
                                        // without the three extra buttons.
                                        btnPRETRANTYPE.Visible = false;
                                        btnADDFORM.Visible = false;
                                        btnCAQUERY.Visible = false;
                                        rkey1.SetValue("sShortDate", setdtformat);
                                    }
                                    else
                                    {
                                        // While lexpdate is still ahead, the T user only has
                                        // Logged set and gets the same session as above.
                                        string qrylock = "update PCSNP_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(qrylock, con);
                                        cmd.Parameters.AddWithValue("@User_Id", textuid);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        MENUENABLED();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        btnPRETRANTYPE.Visible = false;
                                        btnADDFORM.Visible = false;
                                        btnCAQUERY.Visible = false;
                                        rkey1.SetValue("sShortDate", setdtformat);
                                    }
                                }
                                else
                                {
                                    // Branch for every type other than T, and for Admin accounts
                                    // other than the one fixed ID. It looks up the per-user
                                    // Expiry_Date in PCSNP_CREATEUSER by the plain typed ID.
                                    string sqlid = "select Expiry_Date from PCSNP_CREATEUSER where UserId=@UserId";
                                    daOUID = new SqlDataAdapter(sqlid, con);
                                    daOUID.SelectCommand.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                                    dsOUID = new DataSet();
                                    daOUID.Fill(dsOUID, "PCSNP_CREATEUSER");
                                    // Rows[0] is read without a count check. A user with no
                                    // PCSNP_CREATEUSER row makes this throw, the general catch
                                    // shows its message, and nothing has been written yet for this
                                    // login.
                                    exdate = dsOUID.Tables["PCSNP_CREATEUSER"].Rows[0]["Expiry_Date"].ToString();
                                    // lexpdate is tested before the user's own exdate. If both
                                    // have passed, the first test is true and the second is never
                                    // evaluated. Only the AUTOENROLL update below then runs, and
                                    // the user stays Active.
                                    if (DateTime.Parse(lexpdate) <= DateTime.Parse(cdf))
                                    {
                                        // Narrower than the T branch: only the AUTOENROLL row for
                                        // this machine name and firm gets the encrypted False
                                        // status. This sub-branch does not set Logged.
                                        string qrumac = "update AUTOENROLL set Status=@Status where Machine_Name=@Machine_Name and Firm=@Firm";
                                        cmd = new SqlCommand(qrumac, con);
                                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        cmd.Parameters.AddWithValue("@Firm", organization);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        // MENUDISABLE first turns every listed command off, so
                                        // MENUENABLEDDISABLED starts from fully disabled menus and
                                        // buttons.
                                        MENUDISABLE();
                                        MENUENABLEDDISABLED();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        btnPRETRANTYPE.Visible = false;
                                        btnADDFORM.Visible = false;
                                        btnCAQUERY.Visible = false;
                                        rkey1.SetValue("sShortDate", setdtformat);
                                    }
                                    else if (DateTime.Parse(exdate) <= DateTime.Parse(cdf))
                                    {
                                        // The account is made Inactive in both PCSNP_LOGIN and
                                        // PCSNP_CREATEUSER, yet this session still proceeds. The
                                        // next attempt stops at the Active check.
                                        string txt = "update PCSNP_LOGIN set Status='Inactive' where User_Id=@User_Id";
                                        cmd = new SqlCommand(txt, con);
                                        cmd.Parameters.AddWithValue("@User_Id", txtUID.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string txt1 = "update PCSNP_CREATEUSER set Status='Inactive' where UserId=@UserId";
                                        cmd = new SqlCommand(txt1, con);
                                        cmd.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Logged is set last, after the two status updates, with
                                        // each command opening and closing con in turn. An
                                        // exception in an earlier update skips the later ones.
                                        string qrylock = "update PCSNP_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(qrylock, con);
                                        cmd.Parameters.AddWithValue("@User_Id", textuid);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        MENUDISABLE();
                                        MENUENABLEDDISABLED();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        btnPRETRANTYPE.Visible = false;
                                        btnADDFORM.Visible = false;
                                        btnCAQUERY.Visible = false;
                                        rkey1.SetValue("sShortDate", setdtformat);
                                    }
                                    else
                                    {
                                        // Neither date has passed: only Logged is set, and the
                                        // same restricted menu setup follows as in the two
                                        // sub-branches above.
                                        string qrylock = "update PCSNP_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(qrylock, con);
                                        cmd.Parameters.AddWithValue("@User_Id", textuid);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        panel1.Hide();
                                        panel2.Show();
                                        MENUDISABLE();
                                        MENUENABLEDDISABLED();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "ElviRel->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        btnPRETRANTYPE.Visible = false;
                                        btnADDFORM.Visible = false;
                                        btnCAQUERY.Visible = false;
                                        rkey1.SetValue("sShortDate", setdtformat);
                                    }
                                }

                            }
                            else
                            {
                                // Only the password box is cleared, so the user ID stays for
                                // another try.
                                Play("Incorrect Password");
                                txtPWD.Text = "";
                                txtPWD.Focus();
                            }
                        }
                        else
                        {
                            // An account whose status is not Active keeps both fields as typed,
                            // and focus does not move.
                            Play("User ID has been Expired");
                        }
                    }
                    else
                    {
                        // Spoken when no row matches either form of the ID; only the ID box is
                        // cleared.
                        Play("Incorrect User Id");
                        txtUID.Text = "";
                        txtUID.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // Every SqlException, including connection and syntax failures, shows the same
                // user-not-found message.
                MessageBox.Show("User Id not Found...");
            }
            catch (Exception ej)
            {
                // Other exceptions show their own message. Examples are a FormatException from
                // DateTime.Parse on lexpdate, cdf or exdate, or an IndexOutOfRangeException from
                // an empty result.
                MessageBox.Show(ej.Message.ToString());
            }
            finally
            {
                // Closes con even when an exception struck between an Open and its Close. Closing
                // an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Turns on every listed command and assigns its shortcut key. The admin branch and the T
        /// branch call it, so both see the whole menu.
        /// </summary>
        public void MENUENABLED()
        {
            // Administration items use Alt with a letter: M, F, U, N, P, R and B.
            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = true;
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = Keys.M | Keys.Alt;
            cREATEFIRMToolStripMenuItem.Enabled = true;
            cREATEFIRMToolStripMenuItem.ShortcutKeys = Keys.F | Keys.Alt;
            cREATEUSERToolStripMenuItem.Enabled = true;
            cREATEUSERToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Alt;
            uSERPERMISSIONToolStripMenuItem.Enabled = true;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Alt;
            cHANGEPASSWORDToolStripMenuItem.Enabled = true;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Alt;
            rEFERENCESETUPToolStripMenuItem.Enabled = true;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = Keys.R | Keys.Alt;
            dATABASEBACKUPToolStripMenuItem.Enabled = true;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Alt;
            // Logout and Exit only receive shortcuts here. Neither method touches their Enabled
            // state, so it stays as set elsewhere.
            lOGOUTToolStripMenuItem.ShortcutKeys = Keys.L | Keys.Alt;
            eXITToolStripMenuItem.ShortcutKeys = Keys.X | Keys.Alt;
            cREATEPRODUCTToolStripMenuItem.Enabled = true;
            // Master items use plain F1 to F8, and entry items below use Ctrl with F1 to F5, so
            // the two sets of keys do not clash.
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.F1;
            cREATEROUTEToolStripMenuItem.Enabled = true;
            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.F2;
            gROUPMASTERoolStripMenuItem.Enabled = true;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.F3;
            sETHEADERFOOTERToolStripMenuItem.Enabled = true;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.F4;
            pARTYMASTERToolStripMenuItem.Enabled = true;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.F5;
            tAXCODESETUPToolStripMenuItem.Enabled = true;
            tAXCODESETUPToolStripMenuItem.ShortcutKeys = Keys.F6;
            tAXSTRUCTUREToolStripMenuItem.Enabled = true;
            tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = Keys.F7;
            sETTLEMENTMASTERToolStripMenuItem.Enabled = true;
            sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = Keys.F8;
            fIRMFINYEARMASTERToolStripMenuItem.Enabled = true;
            // The firm financial year, multiple voucher and work order items are enabled with no
            // shortcut.
            fIRMFINYEARMASTERToolStripMenuItem.ShortcutKeys = Keys.None;

            pURCHASEENTRYToolStripMenuItem.Enabled = true;
            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = Keys.F1 | Keys.Control;
            sALEENTRYToolStripMenuItem.Enabled = true;
            sALEENTRYToolStripMenuItem.ShortcutKeys = Keys.F2 | Keys.Control;
            aRRECEIPTToolStripMenuItem.Enabled = true;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = Keys.F3 | Keys.Control;
            aSPAYMENTToolStripMenuItem.Enabled = true;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = Keys.F4 | Keys.Control;
            cONTRAVOUCHERToolStripMenuItem.Enabled = true;
            cONTRAVOUCHERToolStripMenuItem.ShortcutKeys = Keys.F5 | Keys.Control;
            mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Enabled = true;
            mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            wORKORDERENTRYToolStripMenuItem.Enabled = true;
            wORKORDERENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            // Report items are only enabled; no shortcut keys are assigned to them.
            iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = true;
            cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            eXPORTALLLEDGERToolStripMenuItem.Enabled = true;
            lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            sETTLEMENTREPORTToolStripMenuItem.Enabled = true;
            // The form's buttons are enabled to match the menu items. The three admin-only buttons
            // are not in this list; the login branches show or hide them.
            btnCREATEPRODUCT.Enabled = true;
            btnCROUTE.Enabled = true;
            btnPARTYMASTER.Enabled = true;
            btnSALEENTRY.Enabled = true;
            btnPURCHASEENTRY.Enabled = true;
            btnARRECEIPT.Enabled = true;
            btnASPAYMENT.Enabled = true;
            btnCONTRAVOUCHER.Enabled = true;
            btnISSUEPURCHASEREPORT.Enabled = true;
            btnCDOUTSTANDING.Enabled = true;
            btnPARTYOUTSTANDING.Enabled = true;
            btnEXPORTALLLEDGER.Enabled = true;
            btnLOCATIONLEDGER.Enabled = true;
            btnSETTLEMENTREPORT.Enabled = true;
            btnTRANSFERBAL.Enabled = true;
            btnSESSION.Enabled = true;
            btnREFSETUP.Enabled = true;
        }
        /// <summary>
        /// Mirror of MENUENABLED: disables the same items and buttons and clears each shortcut to
        /// Keys.None. The last login branch calls it before MENUENABLEDDISABLED.
        /// </summary>
        public void MENUDISABLE()
        {
            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = false;
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEFIRMToolStripMenuItem.Enabled = false;
            cREATEFIRMToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEUSERToolStripMenuItem.Enabled = false;
            cREATEUSERToolStripMenuItem.ShortcutKeys = Keys.None;
            uSERPERMISSIONToolStripMenuItem.Enabled = false;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cHANGEPASSWORDToolStripMenuItem.Enabled = false;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = Keys.None;
            rEFERENCESETUPToolStripMenuItem.Enabled = false;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = Keys.None;
            dATABASEBACKUPToolStripMenuItem.Enabled = false;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = Keys.None;
            // Logout and Exit keep their Alt+L and Alt+X shortcuts, so they stay reachable by
            // keyboard when everything else is switched off.
            lOGOUTToolStripMenuItem.ShortcutKeys = Keys.L | Keys.Alt;
            eXITToolStripMenuItem.ShortcutKeys = Keys.X | Keys.Alt;
            cREATEPRODUCTToolStripMenuItem.Enabled = false;
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEROUTEToolStripMenuItem.Enabled = false;
            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.None;
            gROUPMASTERoolStripMenuItem.Enabled = false;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.None;
            sETHEADERFOOTERToolStripMenuItem.Enabled = false;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.None;
            pARTYMASTERToolStripMenuItem.Enabled = false;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            tAXCODESETUPToolStripMenuItem.Enabled = false;
            tAXCODESETUPToolStripMenuItem.ShortcutKeys = Keys.None;
            tAXSTRUCTUREToolStripMenuItem.Enabled = false;
            tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = Keys.None;
            sETTLEMENTMASTERToolStripMenuItem.Enabled = false;
            sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            fIRMFINYEARMASTERToolStripMenuItem.Enabled = false;
            fIRMFINYEARMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            pURCHASEENTRYToolStripMenuItem.Enabled = false;
            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            sALEENTRYToolStripMenuItem.Enabled = false;
            sALEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            aRRECEIPTToolStripMenuItem.Enabled = false;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = Keys.None;
            aSPAYMENTToolStripMenuItem.Enabled = false;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            cONTRAVOUCHERToolStripMenuItem.Enabled = false;
            cONTRAVOUCHERToolStripMenuItem.ShortcutKeys = Keys.None;
            mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Enabled = false;
            mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            wORKORDERENTRYToolStripMenuItem.Enabled = false;
            wORKORDERENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            // As in MENUENABLED, report items have no shortcut to clear, so only Enabled is set.
            iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = false;
            cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            eXPORTALLLEDGERToolStripMenuItem.Enabled = false;
            lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            sETTLEMENTREPORTToolStripMenuItem.Enabled = false;
            btnCREATEPRODUCT.Enabled = false;
            btnCROUTE.Enabled = false;
            btnPARTYMASTER.Enabled = false;
            btnSALEENTRY.Enabled = false;
            btnPURCHASEENTRY.Enabled = false;
            btnARRECEIPT.Enabled = false;
            btnASPAYMENT.Enabled = false;
            btnCONTRAVOUCHER.Enabled = false;
            btnISSUEPURCHASEREPORT.Enabled = false;
            btnCDOUTSTANDING.Enabled = false;
            btnPARTYOUTSTANDING.Enabled = false;
            btnEXPORTALLLEDGER.Enabled = false;
            btnLOCATIONLEDGER.Enabled = false;
            btnSETTLEMENTREPORT.Enabled = false;
            btnTRANSFERBAL.Enabled = false;
            btnSESSION.Enabled = false;
            btnREFSETUP.Enabled = false;
        }
    }
}
