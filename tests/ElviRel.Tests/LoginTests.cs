using System;
using System.Windows.Forms;
using ElviRel.CLASS;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>Licence activation, login and logout.</summary>
    [Collection("Company")]
    public class LoginTests
    {
        /// <summary>
        /// A user ID of "" is refused before the password is looked at. The notice goes to
        /// Ui.Output, not to a message box.
        /// </summary>
        [Fact]
        public void EmptyUserIdIsSpokenAndTheLoginPanelStays()
        {
            Ui.Run(() =>
            {
                using (LOGIN login = new LOGIN())
                {
                    login.Show();
                    Ui.Get<TextBox>(login, "txtUID").Text = "";
                    Ui.Get<TextBox>(login, "txtPWD").Text = "secret";
                    Ui.Click(login, "btnLogin");
                    Assert.True(Ui.Get<Panel>(login, "panel1").Visible);
                    Assert.False(Ui.Get<Panel>(login, "panel2").Visible);
                }
            });
            Assert.Contains("User ID Should not Empty", Ui.Output);
            // The refusal must not also raise a message box.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void SupervisorLoginShowsTheDashboardWithEveryMenu()
        {
            Ui.Run(() =>
            {
                // Company.Login() with no arguments logs in as the supervisor, whose level is "T".
                using (LOGIN login = Company.Login())
                {
                    Assert.True(Ui.Get<Panel>(login, "panel2").Visible);
                    Assert.Equal("ElviRel->" + Company.Organization, login.Text);
                    Assert.Equal("Ravi Kumar", Ui.Get<Label>(login, "label11").Text);
                    Assert.Equal(Company.Session, login.label13.Text);
                    Assert.Equal(Company.SupervisorId, login.lbluid.Text);
                    Assert.Equal("T", login.lbluserlevel.Text);
                    Assert.True(Ui.Get<ToolStripMenuItem>(login, "fIRMFINYEARMASTERToolStripMenuItem").Enabled);
                    Assert.True(Ui.Get<ToolStripMenuItem>(login, "sALEENTRYToolStripMenuItem").Enabled);
                    Assert.True(Ui.Get<Button>(login, "btnSETTLEMENTREPORT").Enabled);
                }
            });
            // A successful login sets Logged to "1". It is reset for every user afterwards so the
            // next test in the collection starts with no one logged in.
            Assert.Equal("1", Company.Scalar("select Logged from TELRONO_LOGIN where User_Id=@Id", "@Id", Company.SupervisorId));
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        [Fact]
        public void UserLoginEnablesTheMenusItsPermissionsGrant()
        {
            // Clearing the clerk's grants first makes these five rows the only permissions in
            // force.
            Company.Execute("delete from TELRONO_USERPERMISSION where UserId=@Id", "@Id", Company.ClerkId);
            // SALE ENTRY is granted with IsTrue false, so its menu and button must stay disabled.
            // CD OUTSTANDING has no row at all and must be disabled too.
            foreach (object[] grant in new[] { new object[] { "FIRM/FIN. YEAR MASTER", true }, new object[] { "MULTI VOUCHER - MULTI LEDGER PAYMENT", true },
                new object[] { "SALE ENTRY", false }, new object[] { "PURCHASE ENTRY", true }, new object[] { "SETTLEMENT REPORT", true } })
                Company.Execute("insert into TELRONO_USERPERMISSION(MenuName,IsActive,UserId,IsTrue) values(@Menu,'True',@Id,@True)", "@Menu", grant[0], "@Id", Company.ClerkId, "@True", grant[1]);
            Ui.Run(() =>
            {
                using (LOGIN login = Company.Login(Company.ClerkId, Company.ClerkPassword))
                {
                    Assert.True(Ui.Get<Panel>(login, "panel2").Visible);
                    Assert.True(Ui.Get<ToolStripMenuItem>(login, "fIRMFINYEARMASTERToolStripMenuItem").Enabled);
                    Assert.True(Ui.Get<ToolStripMenuItem>(login, "mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem").Enabled);
                    Assert.False(Ui.Get<ToolStripMenuItem>(login, "sALEENTRYToolStripMenuItem").Enabled);
                    Assert.False(Ui.Get<Button>(login, "btnSALEENTRY").Enabled);
                    // A disabled menu keeps its shortcut keys.
                    Assert.Equal(Keys.F2 | Keys.Control, Ui.Get<ToolStripMenuItem>(login, "sALEENTRYToolStripMenuItem").ShortcutKeys);
                    Assert.True(Ui.Get<ToolStripMenuItem>(login, "pURCHASEENTRYToolStripMenuItem").Enabled);
                    Assert.True(Ui.Get<Button>(login, "btnSETTLEMENTREPORT").Enabled);
                    Assert.False(Ui.Get<Button>(login, "btnCDOUTSTANDING").Enabled);
                }
            });
            Assert.Empty(Ui.Messages);
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        [Fact]
        public void WrongPasswordIsSpokenAndTheLoginPanelStays()
        {
            Ui.Run(() =>
            {
                using (LOGIN login = Company.Login(Company.SupervisorId, "nope"))
                {
                    Assert.True(Ui.Get<Panel>(login, "panel1").Visible);
                    // A wrong password clears the password box and leaves Logged at "0".
                    Assert.Equal("", Ui.Get<TextBox>(login, "txtPWD").Text);
                }
            });
            Assert.Contains("Incorrect Password", Ui.Output);
            Assert.Equal("0", Company.Scalar("select Logged from TELRONO_LOGIN where User_Id=@Id", "@Id", Company.SupervisorId));
        }

        [Fact]
        public void AnExpiredUserIsSetInactive()
        {
            // The password is stored through EDPassword, so the login compares against the
            // encrypted form.
            Company.Execute("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged,User_Name) values('OLDCLERK',@Pwd,'U','Active','0','Old Clerk')", "@Pwd", EDPassword.Encrypt("old123"));
            // The expiry is yesterday, written as dd/MM/yyyy.
            Company.Execute("insert into TELRONO_CREATEUSER(UserId,UserType,UserName,Expiry_Date,Status) values('OLDCLERK','U','Old Clerk',@Expiry,'Active')", "@Expiry", DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy"));
            // The first login with a past expiry sets the user Inactive in both tables.
            Ui.Run(() => Company.Login("OLDCLERK", "old123").Dispose());
            Assert.Equal("Inactive", Company.Scalar("select Status from TELRONO_LOGIN where User_Id='OLDCLERK'"));
            Assert.Equal("Inactive", Company.Scalar("select Status from TELRONO_CREATEUSER where UserId='OLDCLERK'"));
            // The second login meets the Inactive status and reports the expiry instead.
            Ui.Run(() => Company.Login("OLDCLERK", "old123").Dispose());
            Assert.Contains("User ID has been Expired", Ui.Output);
        }

        [Fact]
        public void LogoutClearsLoggedAndClosesTheOpenForms()
        {
            Ui.Run(() =>
            {
                using (LOGIN login = Company.Login())
                {
                    Ui.Get<ToolStripMenuItem>(login, "fIRMFINYEARMASTERToolStripMenuItem").PerformClick();
                    Assert.NotNull(LOGIN.IsFormAlreadyOpen(typeof(FIRMFINYEARMASTER)));
                    Ui.Click(login, "btnLOGOUT");
                    Assert.Null(LOGIN.IsFormAlreadyOpen(typeof(FIRMFINYEARMASTER)));
                    Assert.True(Ui.Get<Panel>(login, "panel1").Visible);
                    Assert.False(Ui.Get<Panel>(login, "panel2").Visible);
                }
            });
            Assert.Equal("0", Company.Scalar("select Logged from TELRONO_LOGIN where User_Id=@Id", "@Id", Company.SupervisorId));
        }

        [Fact]
        public void AnExpiredLicenceOpensRegistrationAndTheRefusingLicenceServerActivatesNothing()
        {
            object expiry = Company.Scalar("select Expiry_Date from TELRONO_ORGANIZATION");
            object status = Company.Scalar("select Status from AUTOENROLL");
            // The licence expiry is stored through EDDate. Setting it to yesterday makes LOGIN
            // open REGISTRATION and disable itself.
            Company.Execute("update TELRONO_ORGANIZATION set Expiry_Date=@Expiry", "@Expiry", EDDate.Encrypt(DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy")));
            // The finally block puts the real expiry back, or every later login would meet the
            // registration form.
            try
            {
                Ui.Run(() =>
                {
                    using (LOGIN login = new LOGIN())
                    {
                        login.Show();
                        REGISTRATION registration = (REGISTRATION)LOGIN.IsFormAlreadyOpen(typeof(REGISTRATION));
                        Assert.NotNull(registration);
                        Assert.False(login.Enabled);
                        // Enters the enroll number already on file. The licence server refuses it,
                        // so one message is raised and nothing is activated.
                        Ui.Get<TextBox>(registration, "txtReg").Text = EDLicense.Decrypt((string)Company.Scalar("select Enroll_No from AUTOENROLL"));
                        Ui.Click(registration, "btnOK");
                        Assert.Single(Ui.Messages);
                        Assert.False(login.Enabled);
                        Ui.Click(registration, "btnClose");
                        // Closing the registration without a licence also disposes LOGIN.
                        Assert.True(login.IsDisposed);
                    }
                });
                Assert.Equal(status, Company.Scalar("select Status from AUTOENROLL"));
                // A refused activation must leave every "T" user Active.
                Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_LOGIN where Status<>'Active' and Type='T'"));
            }
            finally
            {
                Company.Execute("update TELRONO_ORGANIZATION set Expiry_Date=@Expiry", "@Expiry", expiry);
            }
        }
    }
}
