/*
 * Registers an organization when the save button is clicked. The handler first runs a fixed chain
 * of field checks and stops at the first failure, showing a tooltip on that field. If an internet
 * check and a financial-year check then pass, it creates the application's tables, seed rows and
 * stored procedures on the shared connection con. It records the machine's license on the second
 * connection oconn and writes the organization, firm and login rows. Hardware identifiers gathered
 * into pid and hdid become the enroll string that links LICENSE_ACTIVE, AUTOENROLL and the
 * notification emails. It ends by sending the emails, resetting the short-date format and
 * restarting Windows.
 */
using ElviRel.CLASS;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ElviRel
{
    public partial class REGISTEREDORGANIZATION : Form
    {
        //RULES FOR BELOW REGULAR EXPRESSION
        //#^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$
        //For Email Id //use above Regular Expression
        //1.Must begin with a alphabet
        //2.Must be min 4 character to max of 30 chracters
        //3.It can contain alphabet,underscore,dot,dash
        //4.Must contain alphabet-a-z
        //5.It can end with alphabet or number
        //6.Should contain @
        //7.Can contain alphabet,number,dash between @ and .
        //8.Must contain dot
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            Regex regexEMAIL = new Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");//use this for input email
            // Both mobile fields share this pattern. The ^ and $ anchors reject any extra
            // character, so "09876543210" (11 digits) passes, while "9876543210" (10 digits) and
            // "0987654321x" fail. In .NET, \d also matches non-ASCII decimal digits.
            Regex regexMOBILE = new Regex(@"^\d{11}$");//will allow 11 digit number only to enter
            // The fax field also uses this pattern, not just the pincode, so a filled fax must
            // also be exactly six digits.
            Regex regexPIN = new Regex(@"^\d{6}$");//will allow 6 digit number only to enter
            // The pattern requires a two-digit prefix from 01 to 37 (0 then 1-9, 1 or 2 then any
            // digit, or 3 then 0-7). It is followed by five letters, four digits, one letter, one
            // character that is 1-9 or a letter, a Z in either case, and one letter or digit.
            // Tracing "27ABCDE1234F1Z5" gives 27, ABCDE, 1234, F, 1, Z, 5, a 15-character match.
            // The trailing + lets the 13-character group after the prefix repeat, so a string with
            // two such groups after one prefix also matches.
            Regex regexGSTNO = new Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
            #region validation checking
            // The checks form one else-if chain, so one click shows at most one message. The first
            // failing field in this order gets the tooltip and focus, and the handler returns
            // before any network or database work. Because of Trim, a box holding only spaces
            // counts as empty here.
            if (string.IsNullOrEmpty(txtFIRM.Text.Trim()))
            {
                // Every branch sets the title on the shared tooltip before calling Show, because
                // the one ToolTip instance displays whichever title was set last.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Company Name", txtFIRM);
                // Focus puts the caret in the failing box, and the return ends the click with
                // nothing written anywhere.
                txtFIRM.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtCONTACTPERSON.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Contact Preson Name", txtCONTACTPERSON);
                txtCONTACTPERSON.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtLOCATION.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Location Shouldn't Empty", txtLOCATION);
                txtLOCATION.Focus();
                return;
            }
            else if (txtPINCODE.Text.Length > 0 && !regexPIN.IsMatch(txtPINCODE.Text.Trim()))
            {
                // Pincode is optional, so the untrimmed Length test lets an empty box through. A
                // box holding only spaces has Length above zero, trims to an empty string and
                // fails the six-digit pattern, so it lands here.
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Must Enter 6 digit", txtPINCODE);
                txtPINCODE.Focus();
                return;
            }
            else if (txtGSTIN.Text.Length > 0 && !regexGSTNO.IsMatch(txtGSTIN.Text.Trim()))
            {
                // GSTIN is optional under the same rule as the pincode. A filled value is trimmed
                // and must match the whole pattern. Lower-case "27abcde1234f1z5" also passes,
                // because every letter class accepts both cases.
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter correct fromat of GSTIN No.", txtGSTIN);
                txtGSTIN.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtSESSION.Text.Trim()))
            {
                // Here the session only has to be non-empty. ValidateFinancialYear judges its
                // content later, after the internet check.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Session", txtSESSION);
                txtSESSION.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtMOBNOO.Text.Trim()))
            {
                // Office mobile is mandatory. This branch sees blank values, so the next branch
                // only sees text that has something in it.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Mobile No.(O) Shouldn't Empty", txtMOBNOO);
                txtMOBNOO.Focus();
                return;
            }
            else if (txtMOBNOO.Text.Length > 0 && !regexMOBILE.IsMatch(txtMOBNOO.Text.Trim()))
            {
                // A filled office number must be exactly 11 digits after trimming. The tooltip
                // text is only what the user reads; the pattern decides.
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Enter 10 digit phone no with 0 ", txtMOBNOO);
                txtMOBNOO.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtMOBNOR.Text.Trim()))
            {
                // Residence mobile is also mandatory and is tested against the same 11-digit
                // pattern in the next branch.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Mobile No.(R) Shouldn't Empty", txtMOBNOR);
                txtMOBNOR.Focus();
                return;
            }
            else if (txtMOBNOR.Text.Length > 0 && !regexMOBILE.IsMatch(txtMOBNOR.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                // The residence number follows the same trimmed 11-digit rule as the office
                // number, checked with the same Regex object.
                tooltip.Show("Enter 10 digit phone no with 0", txtMOBNOR);
                txtMOBNOR.Focus();
                return;
            }
            else if (txtFAX.Text.Length > 0 && !regexPIN.IsMatch(txtFAX.Text.Trim()))
            {
                // Fax is optional. When filled it is tested with the pincode pattern, so "123456"
                // passes and "1234567" fails.
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Must Enter Six Digit", txtFAX);
                txtFAX.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtEMAIL.Text.Trim()))
            {
                // Email is mandatory. The next branch then matches the trimmed text against the
                // email pattern.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Email Id", txtEMAIL);
                txtEMAIL.Focus();
                return;
            }
            else if (txtEMAIL.Text.Length > 0 && !regexEMAIL.IsMatch(txtEMAIL.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter correct fromat of Email Id", txtEMAIL);
                txtEMAIL.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtSUPERUID.Text.Trim()))
            {
                // The supervisor id must be non-blank and no longer than 12 characters. It becomes
                // the supervisor's login id and the organization row's Supervisor_UID.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Enter Supervisor ID", txtSUPERUID);
                txtSUPERUID.Focus();
                return;
            }
            else if (!(string.IsNullOrEmpty(txtSUPERUID.Text.Trim())) & txtSUPERUID.Text.Length > 12)
            {
                // Length is measured on the untrimmed text. " abcdefghijkl" with a leading space
                // counts 13 and is rejected, even though the trimmed id stored later would have 12
                // characters. The single & evaluates both operands, and both are plain reads.
                tooltip.ToolTipTitle = "Length";
                tooltip.Show("User Id Should be less than or equal to 12 character", txtSUPERUID);
                txtSUPERUID.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtSUPERPWD.Text.Trim()))
            {
                // The supervisor password must be non-blank. It is encrypted before it is stored
                // and is emailed to the user in plain form.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Enter Supervisor Password", txtSUPERPWD);
                txtSUPERPWD.Focus();
                return;
            }
            else if (!(string.IsNullOrEmpty(txtSUPERPWD.Text.Trim())) && txtSUPERPWD.Text.Length > 12)
            {
                // As with the id, the 12-character limit applies to the raw text including
                // surrounding spaces, while the value encrypted later is the trimmed text.
                tooltip.ToolTipTitle = "Length";
                tooltip.Show("Password Should be less than or equal to 12 character", txtSUPERPWD);
                txtSUPERPWD.Focus();
                return;
            }
            #endregion
            // Everything after validation depends on CONFIGUREDATABASE.CheckInternetConnection. A
            // false result jumps to the closing else, which shows a connection message and saves
            // nothing.
            if (CONFIGUREDATABASE.CheckInternetConnection() == true)
            {
                // The session text must also pass ValidateFinancialYear. When it returns false,
                // this handler shows nothing more and ends, so any message for that case has to
                // come from the validator.
                if (ValidateFinancialYear(txtSESSION.Text.Trim().ToString()) == true)
                {
                    // Schema creation, seeding, licensing, mail and restart all sit in one try. An
                    // exception stops at the failing step, and statements that already ran stay in
                    // the database because no transaction wraps them.
                    try
                    {
                        // The organization table is created before anything else. If it already
                        // exists, ExecuteNonQuery throws a SqlException, and the first catch
                        // reports it under the caption about an existing organization. That is how
                        // a second registration against the same database is stopped.
                        SqlCommand create_fromemployment = new SqlCommand("create table TELRONO_ORGANIZATION(Organization_Name nvarchar(170),Contact_Person nvarchar(100),Location nvarchar(80),Address nvarchar(150),Address1 nvarchar(150),City nvarchar(120),State nvarchar(120),Country nvarchar(125),Pincode nvarchar(10),Fax_No nvarchar(20),Phone_No nvarchar(30),Mobile_No nvarchar(30),Email_Id nvarchar(150),WebSite nvarchar(100),TIN_No nvarchar(20),CST_No nvarchar(20),Supervisor_UID nvarchar(200),Supervisor_PWD nvarchar(180),License_Key nvarchar(30),Software_Key nvarchar(30),User_Level nvarchar(10),Expiry_Date nvarchar(120),IPV6_Address nvarchar(100))", con);
                        // The shared connection is opened and closed around each step. If a step
                        // throws while con is open, the finally block closes it.
                        con.Open();
                        create_fromemployment.ExecuteNonQuery();
                        con.Close();
                        string reccount = "select count(*) from TELRONO_ORGANIZATION";
                        // cmd is a shared command field, reassigned here to count the rows of the
                        // table just created.
                        cmd = new SqlCommand(reccount, con);
                        con.Open();
                        // count(*) yields an int, so the cast of the object returned by
                        // ExecuteScalar holds.
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        // The count is compared as text, so exactly one existing row blocks the
                        // save and zero rows continue.
                        if (count.ToString() == "1")
                        {
                            // The return inside the try still runs the finally block, which closes
                            // con again.
                            MessageBox.Show("Sorry !You can create only one company");
                            return;
                        }
                        #region System Get Address
                        // HardwareInfo supplies the processor and disk identifiers, stored in the
                        // fields pid and hdid. Their lengths decide which of the Substring calls
                        // below can succeed.
                        pid = HardwareInfo.GetProcessorId();//retrieve Processor ID
                        hdid = HardwareInfo.GetHDDSerialNo();//retrieve HDD ID
                        #endregion

                        #region MAC ADDRESS
                        //MAC or PHYSICAL ADDRESS
                        string macAddresses = "";
                        // Each adapter that is both Ethernet and up contributes its physical
                        // address. The addresses are appended with no separator, so two adapters
                        // give one 24-hex-character string. Wireless or down adapters are skipped,
                        // and if none matches, padd keeps its earlier value.
                        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.OperationalStatus == OperationalStatus.Up)
                            {
                                macAddresses += nic.GetPhysicalAddress().ToString();
                                // padd is rewritten on each match with the label plus the whole
                                // string built so far, so after the loop it covers every matching
                                // adapter.
                                padd = "Physical Address :" + macAddresses;
                            }
                        }
                        #endregion

                        #region IPV6 ADDR
                        // Only the first address that DNS returns for this host is examined. If
                        // the list is empty, the [0] index throws and the general catch reports
                        // it.
                        IPAddress[] ipv6addresslist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                        if (ipv6addresslist[0].AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        {
                            // strHostName gets that first address as text when it is IPv6. It is
                            // written to the IPV6_Address column of Server_Info.
                            strHostName = ipv6addresslist[0].ToString();
                        }
                        else
                        {
                            // When the first resolved address is not IPv6, an empty string goes
                            // into IPV6_Address instead.
                            strHostName = "";
                        }
                        #endregion

                        #region PRIVATE_IP
                        //PRIVATE_IP
                        var host = Dns.GetHostEntry(Dns.GetHostName());
                        string Getip = "";
                        // The loop keeps the first IPv4 address in resolver order and stops there.
                        // Later IPv4 addresses are ignored.
                        foreach (var ip in host.AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                Getip = ip.ToString();
                                break;
                            }
                        }
                        // pip ends up as the IPv4 text or an empty string. The next region copies
                        // it into dnsaddress, so PIP_Address and DNS_Address receive the same
                        // value.
                        if (string.IsNullOrEmpty(Getip))
                        {
                            pip = "";
                        }
                        else
                        {
                            pip = Getip;
                        }
                        #endregion

                        #region DNS IP
                        //DNS_IP
                        dnsaddress = pip;
                        #endregion

                        #region enroll creation
                        // The flags checkpid and checkhdid, each compared with "Y", choose the
                        // enroll string. Both set uses processor and disk slices, processor alone
                        // uses two processor slices, and disk alone uses two disk slices. Neither
                        // set uses one fixed string. Each branch wraps the slices in the same
                        // fixed text.
                        if (checkpid == "Y")
                        {
                            if (checkhdid == "Y")
                            {
                                // This branch needs pid of at least 10 characters and hdid of at
                                // least 7. With pid "ABCDEFGHIJKLMNOP", Substring(3, 7) gives
                                // "DEFGHIJ". With hdid "S1234567", Substring(2, 5) gives "23456".
                                // Shorter values throw ArgumentOutOfRangeException, which the
                                // general catch shows.
                                enroll = "AUTO" + (pid.Substring(3, 7)) + "TELRONO" + (hdid.Substring(2, 5)) + "2015POS";
                            }
                            else
                            {
                                // Here pid must have at least 15 characters, because Substring(6,
                                // 9) reads positions 6 to 14. With "ABCDEFGHIJKLMNOP" that slice
                                // is "GHIJKLMNO".
                                enroll = "AUTO" + (pid.Substring(3, 7)) + "TELRONO" + (pid.Substring(6, 9)) + "2015POS";
                            }
                        }
                        else if (checkhdid == "Y")
                        {
                            // This branch needs hdid of at least 12 characters. With
                            // "S1234567ABCD", Substring(4, 8) yields "4567ABCD" and Substring(2,
                            // 5) yields "23456".
                            enroll = "AUTO" + (hdid.Substring(4, 8)) + "TELRONO" + (hdid.Substring(2, 5)) + "2015POS";
                        }
                        else
                        {
                            // When neither identifier is flagged, this fixed value is used, so
                            // every machine taking this branch gets the same enroll string.
                            enroll = "AUTOBFBFF00TELRONO4567892015POS";
                        }

                        // The same enroll string is encrypted two ways: encryptenroll goes into
                        // the AUTOENROLL row and getencrypt into Server_Info. The plain enroll is
                        // used for LICENSE_ACTIVE and the admin email.
                        encryptenroll = EDLicense.Encrypt(enroll);
                        getencrypt = EDEncryptEnroll.Encrypt(enroll);
                        unienroll = "TRPORTBFEPCSNP20B2017@19POS";
                        #endregion

                        #region Encrypt-Supervisior password
                        // The trimmed supervisor password is encrypted once. The same value goes
                        // into the organization row and the supervisor's login row.
                        encryptpwd = EDPassword.Encrypt(txtSUPERPWD.Text.Trim());
                        #endregion

                        #region Encrypt-Admin password
                        // adminpwd is the encrypted form of a fixed literal. It becomes
                        // Supervisor_PWD of the Admin-level organization row and Password of the
                        // matching login row.
                        adminpwd = EDPassword.Encrypt("ADMIN_PASSWORD_PLACEHOLDER");
                        #endregion

                        #region collect id txtfirm+001
                        // The code is the first character of the trimmed firm name plus "001",
                        // upper-cased, so "acme traders" gives "A001". Validation has already
                        // rejected a blank firm, so Substring(0, 1) has a character to take. The
                        // code is used only in the admin email text.
                        string company_code = (txtFIRM.Text.Trim().Substring(0, 1) + "001").ToUpper();
                        #endregion

                        #region Create Tables

                        // The commands in this region are only built here, and all of them share
                        // con. None runs until the single open of con further down, where they
                        // execute in a set order.
                        SqlCommand create_autoenroll = new SqlCommand("CREATE TABLE [dbo].[AUTOENROLL]([Enroll_No][nvarchar](150) NULL,[Machine_Name][nvarchar](120) NULL,[Location] [nvarchar](80) NULL, [Status][nvarchar](135) NULL,[Firm][nvarchar](250) NULL,[Session][nvarchar](20) NULL,[InstallDate][nvarchar](150) NULL,[ExpiryDate] [nvarchar](150) NULL,[BegDays] [int] NULL,[BalAmount] [nvarchar](25) NULL,[Message] [nvarchar](250) NULL,[ActiveFlash] [nvarchar](135) NULL,[ActiveSms] [nvarchar](135) NULL,[UActive] [nvarchar](135) NULL,[LFTLIC] [nvarchar](135) NULL)", con);
                        // SP_MANAGEBBMQOH fills and empties this scratch table while returning a
                        // bill's quantities to stock. Its rows are told apart by bill number,
                        // machine name, session, sub-firm and firm, not by a key.
                        SqlCommand create_billmodifytemp = new SqlCommand("CREATE TABLE [dbo].[TELRONO_BILLMODIFYTEMP]([Bill_No] [varchar](25) NULL,[S_No] [varchar](20) NULL,[ItemName] [nvarchar](250) NULL,[Quantity] [varchar](20) NULL,[ItemType] [varchar](12) NULL,[MachName] [varchar](55) NULL,[Location] [nvarchar](80) NULL,[MSession] [varchar](20) NULL,[SubFirm] [nvarchar](120) NULL,[Firm] [nvarchar](120) NULL) ON[PRIMARY]", con);
                        SqlCommand create_caquery = new SqlCommand("CREATE TABLE [dbo].[TELRONO_CAQUERY]([CAQuery] [nvarchar](max) NULL,[CAType] [nvarchar](10) NULL,[CAStatus] [nvarchar](10) NULL,[CADate][date] NULL) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]", con);
                        SqlCommand create_createuser = new SqlCommand("CREATE TABLE [dbo].[TELRONO_CREATEUSER]([UserId] [nvarchar](30) NULL,[UserType] [varchar](25) NULL,[UserName] [nvarchar](150) NULL,[Password] [nvarchar](180) NULL,[User_Level] [nvarchar](10) NULL,[Expiry_Date] [nvarchar](10) NULL,[Question] [nvarchar](70) NULL,[Answer] [nvarchar](70) NULL,[Status] [nvarchar](10) NULL,[Location] [nvarchar](80) NULL,[Firm] [nvarchar](120) NULL,[Session] [nvarchar](20) NULL) ON[PRIMARY]", con);
                        // Tables like this one have an IDENTITY(1, 1) clustered primary key, so
                        // the first row gets id 1 and inserts never supply the id.
                        SqlCommand create_daybooktype = new SqlCommand("CREATE TABLE [dbo].[TELRONO_DAYBOOK_TYPE]([DBTypeId] [int] IDENTITY(1, 1) NOT NULL,[DBTypeName] [varchar](50) NULL,CONSTRAINT[PK_TELRONO_DAYBOOK_TYPE] PRIMARY KEY CLUSTERED([DBTypeId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_drivermaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_DRIVERMASTER]([DRIVERID] [int] IDENTITY(1, 1) NOT NULL,[DRIVERNAME] [varchar](50) NULL,[DRIVERLICENSENO] [varchar](25) NULL,[DRIVERADDRESS] [varchar](85) NULL,[DRIVERLICENSEVALIDDATE] [date] NULL,[DRIVERMOBILENO] [varchar](12) NULL,[DRIVERTYPE] [varchar](45) NULL,[DRIVERSTATUS] [varchar](13) NULL,CONSTRAINT[PK_TELRONO_DRIVERMASTER] PRIMARY KEY CLUSTERED([DRIVERID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_employeeattendance = new SqlCommand("CREATE TABLE [dbo].[TELRONO_EMPLOYEEATTENDANCE]([Att_Id] [int] IDENTITY(1, 1) NOT NULL,[Entity_Id] [nvarchar](20) NULL,[Entity_Name] [nvarchar](120) NULL,[Present] [nvarchar](10) NULL,[Absent] [nvarchar](10) NULL,[Leave] [nvarchar](10) NULL,[Holiday] [nvarchar](10) NULL,[Date] [date] NULL,[Time] [nvarchar](14) NULL,[Mod_Time] [nvarchar](14) NULL,CONSTRAINT[PK_TELRONO_EMPLOYEEATTENDANCE] PRIMARY KEY CLUSTERED([Att_Id] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_empss = new SqlCommand("CREATE TABLE [dbo].[TELRONO_EMPSS]([SalEmp_Id] [varchar](30) NULL,[SalEmp_Name] [varchar](180) NULL,[Sal_Month] [varchar](20) NULL,[Sal_MonthDigit] [varchar](10) NULL,[Sal_Year] [varchar](10) NULL,[SalEmp_Desg] [varchar](30) NULL,[SalEmp_BS] [decimal](15, 2) NULL,[SalEmp_DA] [decimal](15, 2) NULL,[SalEmp_HRA] [decimal](15, 2) NULL,[SalEmp_CA] [decimal](15, 2) NULL,[SalEmp_MA] [decimal](15, 2) NULL,[SalEmp_SA] [decimal](15, 2) NULL,[SalEmp_ProTax] [decimal](15, 2) NULL,[SalEmp_TDS] [decimal](15, 2) NULL,[SalEmp_EPF] [decimal](15, 2) NULL,[Sal_Date] [date] NULL,[Sal_Status] [varchar](30) NULL,[Sal_Session] [varchar](12) NULL,[Sal_SubFirm] [varchar](120) NULL,[Sal_Firm] [varchar](120) NULL) ON[PRIMARY]", con);
                        SqlCommand create_entity = new SqlCommand("CREATE TABLE [dbo].[TELRONO_ENTITY]([Entity_Id] [int] IDENTITY(1, 1) NOT NULL,[Entity_Name] [nvarchar](150) NULL,[Entity_MobNo] [varchar](15) NULL,[Entity_Address] [varchar](80) NULL,[Entity_City] [varchar](50) NULL,[Entity_State] [varchar](50) NULL,[Entity_Image] [image] NULL,[Entity_IdProof] [image] NULL,[Entity_Type] [varchar](25) NULL,[EntityMaster] [varchar](20) NULL,CONSTRAINT[PK_TELRONO_EMPLOYEE] PRIMARY KEY CLUSTERED([Entity_Id] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]", con);
                        // The firm table repeats the organization table's columns. The firm insert
                        // later fills the contact and address columns but leaves the supervisor,
                        // license and location columns null.
                        SqlCommand create_firm = new SqlCommand("create table TELRONO_FIRM(Organization_Name nvarchar(170),Contact_Person nvarchar(100),Location nvarchar(80),Address nvarchar(150),Address1 nvarchar(150),City nvarchar(120),State nvarchar(120),Country nvarchar(125),Pincode nvarchar(10),Fax_No nvarchar(20),Phone_No nvarchar(30),Mobile_No nvarchar(30),Email_Id nvarchar(150),WebSite nvarchar(100),TIN_No nvarchar(20),CST_No nvarchar(20),Supervisor_UID nvarchar(200),Supervisor_PWD nvarchar(180),License_Key nvarchar(30),Software_Key nvarchar(30),User_Level nvarchar(10),Expiry_Date nvarchar(120),IPV6_Address nvarchar(100))", con);
                        SqlCommand create_form = new SqlCommand("CREATE TABLE [dbo].[TELRONO_FORM]([FormId] [int] IDENTITY(1, 1) NOT NULL,[FormName] [nvarchar](50) NULL,[FormFalse] [nvarchar](50) NULL,[FormTrue] [nvarchar](50) NULL) ON[PRIMARY]", con);
                        SqlCommand create_FREETH = new SqlCommand("CREATE TABLE [dbo].[TELRONO_FREETH]([TH_Date] [date] NULL,[TH_VehicleNo] [varchar](18) NULL,[TH_VehicleType] [varchar](20) NULL,[TH_FParty] [nvarchar](215) NULL,[TH_TParty] [nvarchar](215) NULL,[TH_FLocation] [varchar](50) NULL,[TH_TLocation] [varchar](50) NULL,[TH_TDAYTRIP] [varchar](20) NULL,[TH_TripRate] [varchar](20) NULL) ON[PRIMARY]", con);
                        SqlCommand create_fuelmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_FUELMASTER]([FUELID] [int] IDENTITY(1, 1) NOT NULL,[FUELTYPE] [varchar](45) NULL,CONSTRAINT[PK_TELRONO_FUELMASTER] PRIMARY KEY CLUSTERED([FUELID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_groupmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_GROUPMASTER]([GroupId] [int] IDENTITY(1, 1) NOT NULL,[GroupName] [varchar](48) NULL,CONSTRAINT[PK_TELRONO_GROUP] PRIMARY KEY CLUSTERED([GroupId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_headerfooter = new SqlCommand("CREATE TABLE [dbo].[TELRONO_HEADERFOOTER]([INTRA][nvarchar](50) NULL,[BILLHEADER][nvarchar](max) NULL,[BILLFOOTER][nvarchar](max) NULL,[OTHERINFO][nvarchar](max) NULL,[LOGOIMAGE][image] NULL,[PRINTIMAGE][bit] NULL,[IMAGEPATH][varchar](80) NULL,[DOCTORNAME][varchar](50) NULL,[SUBFIRM][varchar](120) NULL,[FIRM][varchar](120) NULL) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]", con);
                        SqlCommand create_locmast = new SqlCommand("CREATE TABLE [dbo].[TELRONO_LOCATION]([LocationId] [int] IDENTITY(1, 1) NOT NULL,[Location] [nvarchar](150) NULL,CONSTRAINT[PK_TELRONO_LOCATION] PRIMARY KEY CLUSTERED([LocationId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        // Login rows hold a user id, an encrypted password, a type, a status and a
                        // logged flag. The supervisor and Admin rows are inserted near the end.
                        SqlCommand create_login = new SqlCommand("create table TELRONO_LOGIN(User_Id nvarchar(200),Password nvarchar(180),Type nvarchar(10),Status nvarchar(10),Logged nvarchar(10),User_Name nvarchar(120))", con);
                        SqlCommand create_particular = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PARTICULAR]([ParticularId] [int] IDENTITY(1, 1) NOT NULL,[Particular] [nvarchar](150) NULL,[PBKG] [nvarchar](15) NULL,CONSTRAINT[PK_TELRONO_PARTICULAR] PRIMARY KEY CLUSTERED([ParticularId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_partymaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PARTYMASTER]([PId] [int] IDENTITY(1, 1) NOT NULL,[PartyId] [varchar](30) NULL,[PartyName] [nvarchar](180) NULL,[MobileNo] [varchar](13) NULL,[BankName] [varchar](120) NULL,[AccountName] [varchar](120) NULL,[AccountNo] [varchar](40) NULL,[IFSCCode] [varchar](20) NULL,[Address] [nvarchar](85) NULL,[Area] [nvarchar](48) NULL,[City] [nvarchar](48) NULL,[State] [nvarchar](48) NULL,[Pincode] [varchar](7) NULL,[Country] [nvarchar](48) NULL,[AadharNo] [varchar](13) NULL,[GSTIN] [varchar](18) NULL,[PanNo] [varchar](12) NULL,[DefaultSet] [bit] NULL,[GSTType] [varchar](20) NULL,[CustomerType] [varchar](20) NULL,[StateType] [varchar](15) NULL,[GroupType] [varchar](48) NULL,[SubGroupType] [varchar](48) NULL,[LedgerLocation] [varchar](48) NULL,[Status] [varchar](13) NULL,[PartyForm] [varchar](25) NULL,CONSTRAINT[PK_TELRONO_PARTYMASTER] PRIMARY KEY CLUSTERED([PId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        // SP_MANAGEPRBMQOH (purchase lines) and SP_MANAGESRBMQOH (sale lines)
                        // share this scratch table. Rows are told apart only by reference number,
                        // machine name, session, sub-firm and firm.
                        SqlCommand create_opbillmodifytemp = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PEMODIFYTEMP]([ReferenceNo] [varchar](25) NULL,[S_No] [varchar](20) NULL,[ItemName] [nvarchar](250) NULL,[Quantity] [varchar](20) NULL,[ItemType] [varchar](12) NULL,[MachName] [varchar](55) NULL,[Location] [nvarchar](80) NULL,[MSession] [varchar](20) NULL,[SubFirm] [nvarchar](120) NULL,[Firm] [nvarchar](120) NULL) ON[PRIMARY]", con);
                        SqlCommand create_pertmast = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PERMITTYPE]([PERMITID] [int] IDENTITY(1, 1) NOT NULL,[PERMITTYPE] [varchar](50) NULL,CONSTRAINT[PK_TELRONO_PERMITTYPE] PRIMARY KEY CLUSTERED([PERMITID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_permitsubtype = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PERMITSUBTYPE]([PERMITSUBID] [int] IDENTITY(1, 1) NOT NULL,[PERMITSUBTYPE] [varchar](50) NULL,[PERMITTYPE] [varchar](50) NULL,CONSTRAINT[PK_TELRONO_PERMITSUBTYPE] PRIMARY KEY CLUSTERED([PERMITSUBID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_POPNBAL = new SqlCommand("CREATE TABLE [dbo].[TELRONO_POPNBAL]([OpnType] [varchar](48) NULL,[OpnPCode] [varchar](12) NULL,[OpnPLocation] [varchar](48) NULL,[OpnBalType] [varchar](8) NULL,[OpnDebit] [decimal](15, 2) NULL,[OpnCredit] [decimal](15, 2) NULL,[OpnFirm] [varchar](120) NULL,[OpnSession] [varchar](12) NULL,[OpnActive] [varchar](10) NULL,[OpnDate] [date] NULL,[OpnMDate] [date] NULL) ON[PRIMARY]", con);
                        SqlCommand create_pretransactiontype = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PRETRANSACTIONTYPE]([PreTransaction_Id] [int] IDENTITY(1, 1) NOT NULL,[PreTransaction_Type] [varchar](30) NULL,[TrnType] [varchar](10) NULL,[PrefixType] [varchar](5) NULL,[CheckTableType] [varchar](50) NULL,[CheckColumnType] [varchar](50) NULL,[CheckColumnPos] [varchar](50) NULL,[CheckColumnLoc] [varchar](50) NULL,[CheckPos] [bit] NULL,[CheckLocation] [bit] NULL,[CheckSsn] [bit] NULL,[CheckSubFirm] [bit] NULL,[CheckFirm] [bit] NULL) ON[PRIMARY]", con);
                        SqlCommand create_productmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_PRODUCTMASTER]([PRODUCTID] [int] IDENTITY(1, 1) NOT NULL,[PRODUCTNAME] [nvarchar](250) NULL,[SHORTNAME] [nvarchar](50) NULL,[HSN] [nvarchar](15) NULL,[UOM] [nvarchar](15) NULL,[MRP] [decimal](15, 2) NULL,[PURRATE] [decimal](15, 2) NULL,[PURTAX] [nvarchar](15) NULL,[TAX] [nvarchar](15) NULL,[SALERATE] [decimal](15, 2) NULL,[DISCPER] [decimal](15, 2) NULL,[OPNBAL] [decimal](15, 2) NULL,[QOH] [decimal](15, 2) NULL,[TYPE] [varchar](15) NULL,CONSTRAINT[PK_TELRONO_PRODUCTMASTER] PRIMARY KEY CLUSTERED([PRODUCTID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_roundoff = new SqlCommand("CREATE TABLE [dbo].[TELRONO_ROUNDOFF]([RoundOffTax] [nvarchar](15) NULL,[RoundOffValue] [nvarchar](15) NULL,[Tax_Type] [nvarchar](15) NULL,[Value_Type] [nvarchar](15) NULL,[Firm] [nvarchar](250) NULL,[Session] [nvarchar](20) NULL) ON[PRIMARY]", con);
                        SqlCommand create_routemast = new SqlCommand("CREATE TABLE [dbo].[TELRONO_ROUTE]([ROUTEID] [int] IDENTITY(1, 1) NOT NULL,[FROMLOCATION] [nvarchar](180) NULL,[TOLOCATION] [nvarchar](180) NULL,[DISTANCE] [nvarchar](30) NULL,[FAIR] [nvarchar](25) NULL,[LOADING] [nvarchar](25) NULL,[UNLOADING] [nvarchar](25) NULL,CONSTRAINT[PK_TELRONO_ROUTE] PRIMARY KEY CLUSTERED([ROUTEID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        // The run date is stored as nvarchar(10), which fits the ten-character
                        // dd/MM/yyyy text inserted into it below.
                        SqlCommand create_runningdate = new SqlCommand("create table TELRONO_RUNNINGDATE(SW_RunDate nvarchar(10),Location nvarchar(80),Firm nvarchar(120),Session nvarchar(20))", con);
                        SqlCommand create_salaryconfig = new SqlCommand("CREATE TABLE [dbo].[TELRONO_SALARYCONFIGURE]([Emp_Desg] [varchar](30) NULL,[Emp_BS] [decimal](15, 2) NULL,[Emp_DA] [decimal](15, 2) NULL,[Emp_HRA] [decimal](15, 2) NULL,[Emp_CA] [decimal](15, 2) NULL,[Emp_MA] [decimal](15, 2) NULL,[Emp_SA] [decimal](15, 2) NULL,[Emp_ProTax] [decimal](15, 2) NULL,[Emp_TDS] [decimal](15, 2) NULL,[Emp_EPF] [decimal](15, 2) NULL) ON[PRIMARY]", con);
                        // StartDate and EndDate are real date columns. The session insert converts
                        // the form's text into them with style 103.
                        SqlCommand create_session = new SqlCommand("create table TELRONO_SESSION(Session varchar(12),StartDate date,EndDate date,SsnType varchar(12),FileName varchar(25),Status varchar(20),Firm varchar(120))", con);
                        SqlCommand create_settbillmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_SETTBILLMASTER]([BILLSETTID] [int] IDENTITY(1, 1) NOT NULL,[SETTDBTYPE] [varchar](50) NULL,[SETTDBHEAD] [varchar](150) NULL,[SETTFORM] [varchar](20) NULL,[SETTBILLNO] [varchar](25) NULL,[SETTBILLPVID] [varchar](25) NULL,[SETTBILLPVTYPE] [varchar](48) NULL,[SETTBILLDATE] [date] NULL,[SETTBILLMODE] [varchar](30) NULL,[SETTBILLAMOUNT] [decimal](15, 2) NULL,[SETTCHEQUE] [varchar](15) NULL,[SETTCHEQUEDATE] [date] NULL,[SETTCHEQUEPASSDATE] [date] NULL,[SETTBANKID] [varchar](25) NULL,[SETTBANKNAME] [varchar](180) NULL,[SETTOBANKID] [varchar](25) NULL,[SETTOBANKNAME] [varchar](180) NULL,[SETTPAYMENTDATE] [date] NULL,[SETTREMARK] [varchar](50) NULL,[SETTBILLSTATUS] [varchar](25) NULL,[SESSION] [varchar](12) NULL,[SUBFIRM] [varchar](120) NULL,[FIRM] [varchar](120) NULL,CONSTRAINT[PK_TELRONO_SETTBILLMASTER] PRIMARY KEY CLUSTERED([BILLSETTID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_settlementmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_SETTLEMENTMASTER]([Settlement_Id] [int] IDENTITY(1, 1) NOT NULL,[Settlement_Code] [nvarchar](30) NULL,[Settlement_Mode] [nvarchar](30) NULL,[Description] [nvarchar](30) NULL,[ChequeInfo] [bit] NULL,[BankInfo] [bit] NULL,CONSTRAINT[PK_TELRONO_SETTLEMENTMASTER] PRIMARY KEY CLUSTERED([Settlement_Id] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_subgroupmaster = new SqlCommand("CREATE TABLE [dbo].[TELRONO_SUBGROUPMASTER]([SubGroupId] [int] IDENTITY(1, 1) NOT NULL,[SubGroupName] [varchar](48) NULL,CONSTRAINT[PK_TELRONO_SUBGROUPMASTER] PRIMARY KEY CLUSTERED([SubGroupId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_taxcode = new SqlCommand("CREATE TABLE [dbo].[TELRONO_TAXCODE]([Tax_Code] [nvarchar](30) NULL,[Tax_Name] [nvarchar](30) NULL,[Tax_Short_Name] [nvarchar](30) NULL,[Tax_Type] [nvarchar](25) NULL,[Tax_Status] [nvarchar](10) NULL,[Effective_Date] [nvarchar](30) NULL,[Location] [nvarchar](max) NULL,[Firm] [nvarchar](250) NULL,[Session] [nvarchar](20) NULL)ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]", con);
                        SqlCommand create_taxstructure = new SqlCommand("CREATE TABLE [dbo].[TELRONO_TAXSTRUCTURE]([Tax_Structure_Code] [nvarchar](30) NULL,[Tax_Serial_No] [int] NULL,[S_No] [int] NULL,[Tax_Code] [nvarchar](25) NULL,[Tax_Type] [nvarchar](25) NULL,[Description] [nvarchar](25) NULL,[Status] [nvarchar](10) NULL,[Cummulative_Type] [nvarchar](15) NULL,[Factor] [nvarchar](10) NULL,[STax] [nvarchar](25) NULL,[CalculatedOn] [nvarchar](30) NULL,[TaxOn] [nvarchar](30) NULL,[TaxOnDiscount] [nvarchar](10) NULL,[Effective_Date] [nvarchar](10) NULL,[Location] [nvarchar](max) NULL,[Firm] [nvarchar](250) NULL,[Session] [nvarchar](20) NULL,[STType] [nvarchar](12) NULL) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]", con);
                        // This table holds trip, fuel, payment and tax detail against a trip
                        // number. Amounts are decimal(18, 2) and tax fields decimal(15, 2).
                        SqlCommand create_thpumpprdetail = new SqlCommand("CREATE TABLE [dbo].[TELRONO_THPUMPPRDETAIL]([TH_PumpPRId] [int] IDENTITY(1, 1) NOT NULL,[TH_THNo] [varchar](25) NULL,[TH_ARReceiptNo] [varchar](25) NULL,[TH_THInwardInvoiceNo][varchar](50) NULL,[TH_Date] [date] NULL,[TH_VehicleNo][varchar](18) NULL,[TH_TripDate][date] NULL,[TH_VehProTripRate] [decimal](18,2) NULL,[TH_FPartyId] [varchar](30) NULL,[TH_FPartyName] [varchar](180) NULL,[TH_FLocation] [varchar](50) NULL,[TH_TripFRate] [decimal](18, 2) NULL,[TH_TPartyId] [varchar](30) NULL,[TH_TPartyName] [varchar](180) NULL,[TH_TLocation] [varchar](50) NULL,[TH_TripTRate] [decimal](18, 2) NULL,[TH_Material] [varchar](50) NULL,[TH_Shift] [varchar](20) NULL,[TH_TotTrip] [varchar](30) NULL,[TH_TripRate][decimal](18,2) NULL,[TH_TripAmount][decimal](18,2) NULL,[TH_SlipNo] [varchar](48) NULL,[TH_TripRemark][varchar](48) NULL,[TH_PumpId] [varchar](30) NULL,[TH_PumpName] [varchar](50) NULL,[TH_PumpPlace] [varchar](50) NULL,[TH_FuelType] [varchar](12) NULL,[TH_PumpBillNo] [varchar](15) NULL,[TH_FuelDate] [date] NULL,[TH_FuelQuantity] [decimal](18, 2) NULL,[TH_FuelRate] [decimal](18, 2) NULL,[TH_FuelAmount] [decimal](18, 2) NULL,[TH_FuelRemark] [varchar](67) NULL,[TH_PRName] [varchar](50) NULL,[TH_PRType] [varchar](15) NULL,[TH_PRDate] [date] NULL,[TH_PRPlace] [varchar](50) NULL,[TH_PRSett] [varchar](30) NULL,[TH_PRAmount] [decimal](18, 2) NULL,[TH_PRBank] [varchar](50) NULL,[TH_PRAccountNo] [varchar](22) NULL,[TH_PRRemark] [varchar](67) NULL,[TH_PumpPRStatus] [varchar](8) NULL,[TH_TDAYTRIP] [decimal](15, 2) NULL,[TH_DAYTRIP] [varchar](20) NULL,[TH_CFT] [decimal](15, 2) NULL,[TH_TOTALCFT] [decimal](15, 2) NULL,[TH_RATE] [decimal](15, 2) NULL,[TH_TAXCODE] [varchar](25) NULL,[TH_DISCPER] [decimal](15, 2) NULL,[TH_DISCAMT] [decimal](15, 2) NULL,[TH_AMOUNT] [decimal](15, 2) NULL,[TH_TAX] [decimal](15, 2) NULL,[TH_TAXAMT] [decimal](15, 2) NULL,[TH_NONTAXAMT] [decimal](15, 2) NULL,[TH_TAXPER] [decimal](15, 2) NULL,[TH_SGSTPER] [decimal](15, 2) NULL,[TH_SGSTAMT] [decimal](15, 2) NULL,[TH_CGSTPER] [decimal](15, 2) NULL,[TH_CGSTAMT] [decimal](15, 2) NULL,[TH_CESSPER] [decimal](15, 2) NULL,[TH_CESSAMT] [decimal](15, 2) NULL,[TH_THCTB][varchar](8) NULL,[TH_THCTBNO][varchar](25) NULL,[TH_THFCTB][varchar](8) NULL,[TH_THFCTBNO][varchar](25) NULL,[TH_THCTI] [varchar](8) NULL,[TH_THCTINO] [varchar](25) NULL,[TH_THREFCTI] [varchar](25) NULL,[TH_THTCTB][varchar](8) NULL,[TH_THTCTBNO][varchar](25) NULL,[TH_TripType][varchar](48) NULL,[TH_Type][varchar](48) NULL,[TH_THStatus][varchar](8) NULL, [TH_AddDate][date] NULL,[TH_ModifyDate][date] NULL,[TH_UId][varchar](48) NULL,[TH_MUid][varchar](48) NULL,[TH_Session][varchar](12) NULL,[TH_SubFirm][nvarchar](120) NULL,[TH_Firm][nvarchar](120) NULL,CONSTRAINT[PK_TELRONO_THPUMPPRDETAIL] PRIMARY KEY CLUSTERED([TH_PumpPRId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        // This table drives every numbering procedure below. Each row pairs a
                        // Transaction_Description with a Prefix and a text Reference_No, and the
                        // procedures read or advance Prefix + Reference_No for the matching
                        // description and scope.
                        SqlCommand create_transaction = new SqlCommand("CREATE TABLE [dbo].[TELRONO_TRANSACTION]([Transaction_Type] [nvarchar](15) NULL,[Transaction_Description] [nvarchar](50) NULL,[LTrnType] [varchar](10) NULL,[Reference_No] [nvarchar](10) NULL,[Transaction_Location] [nvarchar](70) NULL,[Prefix] [nvarchar](10) NULL,[Ref_Auto] [int] NULL,[Location] [nvarchar](80) NULL,[Session] [nvarchar](20) NULL,[SubFirm] [nvarchar](120) NULL,[Firm] [nvarchar](120) NULL) ON[PRIMARY]", con);
                        // The duplicate-slip, search and stock procedures all filter this table by
                        // TH_No or TH_SlipNo together with TH_Type, SubFirm and Firm, and most of
                        // them also by Session.
                        SqlCommand create_triphistory = new SqlCommand("CREATE TABLE [dbo].[TELRONO_TRIPHISTORY]([TH_ID] [int] IDENTITY(1, 1) NOT NULL,[TH_No] [varchar](25) NULL,[TH_ARReceiptNo] [varchar](25) NULL,[TH_RPInvoiceNo] [varchar](25) NULL,[TH_InwardInvoiceNo] [varchar](50) NULL,[TH_Date] [date] NULL,[TH_ENTRYDATE] [date] NULL,[TH_LedgerEntryDate] [date] NULL,[TH_VehicleNo] [varchar](18) NULL,[TH_HSNSAC][varchar](18) NULL,[TH_VehicleType] [varchar](20) NULL,[TH_VehicleProviderId] [varchar](30) NULL,[TH_VehicleProviderName] [varchar](50) NULL,[TH_VehPTripRate][decimal](18,2) NULL,[TH_DriverId] [varchar](30) NULL,[TH_DriverName] [varchar](50) NULL,[TH_LicenseNo] [varchar](22) NULL,[TH_Address][varchar](68) NULL,[TH_MobileNo][varchar](15) NULL,[TH_LabourId] [varchar](30) NULL,[TH_LabourName] [varchar](50) NULL,[TH_HelperId] [varchar](30) NULL,[TH_HelperName] [varchar](50) NULL,[TH_TransporterName]  [varchar](47) NULL,[TH_BillToId][varchar](30) NULL,[TH_PType] [varchar](48) NULL,[TH_FPartyId] [varchar](30) NULL,[TH_FPartyName] [varchar](180) NULL,[TH_FLocation] [varchar](50) NULL,[TH_FTripRate][decimal](15, 2) NULL,[TH_PosId] [varchar](30) NULL,[TH_POW] [varchar](200) NULL,[TH_TPartyId] [varchar](30) NULL,[TH_TPartyName] [varchar](50) NULL,[TH_TLocation] [varchar](50) NULL,[TH_TTripRate] [decimal](15, 2) NULL,[TH_FromWP] [date] NULL,[TH_ToWP] [date] NULL,[TH_TMaterial] [varchar](50) NULL,[TH_TShift] [varchar](20) NULL,[TH_TotTrip] [int] NULL,[TH_Weight] [decimal](18, 3) NULL,[TH_UOM] [varchar](12) NULL,[TH_PartyName] [varchar](50) NULL,[TH_TotTripAmt] [decimal](18, 2) NULL,[TH_DriverTripAmt] [decimal](18, 2) NULL,[TH_MukadamName] [varchar](47) NULL,[TH_MukadamAmt] [decimal](18, 2) NULL,[TH_MukadamBank] [varchar](47) NULL,[TH_MukadamAccNo] [varchar](22) NULL,[TH_MukadamSettType] [varchar](30) NULL,[TH_NetBalance] [decimal](18, 2) NULL,[TH_ChallanPaper] [bit] NULL,[TH_TransportLR] [bit] NULL,[TH_WeightSlip] [bit] NULL,[TH_VaraiPavti] [bit] NULL,[TH_ChallanRecDate] [date] NULL,[TH_ChallanPlace] [varchar](50) NULL,[TH_ChallanRecBy] [varchar](50) NULL,[TH_TSBillNo] [varchar](17) NULL,[TH_BFLOCATION] [varchar](50) NULL,[TH_BTLOCATION] [varchar](50) NULL,[TH_SNO] [varchar](20) NULL,[TH_PARTICULAR] [varchar](170) NULL,[TH_SHORTNAME] [varchar](170) NULL,[TH_SACCODE] [varchar](30) NULL,[TH_TDAYTRIP] [decimal](15, 2) NULL,[TH_DAYTRIP] [varchar](20) NULL,[TH_CFT] [decimal](15, 2) NULL,[TH_TOTALCFT] [decimal](15, 2) NULL,[TH_MRP] [decimal](15, 2) NULL,[TH_RATE] [decimal](15, 2) NULL,[TH_QUANTITY] [decimal](15, 2) NULL,[TH_TAXCODE] [varchar](25) NULL,[TH_DISCPER] [decimal](15, 2) NULL,[TH_DISCAMT] [decimal](15, 2) NULL,[TH_GROSSAMOUNT] [decimal](15, 2) NULL,[TH_GROSSAMOUNTDISC] [decimal](15, 2) NULL,[TH_TAX] [decimal](15, 2) NULL,[TH_TAXAMT] [decimal](15, 2) NULL,[TH_NONTAXAMT] [decimal](15, 2) NULL,[TH_TAXPER] [decimal](15, 2) NULL,[TH_SGSTPER] [decimal](15, 2) NULL,[TH_SGSTAMT] [decimal](15, 2) NULL,[TH_CGSTPER] [decimal](15, 2) NULL,[TH_CGSTAMT] [decimal](15, 2) NULL,[TH_IGSTAMT] [decimal](15, 2) NULL,[TH_CESSPER] [decimal](15, 2) NULL,[TH_CESSAMT] [decimal](15, 2) NULL,[TH_BILLTHID] [int] NULL,[TH_ROUNDOFF] [decimal](15, 2) NULL,[TH_ISTDS] [bit] NULL,[TH_TDSPER] [decimal](15, 2) NULL,[TH_TDSAMT] [decimal](15, 2) NULL,[TH_ISFUEL] [bit] NULL,[TH_FUELAMT] [decimal](15, 2) NULL,[TH_PFUELAMT] [decimal](15, 2) NULL,[TH_IFUELAMT] [decimal](15, 2) NULL,[TH_ISDISC] [bit] NULL,[TH_AMOUNT] [decimal](15, 2) NULL,[TH_TDSROUNDOFF] [decimal](15, 2) NULL,[TH_DR] [decimal](15, 2) NULL,[TH_CR] [decimal](15, 2) NULL,[TH_PREVBALAMOUNT] [decimal](15, 2) NULL,[TH_BALAMOUNT] [decimal](15, 2) NULL,[TH_SETTMODE] [varchar](30) NULL,[TH_ISLEDGER] [bit] NULL,[TH_TripType] [varchar](48)  NULL,[TH_EntryType] [varchar](15)  NULL,[TH_Type] [varchar](48) NULL,[TH_THStatus] [varchar](8) NULL,[TH_AddDate] [date] NULL,[TH_ModifyDate] [date] NULL,[TH_Uid] [varchar](48) NULL,[TH_MUid] [varchar](48) NULL,[TH_CUid] [varchar](48) NULL,[TH_SlipNo][varchar](48) NULL,[TH_OwnSlipNo][varchar](48) NULL,[TH_AltSlipNo][varchar](48) NULL,[TH_TotalWeight][decimal](15, 2) NULL,[TH_GrossWeight][decimal](15, 2) NULL,[TH_NetWeight][decimal](15, 2) NULL,[TH_INDATE][date] NULL,[TH_INTIME][varchar](15) NULL,[TH_OUTDATE][date] NULL,[TH_OUTTIME][varchar](15) NULL,[TH_ERTripRemark][varchar](50) NULL,[TH_Remark] [varchar](50) NULL,[TH_CTB] [varchar](8) NULL,[TH_CTBNO] [varchar](25) NULL,[TH_CTI] [varchar](8) NULL,[TH_CTINO] [varchar](25) NULL,[TH_REFCTI] [varchar](25) NULL,[TH_FCTB] [varchar](8) NULL,[TH_FCTBNO] [varchar](25) NULL,[TH_TCTB] [varchar](8) NULL,[TH_TCTBNO] [varchar](8) NULL,[TH_CTBTYPE] [varchar](25) NULL,[Session] [varchar](12) NULL,[SubFirm] [varchar](120) NULL,[Firm] [varchar](120) NULL,[TH_RoyaltyType] [varchar](25) NULL,[TH_RoyaltyAmount][decimal](15, 2) NULL,CONSTRAINT[PK_TELRONO_TRIPHISTORY] PRIMARY KEY CLUSTERED([TH_ID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_typeid = new SqlCommand("CREATE TABLE [dbo].[TELRONO_TYPEID]([TYPEID] [int] IDENTITY(1, 1) NOT NULL,[TYPENAME] [varchar](30) NULL,[TYPE] [varchar](20) NULL,CONSTRAINT[PK_TELRONO_TYPEID] PRIMARY KEY CLUSTERED([TYPEID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_userpermission = new SqlCommand("CREATE TABLE [dbo].[TELRONO_USERPERMISSION]([MenuId] [int] IDENTITY(1, 1) NOT NULL,[MenuName] [nvarchar](50) NULL,[IsActive] [nvarchar](50) NULL,[UserId] [nvarchar](20) NULL,[IsTrue] [bit] NULL) ON[PRIMARY]", con);
                        SqlCommand create_vehiclemasterv2 = new SqlCommand("CREATE TABLE [dbo].[TELRONO_VEHICLEMASTER]([VEHICLEID] [int] IDENTITY(1, 1) NOT NULL,[VEHICLENO] [varchar](20) NULL, [VEHICLETYPE] [varchar](20) NULL,[VEHICLEOWNER] [varchar](48) NULL,[VOCONTACT] [varchar](12) NULL,[CHKVRD] [bit] NULL,[VRDATE] [date] NULL,[RVALID] [date] NULL,[CHKIRD] [bit] NULL,[INSREGDATE] [date] NULL,[INSVALID] [date] NULL,[CHKPRD] [bit] NULL,[POLLUTIONREGDATE] [date] NULL,[POLLUTIONVALID] [date] NULL,[CHKRTRD] [bit] NULL,[ROADTAXREGDATE] [date] NULL,[ROADTAXVALID] [date] NULL,[VEHPERMITTYPE][varchar](50) NULL,[VEHPERMITSUBTYPE][varchar](50) NULL,[CHKPVD] [bit] NULL,[PERMITDATE] [date] NULL,[VEHICLESTATUS] [varchar](15) NULL) ON[PRIMARY]", con);
                        SqlCommand create_vehtype = new SqlCommand("CREATE TABLE [dbo].[TELRONO_VEHICLETYPE]([VT_ID] [int] IDENTITY(1, 1) NOT NULL,[VEHICLETYPE] [varchar](20) NULL,[RENTTYPE] [varchar](10) NULL,CONSTRAINT[PK_TELRONO_VEHICLETYPE] PRIMARY KEY CLUSTERED([VT_ID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_yearmast = new SqlCommand("CREATE TABLE [dbo].[TELRONO_YEAR]([YEAR] [varchar](10) NULL,[SEQID] [int] NULL) ON[PRIMARY]", con);
                        // Server_Info stores this machine's name and addresses with the encrypted
                        // enroll. The insert below fills Location but leaves Firm and Session
                        // null.
                        SqlCommand create_serverinfo = new SqlCommand("CREATE TABLE [dbo].[Server_Info]([PC_Name] [nvarchar](40) NULL, [IP_Address] [nvarchar](50) NULL,[IPV6_Address] [nvarchar](80) NULL,[PIP_Address] [nvarchar](120) NULL,[DNS_Address] [nvarchar](120) NULL,[MS] [bit] NULL,[GETENCRYPT] [nvarchar](150) NULL,[Location] [nvarchar](80) NULL,[Firm] [nvarchar](250) NULL,[Session] [nvarchar](20) NULL)", con);
                        // Each ledger entry carries a debit and a credit ledger id with amounts.
                        // SP_SSNOPNBAL sums these to roll a party's opening balance forward.
                        SqlCommand create_miscentry = new SqlCommand("CREATE TABLE [dbo].[TELRONO_MISCELLANEOUSENTRY]([MEId] [int] IDENTITY(1, 1) NOT NULL,[LedgerEntryNo] [varchar](30) NULL,[LedgerEntryDate] [date] NULL,[LedgerType] [varchar](12) NULL,[LedgerId] [varchar](30) NULL,[LedgerName] [nvarchar](120) NULL,[DrLedgerId] [varchar](30) NULL,[DrLedgerName] [nvarchar](120) NULL,[DrLocation] [nvarchar](150) NULL,[CrLedgerId] [varchar](30) NULL,[CrLedgerName] [nvarchar](120) NULL,[CrLocation] [nvarchar](150) NULL,[LedgerAmount] [decimal](15, 2) NULL,[LedgerDebitAmount] [decimal](15, 2) NULL,[LedgerCreditAmount] [decimal](15, 2) NULL,[LedgerRemark] [nvarchar](250) NULL,[LedgerEntryType] [varchar](30) NULL,[Status] [varchar](13) NULL,[Uid] [varchar](30) NULL,[MUid] [varchar](30) NULL,[CUid] [varchar](30) NULL,[Session] [varchar](12) NULL,[SubFirm] [nvarchar](120) NULL,[Firm] [nvarchar](120) NULL,CONSTRAINT[PK_TELRONO_MISCELLANEOUSENTRY] PRIMARY KEY CLUSTERED([MEId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_workorder = new SqlCommand("CREATE TABLE [dbo].[TELRONO_WORKORDER]([WorkId] [int] IDENTITY(1, 1) NOT NULL,[Firm] [nvarchar](150) NULL,[FinYear] [varchar](12) NULL,[Department] [nvarchar](80) NULL,[Zone] [nvarchar](80) NULL,[Division] [nvarchar](80) NULL,[WONo] [nvarchar](50) NULL,[WorkName] [nvarchar](150) NULL,[WorkDate] [date] NULL,[TenderAmount] [decimal](15, 2) NULL,[PercentageType] [varchar](5) NULL,[TALess] [decimal](15, 2) NULL,[ContactualAmount] [decimal](15, 2) NULL,[AccountHead] [nvarchar](80) NULL,[EMD] [decimal](15, 2) NULL,[ReceivedEMD] [decimal](15, 2) NULL,[CompletionTime] [varchar](20) NULL,[ActStartDate] [bit] NULL,[StartDate] [date] NULL,[ActCompletionDate] [bit] NULL,[CompletionDate] [date] NULL,[Remark] [nvarchar](120) NULL,[BillDate] [date] NULL,[BillNo] [nvarchar](50) NULL,[GrossAmount] [decimal](15, 2) NULL,[Security] [decimal](15, 2) NULL,[TDS] [decimal](15, 2) NULL,[SGST] [decimal](15, 2) NULL,[CGST] [decimal](15, 2) NULL,[IGST] [decimal](15, 2) NULL,[LabourCess] [decimal](15, 2) NULL,[TestingCharges] [decimal](15, 2) NULL,[MiscExpenses] [decimal](15, 2) NULL,[NetAmount] [decimal](15, 2) NULL,[BillRemark] [nvarchar](120) NULL,[Status] [varchar](15) NULL,[EntryDate] [date] NULL,[ModifyDate] [date] NULL,CONSTRAINT[PK_TELRONO_WORKORDER] PRIMARY KEY CLUSTERED([WorkId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_workorderpayment = new SqlCommand("CREATE TABLE [dbo].[TELRONO_WORKORDERPAYMENT]([WorkReceiveId] [int] IDENTITY(1, 1) NOT NULL,[Firm] [nvarchar](150) NULL,[FinYear] [varchar](12) NULL,[Department] [nvarchar](80) NULL,[Zone] [nvarchar](80) NULL,[Division] [nvarchar](80) NULL,[WONo] [nvarchar](50) NULL,[BillNo] [nvarchar](50) NULL,[ReceivedDate] [date] NULL,[ReceivedAmount] [decimal](15, 2) NULL,[ReceivedType] [varchar](25) NULL,[ReceivedRemark] [nvarchar](120) NULL,[Status] [varchar](15) NULL,[EntryDate] [date] NULL,[ModifyDate] [date] NULL,CONSTRAINT[PK_TELRONO_WORKORDERPAYMENT] PRIMARY KEY CLUSTERED([WorkReceiveId] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);
                        SqlCommand create_firmfinyear = new SqlCommand("CREATE TABLE [dbo].[TELRONO_FIRMFINMASTER]([FIRMFINID] [int] IDENTITY(1, 1) NOT NULL,[FIRMFINYEAR] [nvarchar](150) NULL,[FIRMFINTYPE] [varchar](20) NULL,CONSTRAINT[PK_TELRONO_FIRMFINMASTER] PRIMARY KEY CLUSTERED([FIRMFINID] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]", con);

                        // OpenSubKey with writable true opens the current user's regional
                        // settings. If the key does not exist it returns null, and the next call
                        // throws into the general catch.
                        RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                        // This sets the user's short-date pattern to day/month/year, the same
                        // order the code uses when it writes dates as dd/MM/yyyy text.
                        key.SetValue("sShortDate", "dd/MM/yyyy");

                        #endregion
                        #region InsertSingle CreateUser
                        string runingdates = "insert into TELRONO_RUNNINGDATE(SW_RunDate)values('";
                        DateTime sysdate = System.DateTime.Now;
                        // Today's date, formatted dd/MM/yyyy, is concatenated into the run-date
                        // insert. Location, Firm and Session of that row stay null.
                        SqlCommand create_runningdates = new SqlCommand(runingdates + sysdate.ToString("dd/MM/yyyy") + "')", con);

                        // CONVERT style 103 reads dd/mm/yyyy, so the text of dateStart and dateEnd
                        // must be in that order or the insert fails with a conversion error. The
                        // row is stored with type 'AS' and status 'True'.
                        SqlCommand fy = new SqlCommand("insert into TELRONO_SESSION(Session,StartDate,EndDate,SsnType,Status,Firm)values(@Session,Convert(DateTime,@StartDate,103),Convert(DateTime,@EndDate,103),'AS','True',@Firm)", con);
                        // Session and firm are passed as parameters holding the trimmed text. The
                        // two dates pass the pickers' raw text.
                        fy.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        fy.Parameters.AddWithValue("@StartDate", dateStart.Text);
                        fy.Parameters.AddWithValue("@EndDate", dateEnd.Text);
                        fy.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        // The values are joined into the statement text, and only the location has
                        // its single quotes doubled. strHostName, pip, dnsaddress and getencrypt
                        // were filled above in this handler; pcname, ipaddress and mscheck come
                        // from fields.
                        SqlCommand server = new SqlCommand("insert into Server_Info(PC_Name,IP_Address,IPV6_Address,PIP_Address,DNS_Address,MS,GETENCRYPT,Location)values('" + pcname + "','" + ipaddress + "','" + strHostName + "','" + pip + "','" + dnsaddress + "','" + mscheck + "','" + getencrypt + "','" + txtLOCATION.Text.Trim().Replace("'", "''") + "')", con);
                        // This inserts one rounding default with tax '0', value '50', type 'Low'
                        // and value type 'Both', not tied to a firm or session.
                        SqlCommand roundingoff = new SqlCommand("INSERT [dbo].[TELRONO_ROUNDOFF]([RoundOffTax], [RoundOffValue], [Tax_Type], [Value_Type], [Firm], [Session]) VALUES(N'0', N'50', N'Low', N'Both', NULL, NULL)", con);
                        // Each trans command seeds one numbering row with Reference_No '1' and
                        // Ref_Auto 1. The firm name fills both SubFirm and Firm, so procedures
                        // that match SubFirm must be passed the firm name. This 'Party Code' row
                        // uses prefix 'L-', so GETCURRPARTYSERIES called with that description and
                        // firm first returns "L-1".
                        SqlCommand trans1 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'P-', N'Party Code', N'All', N'1', @Location, N'L-', 1, @Location, @Firm, @Firm, @Session)", con);
                        // @Location fills both Transaction_Location and Location, and @Firm fills
                        // both SubFirm and Firm, so one parameter value lands in two columns.
                        trans1.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans1.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans1.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        // This seeds receipt numbering with prefix 'R-'. The first
                        // GETCURRRECEIPTSERIES call for this session and firm returns "R-1" and
                        // leaves Reference_No at '2'. The type code has a trailing space.
                        SqlCommand trans2 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'R- ', N'Receipt', N'Ssn', N'1', @Location, N'R-', 1, @Location, @Firm, @Firm, @Session)", con);
                        trans2.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans2.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans2.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        // This seeds payment numbering with prefix 'P-'. Its type code equals the
                        // party row's, so the two rows differ only in description and prefix.
                        SqlCommand trans3 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'P-', N'Payment', N'Ssn', N'1', @Location, N'P-', 1, @Location, @Firm, @Firm, @Session)", con);
                        trans3.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans3.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans3.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        // This seeds contra numbering with prefix 'C-'. Both GETCONTRASERIES and
                        // GETCURRCONTRASERIES match it by description, session, sub-firm and firm.
                        SqlCommand trans4 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'C-', N'Contra', N'Ssn', N'1', @Location,N'C-', 1, @Location, @Firm, @Firm, @Session)", con);
                        trans4.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans4.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans4.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        // This seeds PR reference numbering with prefix 'PR-', read by
                        // GETPRREFERENCESERIES and advanced by GETCURRPRREFERENCESERIES.
                        SqlCommand trans5 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'PR-', N'PR Reference', N'Ssn', N'1', @Location, N'PR-', 1, @Location, @Firm, @Firm, @Session)", con);
                        trans5.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans5.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans5.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());
                        // This seeds SR reference numbering with prefix 'SR-', advanced by
                        // GETCURRSRREFERENCESERIES.
                        SqlCommand trans6 = new SqlCommand("INSERT [dbo].[TELRONO_TRANSACTION]([Transaction_Type], [Transaction_Description], [LTrnType], [Reference_No], [Transaction_Location], [Prefix], [Ref_Auto], [Location], [SubFirm], [Firm], [Session]) VALUES (N'SR-', N'SR Reference', N'Ssn', N'1', @Location, N'SR-', 1, @Location, @Firm, @Firm, @Session)", con);
                        trans6.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        trans6.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        trans6.Parameters.AddWithValue("@Session", txtSESSION.Text.Trim());

                        // This procedure returns the configured API text for an API type and
                        // enabled flag. Like many procedures here, it runs inside a transaction
                        // behind a RETRY label and rolls back on error. When ERROR_NUMBER is 1205,
                        // SQL Server's deadlock-victim error, it waits 50 ms and starts over;
                        // other errors end it with the output unassigned.
                        SqlCommand sp_callsmsapi = new SqlCommand("CREATE PROCEDURE [dbo].[CALLSMSAPI] @APIType varchar(25) = null, @ConfigAPI nvarchar(1050) = null, @IsEnabled bit = NULL,@SMSAPI nvarchar(1000) OUTPUT AS RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @SMSAPI = ConfigureApi FROM TELRONO_CONFIGAPI WHERE APIType=@APIType and IsEnabled=@IsEnabled COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // This procedure has the same retry shape and returns the SMS text for a
                        // type, status and firm through @SMSText.
                        SqlCommand sp_callsmstext = new SqlCommand("CREATE PROCEDURE [dbo].[CALLSMSTEXT] @SMSType nvarchar(48) = null, @SMSStatus varchar(12) = null, @SMSFirm nvarchar(120) = null, @SMSText nvarchar(520) OUTPUT AS RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @SMSText = SMSText FROM AUTO_ConfigureSmsText WHERE SMSType=@SMSType and SMSStatus=@SMSStatus and SMSFirm=@SMSFirm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // It sets @result to 'EXIST' or 'NOT EXIST'. With @Action 'NEW', any other
                        // trip of the same type, sub-firm and firm that uses the slip number
                        // counts, unless its status is 'D'. With any other action, trips carrying
                        // the given TH_No are excluded, so editing a trip does not clash with its
                        // own slip.
                        SqlCommand sp_checkduplicateslipno = new SqlCommand("CREATE PROCEDURE [dbo].[CHECKDUPLICATESLIPNO] @Action varchar(20) = NULL,@TH_SlipNo varchar(45) = NULL,@TH_No varchar(45) = NULL,@TH_Type varchar(25) = NULL,@Session varchar(12) = NULL, @SubFirm varchar(120) = NULL, @Firm varchar(120) = NULL,@result varchar(30) OUTPUT as if @Action = 'NEW' if EXISTS(select TH_SlipNo from TELRONO_TRIPHISTORY where TH_SlipNo = @TH_SlipNo and TH_THStatus <> 'D' and TH_Type = @TH_Type  and SubFirm = @SubFirm and Firm = @Firm) begin set @result = 'EXIST' end else begin set @result = 'NOT EXIST' end else if EXISTS(select TH_SlipNo from TELRONO_TRIPHISTORY where TH_SlipNo = @TH_SlipNo and TH_THStatus <> 'D' and TH_No <> @TH_No and(TH_ID <> '' or TH_ID IS NOT NULL) and TH_Type = @TH_Type and SubFirm = @SubFirm and Firm = @Firm) begin set @result = 'EXIST' end else begin set @result = 'NOT EXIST'end", con);
                        // The GET…SERIES procedures only read. Each returns Prefix + Reference_No
                        // for the matching row and changes nothing, so repeated calls give the
                        // same number until a GETCURR… procedure advances it.
                        SqlCommand sp_getarrecreceriptsseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETARRECEIPTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getaspaymentseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETASPAYMENTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getbankentryseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETBANKENTRYSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // Bank numbering is matched on description and firm alone, so one number
                        // is shared across sessions.
                        SqlCommand sp_getbankseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETBANKSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getbillseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETBILLSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcontraseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCONTRASERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // GETCURR… procedures return the current number and advance it in one
                        // transaction. They split @CurrNo at the first digit, add 1 to the tail
                        // and keep its width with leading zeros. With Prefix 'R-' and Reference_No
                        // '0009', @CurrNo is 'R-0009' and the tail becomes 10. Because 2 digits is
                        // shorter than 4, it is padded to '0010' and written back. A one-character
                        // tail is not padded ('9' to '10'), and a full tail grows ('99' to '100').
                        // A prefix holding a digit would be split at that digit.
                        SqlCommand sp_getcurrarrecreceriptseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRARRECEIPTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrasreceiptseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRASPAYMENTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrbankentryseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRBANKENTRYSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // This bank variant reads and updates the row matched on description and
                        // firm only, so one counter serves every session.
                        SqlCommand sp_getcurrbankseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRBANKSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrbillseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRBILLSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrcontraseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRCONTRASERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // Day-book numbering is also scoped by firm alone, in both its read and
                        // its update.
                        SqlCommand sp_getcurrdaybookseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRDAYBOOKSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // Employee numbering is firm-scoped like bank and day book, and its
                        // parameter list has no @SubFirm.
                        SqlCommand sp_getcuremployeeseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURREMPLOYEESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrinwardtripseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRINWARDTRIPSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrirreferenceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRIRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrmaintenanceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRMAINTENANCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // Party codes advance per firm. With the seeded 'L-' and '1', the first
                        // call returns 'L-1' and stores '2'.
                        SqlCommand sp_getcurrpartyseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRPARTYSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrpaymentseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRPAYMENTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrprreferenceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRPRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrreceiptseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRRECEIPTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getcurrtripseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRTRIPSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // This returns the current day-book number, matched on description and
                        // firm, without changing it.
                        SqlCommand sp_getdaybookseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETDAYBOOKSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // This returns the current employee number, matched on description and
                        // firm, without changing it.
                        SqlCommand sp_getemployeeseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETEMPLOYEESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getinwardtripseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETINWARDTRIPSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getirreferenceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETIRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getmaintenanceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETMAINTENANCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getpartyseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETPARTYSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getpaymentseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETPAYMENTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getprreferenceseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETPRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_getreceiptseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETRECEIPTSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        SqlCommand sp_gettripseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETTRIPSERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // It looks up a completed trip (status 'C') by number, type, session,
                        // sub-firm and firm and returns its invoice, dates, vehicle, provider and
                        // remark through outputs. @TEXTRETURN is '' when the trip is found and a
                        // not-found text otherwise, so callers should test it before reading the
                        // other outputs.
                        SqlCommand sp_ithsearch = new SqlCommand("CREATE PROCEDURE [dbo].[ITHSEARCH] @TH_No varchar(25) = NULL,@TH_Type varchar(48) = NULL,@Session varchar(12) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@TH_InwardInvoiceNo varchar(50) OUTPUT,@TH_Date date OUTPUT,@TH_LedgerEntryDate date OUTPUT,@TH_VehicleNo varchar(18) OUTPUT,@TH_VehicleType varchar(18) OUTPUT,@TH_VehicleProviderId varchar(30) OUTPUT,@TH_VehicleProviderName varchar(50) OUTPUT,@TH_Remark varchar(50) OUTPUT, @TEXTRETURN nvarchar(35) OUTPUT AS RETRY: BEGIN TRANSACTION BEGIN TRY IF EXISTS(SELECT TH_VehicleProviderId FROM TELRONO_TRIPHISTORY WHERE TH_No= @TH_No and TH_Type=@TH_Type and TH_THStatus='C' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm) BEGIN SELECT @TH_InwardInvoiceNo=TH_InwardInvoiceNo,@TH_Date=TH_Date,@TH_LedgerEntryDate=TH_LedgerEntryDate,@TH_VehicleNo=TH_VehicleNo,@TH_VehicleType=TH_VehicleType,@TH_VehicleProviderId=TH_VehicleProviderId,@TH_VehicleProviderName=TH_VehicleProviderName,@TH_Remark=TH_Remark from TELRONO_TRIPHISTORY where TH_No= @TH_No and TH_Type=@TH_Type and TH_THStatus='C' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm set @TEXTRETURN = '' END ELSE BEGIN set @TEXTRETURN = 'TRIP HISTORY NOT FOUND' END COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // It reports through @result whether a party id exists in the party
                        // master, as 'Exist' or 'Does Not Exist'.
                        SqlCommand sp_ledgerexist = new SqlCommand("CREATE PROCEDURE [dbo].[SP_LEDGER_EXIST] @Action varchar(20) = NULL,@LedgerId varchar(25)= NULL,@result nvarchar(30) output as if Exists(select PartyName from TELRONO_PARTYMASTER where PartyId = @LedgerId) begin set @result = 'Exist' end else begin set @result = 'Does Not Exist' end", con);
                        // With @Action '1' it returns a party's active opening balance for a
                        // session and firm. The type comes from OpnBalType, and the amount is
                        // debit plus credit with nulls read as 0, so Debit 500 and Credit NULL
                        // give 500. When no row matches, it returns 'Dr' and 0.00.
                        SqlCommand sp_opnbalsearch = new SqlCommand("CREATE PROCEDURE [dbo].[OPNBALSEARCH] @Action nvarchar(20),@OpnType varchar(48) = NULL,@OpnPCode varchar(12) = NULL,@OpnSession varchar(12) = NULL,@OpnFirm nvarchar(120) = NULL,@GBalType nvarchar(10) OUTPUT,@GBalAmt numeric(15,2) OUTPUT, @TEXTRETURN nvarchar(35) OUTPUT as if @Action = '1' begin if Exists(select OpnType from TELRONO_POPNBAL where OPnType=@OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OPnSession = @OpnSession and OpnFirm = @OpnFirm) begin select @GBalType = OpnBalType,@GBalAmt = (ISNULL(OpnDebit, 0) + ISNULL(OpnCredit, 0))  from TELRONO_POPNBAL where OpnType=@OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OPnSession = @OpnSession and OpnFirm = @OpnFirm end else begin set @GBalType = 'Dr' set @GBalAmt = 0.00 end end", con);
                        // It counts rows that already use a reference number in a table and column
                        // named by the caller, running the query through sp_executesql. The flags
                        // choose extra filters: all zero checks the column alone, firm only adds
                        // Firm, sub-firm plus firm adds both, and session plus firm adds Session.
                        // Session, sub-firm and firm adds all three, and the two position cases
                        // add @CheckColumnPos = @TranLoc. Any other combination filters on
                        // @CheckColumnLoc, Session and Firm. One or more rows gives 'Exist'; none
                        // gives ''.
                        SqlCommand sp_checktranno = new SqlCommand("CREATE PROCEDURE [dbo].[SP_CHECKTRANNO] @CheckTableType varchar(50) = NULL, @CheckColumnType varchar(50) = NULL,@CheckColumnPos varchar(50) = NULL,@CheckColumnLoc varchar(50) = NULL,@CheckPos bit = NULL,@CheckLocation bit = NULL,@CheckSsn bit = NULL,@CheckSubFirm bit =NULL,@CheckFirm bit =NULL,@Prefix nvarchar(10) = NULL, @ReferenceNo nvarchar(10) = NULL, @CurrRefNo nvarchar(13) = NULL, @TranLoc nvarchar(80) = NULL, @Session varchar(12) = NULL, @SubFirm nvarchar(120) = NULL, @Firm nvarchar(120) = NULL, @TEXTRETURN nvarchar(35) OUTPUT as declare @result table([rowcount] int); declare @rowcount int, @getColumnType as varchar(50),@getTableType as varchar(50),@getColumnPos varchar(50),@getColumnLoc varchar(50), @getSession as varchar(12), @getSubFirm as nvarchar(120), @getFirm as nvarchar(120),@sql as nvarchar(max),@params as nvarchar(200) set @getColumnType = @CheckColumnType set @getTableType = @CheckTableType set @getColumnPos = @CheckColumnPos set @getColumnLoc = @CheckColumnLoc set @getSession = 'Session' set @getSubFirm='SubFirm' set @getFirm = 'Firm' set @params = N'@CurrRefNo nvarchar(13), @TranLoc nvarchar(80), @Session varchar(12), @SubFirm nvarchar(120), @Firm nvarchar(120)' if @CheckPos = 0 and @CheckLocation = 0 and @CheckSsn = 0 and @CheckSubFirm = 0 and @CheckFirm = 0 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 0 and @CheckLocation = 0 and @CheckSsn = 0 and @CheckSubFirm = 0 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 0 and @CheckLocation = 0 and @CheckSsn = 0 and @CheckSubFirm = 1 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getSubFirm + ' = @SubFirm and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 0 and @CheckLocation = 0 and @CheckSsn = 1 and @CheckSubFirm = 0 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getSession + ' = @Session and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 0 and @CheckLocation = 0 and @CheckSsn = 1 and @CheckSubFirm = 1 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getSession + ' = @Session and ' + @getSubFirm + ' = @SubFirm and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 1 and @CheckLocation = 0 and @CheckSsn = 1 and @CheckSubFirm = 0 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getColumnPos + ' = @TranLoc and ' + @getSession + ' = @Session and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else if @CheckPOS = 1 and @CheckLocation = 0 and @CheckSsn = 0 and @CheckSubFirm = 0 and @CheckFirm = 1 BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getColumnPos + ' = @TranLoc and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END else BEGIN set @sql = N'select Count(*) from ' + @getTableType + ' where ' + @getColumnType + ' = @CurrRefNo and ' + @getColumnLoc + ' = @TranLoc and ' + @getSession + ' = @Session and ' + @getFirm + ' = @Firm' insert into @result([rowcount]) EXEC sys.sp_executesql @sql, @params, @CurrRefNo, @TranLoc, @Session, @SubFirm, @Firm set @rowcount = (select top(1)[rowcount] from @result); BEGIN if @rowcount >= 1 begin set @TEXTRETURN = 'Exist' end else begin set @TEXTRETURN = '' end END END", con);
                        // For @Action 'LEDGER' it returns active parties whose id, name, group or
                        // sub-group contains the search term anywhere. The columns are renamed to
                        // ledger names for the caller.
                        SqlCommand sp_ledgerkeyup = new SqlCommand("CREATE PROCEDURE [dbo].[SP_LEDGERKEYUP] @Action varchar(20) = NULL,@SearchTerm varchar(max) = NULL as if @Action='LEDGER' SELECT PartyId as LedgerId, PartyName as LedgerName ,GroupType as LedgerGroup , SubGroupType as SubGroup, LedgerLocation as Location FROM TELRONO_PartyMaster WHERE  Status='Active' and (PartyId LIKE '%' + @SearchTerm + '%'  OR PartyName LIKE '%' + @SearchTerm + '%' OR GroupType LIKE '%' + @SearchTerm + '%' OR SubGroupType LIKE '%' + @SearchTerm + '%')", con);
                        // It returns a bill's quantities to stock. Action '1' copies the bill's
                        // 'BILL' lines from trip history into the bill scratch table under this
                        // machine name. The loop then takes one scratch row at a time, adds its
                        // quantity (commas removed) to the QOH of the product matched by name and
                        // type, and deletes that row. QOH 1200 with a line of 30 becomes 1230.
                        SqlCommand sp_managebbmqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGEBBMQOH] @Action nvarchar(20),@Bill_No nvarchar(25) = NULL,@POS_Code varchar(20) = NULL,@Location nvarchar(80) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@MachName varchar(55) = NULL ,@SameMRP varchar(12) = NULL, @imfqoh varchar(20) = NULL,@imqoh varchar(20) = NULL,@imfreeqty varchar(20) = NULL as declare @uniqueId as int, @bmimname as nvarchar(250),@bmimtype as varchar(12),@bmimqty as float,@bmimmrp as varchar(20),@bmuc as decimal(15,2),@bmunittype as varchar(8),@trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float, @tpmfqoh as float, @tpmqoh as float, @tpmfreeqty as float BEGIN if @Action = '1' INSERT INTO TELRONO_BILLMODIFYTEMP(Bill_No, S_No, ItemName, Quantity, ItemType, MachName, MSession, SubFirm, Firm) select @Bill_No, TH_SNO, TH_PARTICULAR, TH_QUANTITY, TH_TripType, @MachName, @Session, @SubFirm, @Firm from TELRONO_TRIPHISTORY where TH_No = @Bill_No and TH_Type='BILL' and Session = @Session and SubFirm = @SubFirm and Firm = @Firm while EXISTS(select * from TELRONO_BILLMODIFYTEMP where Bill_No = @Bill_No and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm) begin select Top 1  @uniqueId = S_No,@bmimqty = CAST(replace(Quantity, ',', '') as float),@bmimname = ItemName,@bmimtype = ItemType from TELRONO_BILLMODIFYTEMP where Bill_No = @Bill_No and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm if Exists(select PRODUCTNAME from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type=@bmimtype) begin Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type = @bmimtype select @tpmqoh = @pmqoh + CAST(@bmimqty as Float) update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @bmimname and Type=@bmimtype DELETE FROM TELRONO_BILLMODIFYTEMP WHERE Bill_No = @Bill_No and S_No = @uniqueid and ItemName = @bmimname and ItemType=@bmimtype and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm end end end", con);
                        // This is the purchase counterpart: 'PURCHASE' lines pass through the
                        // shared PE scratch table, and each quantity is subtracted from QOH, so
                        // QOH 500 with a line of 40 becomes 460.
                        SqlCommand sp_manageprbmqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGEPRBMQOH] @Action nvarchar(20),@ReferenceNo nvarchar(25) = NULL,@POS_Code varchar(20) = NULL,@Location nvarchar(80) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@MachName varchar(55) = NULL ,@SameMRP varchar(12) = NULL, @imfqoh varchar(20) = NULL,@imqoh varchar(20) = NULL,@imfreeqty varchar(20) = NULL as declare @uniqueId as int, @bmimname as nvarchar(250),@bmimtype as varchar(12),@bmimqty as float,@bmimmrp as varchar(20),@bmuc as decimal(15,2),@bmunittype as varchar(8),@trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float, @tpmfqoh as float, @tpmqoh as float, @tpmfreeqty as float BEGIN if @Action = '1' INSERT INTO TELRONO_PEMODIFYTEMP(ReferenceNo, S_No, ItemName, Quantity, ItemType, MachName, MSession, SubFirm, Firm) select @ReferenceNo, TH_SNO, TH_PARTICULAR, TH_QUANTITY, TH_TripType, @MachName, @Session, @SubFirm, @Firm from TELRONO_TRIPHISTORY where TH_No = @ReferenceNo and TH_Type='PURCHASE' and Session = @Session and SubFirm=@SubFirm and Firm = @Firm while EXISTS(select * from TELRONO_PEMODIFYTEMP where ReferenceNo = @ReferenceNo and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm) begin select Top 1 @uniqueId=S_No, @bmimqty = CAST(replace(Quantity, ',', '') as float),@bmimname = ItemName,@bmimtype = ItemType from TELRONO_PEMODIFYTEMP where ReferenceNo = @ReferenceNo and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm if Exists(select PRODUCTNAME from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type=@bmimtype) begin Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type = @bmimtype  select @tpmqoh = @pmqoh - CAST(@bmimqty as Float)  update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @bmimname and Type=@bmimtype DELETE FROM TELRONO_PEMODIFYTEMP WHERE ReferenceNo = @ReferenceNo and S_No=@uniqueId and ItemName = @bmimname and ItemType=@bmimtype and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm end end end", con);
                        // For action '1' it adds @imqoh to the QOH of the product matched by name
                        // and type, so 100 plus 25 gives 125. When no product matches, the update
                        // changes no rows.
                        SqlCommand sp_managepurqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGEPRQOH] @Action nvarchar(20),@PARTICULARNAME nvarchar(250) = NULL,@Location nvarchar(80) = NULL,@Firm nvarchar(120) = NULL ,@SameMRP varchar(12) = NULL,@MRP nvarchar(20) = NULL, @imfqoh decimal(15,2) = NULL, @imqoh decimal(15,2) = NULL, @imfreeqty decimal(15,2) = NULL, @PARTICULARTYPE varchar(20) = NULL as declare @trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float,@tpmfqoh as float,@tpmqoh as float,@tpmfreeqty as float begin if @Action = '1' begin  Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE begin select @tpmqoh = @pmqoh + CAST(@imqoh as Float) end update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE end end", con);
                        // It works like SP_MANAGEPRQOH but subtracts, so QOH 100 less 25 gives 75.
                        SqlCommand sp_manageqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGEQOH] @Action nvarchar(20),@PARTICULARNAME nvarchar(250) = NULL,@Location nvarchar(80) = NULL,@Firm nvarchar(120) = NULL ,@SameMRP varchar(12) = NULL,@MRP nvarchar(20) = NULL, @imfqoh decimal(15,2) = NULL, @imqoh decimal(15,2) = NULL, @imfreeqty decimal(15,2) = NULL, @PARTICULARTYPE varchar(20) = NULL as declare @trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float,@tpmfqoh as float,@tpmqoh as float,@tpmfreeqty as float begin if @Action = '1' begin Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE begin select @tpmqoh = @pmqoh - CAST(@imqoh as Float) end update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE end end", con);
                        // Action '1' updates or inserts an active opening balance for a party,
                        // session and firm. Type 'Dr' puts the amount in OpnDebit and 0.00 in
                        // OpnCredit; any other type puts it in OpnCredit. Updates stamp OpnMDate
                        // and inserts stamp OpnDate with GETDATE(). Action '2' deletes the active
                        // row, and @result stays unset when there is nothing to delete.
                        SqlCommand sp_opnbalmaster = new SqlCommand("CREATE PROCEDURE [dbo].[SP_OPNBAL_MASTER] @Action nvarchar(20),@OpnType varchar(48) = NULL,@OpnPCode varchar(12) = NULL,@OpnPLocation varchar(48) = NULL,@OpnBalType varchar(8) = NULL,@OpnBal decimal(15,2) = NULL,@OpnSession varchar(12) = NULL,@OpnFirm varchar(120) = NULL, @result nvarchar(50) OUTPUT as if @Action = '1' begin if Exists(select OpnBalType from TELRONO_POPNBAL where OpnType = @OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OpnSession = @OpnSession and OPnFirm = @OpnFirm) begin if (@OpnBalType = 'Dr') Begin update TELRONO_POPNBAL set OpnPLocation=@OpnPLocation,OpnBalType = @OpnBalType,OpnDebit = @OpnBal,OpnCredit = 0.00,OpnMDate = GETDATE() where OpnType = @OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OpnSession = @OpnSession and OPnFirm = @OpnFirm end else Begin update TELRONO_POPNBAL set OpnPLocation=@OpnPLocation,OpnBalType = @OpnBalType,OpnDebit = 0.00,OpnCredit = @OpnBal,OpnMDate = GETDATE() where OpnType = @OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OpnSession = @OpnSession and OPnFirm = @OpnFirm End begin set @result = 'OPENING BALANCE SAVED SUCCESSFULLY' end end else begin if (@OpnBalType = 'Dr') Begin insert into TELRONO_POPNBAL(OpnType, OpnPCode, OpnPLocation, OpnBalType, OpnDebit, OpnCredit, OpnDate, OpnActive, OpnSession, OpnFirm)values(@OpnType, @OpnPCode, @OpnPLocation, @OpnBalType, @OpnBal, 0.00, GETDATE(), 'Active', @OpnSession, @OPnFirm) End else Begin insert into TELRONO_POPNBAL(OpnType, OpnPCode, OpnBalType, OpnDebit, OpnCredit, OpnDate, OpnActive, OpnSession, OpnFirm)values(@OpnType, @OpnPCode, @OpnBalType, 0.00, @OpnBal, GETDATE(), 'Active', @OpnSession, @OpnFirm) End begin set @result = 'OPENING BALANCE SAVED SUCCESSFULLY' end end end if @Action = '2' begin if Exists(select OpnBalType from TELRONO_POPNBAL where OpnType = @OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OpnSession = @OpnSession and OPnFirm = @OpnFirm) begin delete from TELRONO_POPNBAL where OpnType = @OpnType and OpnPCode = @OpnPCode and OpnActive = 'Active' and OpnSession = @OpnSession and OPnFirm = @OpnFirm begin set @result = 'OPENING BALANCE DELETED SUCCESSFULLY' end end end", con);
                        // Action '1' updates the party row with the given PartyId, or inserts one
                        // when none exists, and reports which through @result. PartyForm is
                        // written only by the insert.
                        SqlCommand sp_partymaster = new SqlCommand("CREATE PROCEDURE [dbo].[SP_PARTY_MASTER] @Action nvarchar(20) = NULL, @PartyId varchar(30) = NULL, @PartyName nvarchar(180) = NULL, @MobileNo varchar(13) = NULL,@Address varchar(85) = NULL,@City nvarchar(48) = NULL, @State nvarchar(48) = NULL, @Pincode varchar(7) = NULL, @Country nvarchar(48) = NULL, @AadharNo varchar(13) = NULL, @GSTIN varchar(18) = NULL, @PanNo varchar(12) = NULL, @GSTType varchar(20) = NULL, @CustomerType varchar(20) = NULL, @StateType varchar(15) = NULL, @GroupType varchar(48) = NULL, @SubGroupType varchar(48) = NULL,@LedgerLocation varchar(48)=NULL,@AccountName varchar(120) = NULL,@AccountNo varchar(40)= NULL,@IFSCCode varchar(20) = NULL, @Status varchar(13) = NULL, @PartyForm varchar(25) = NULL, @result nvarchar(50) output as if @Action = '1' begin if Exists(select PartyName from TELRONO_PARTYMASTER where PartyId = @PartyId) begin update TELRONO_PARTYMASTER set PartyName=@PartyName,MobileNo=@Mobileno,Address=@Address,City=@City,State=@State,Pincode=@Pincode,Country=@Country,AadharNo=@AadharNo,GSTIN=@GSTIN,PanNo=@PanNo,GSTType=@GSTType,CustomerType=@CustomerType,StateType=@StateType,GroupType=@GroupType,SubGroupType=@SubGroupType,LedgerLocation=@LedgerLocation,AccountName=@AccountName,AccountNo=@AccountNo,IFSCCode=@IFSCCode,Status=@Status where PartyId=@PartyId begin set @result = 'LEDGER UPDATED SUCCESSFULLY' end end else begin insert into TELRONO_PARTYMASTER(PartyId,PartyName,MobileNo,Address,City,State,Pincode,Country,AadharNo,GSTIN,PanNo,GSTType,CustomerType,StateType,GroupType,SubGroupType,LedgerLocation,AccountName,AccountNo,IFSCCode,Status,PartyForm)values(@PartyId,@PartyName,@MobileNo,@Address,@City,@State,@Pincode,@Country,@AadharNo,@GSTIN,@PanNo,@GSTType,@CustomerType,@StateType,@GroupType,@SubGroupType,@LedgerLocation,@AccountName,@AccountNo,@IFSCCode,@Status,@PartyForm) begin set @result = 'LEDGER CREATED SUCCESSFULLY' end end end", con);
                        // Action '1' updates or inserts a pre-transaction type keyed by its name,
                        // holding the table, column and flag values that callers pass to
                        // SP_CHECKTRANNO. Action '2' deletes it or reports that it does not exist.
                        SqlCommand sp_pretransactiontype_master = new SqlCommand("CREATE PROCEDURE [dbo].[SP_PRETRANSACTIONTYPE_MASTER] @Action varchar(20) = NULL,@PreTransaction_Type varchar(30) = NULL,@TrnType varchar(10) = NULL,@PrefixType varchar(5) = NULL,@CheckTableType varchar(50) = NULL,@CheckColumnType varchar(50) = NULL,@CheckColumnPos varchar(50) = NULL,@CheckColumnLoc varchar(50) = NULL,@CheckPos bit = NULL,@CheckLocation bit = NULL,@CheckSsn bit = NULL,@CheckSubFirm bit = NULL,@CheckFirm bit = NULL,@result nvarchar(50) output as if @Action = '1' begin if EXISTS(select PreTransaction_Type from TELRONO_PRETRANSACTIONTYPE where PreTransaction_Type = @PreTransaction_Type) begin update TELRONO_PRETRANSACTIONTYPE set TrnType = @TrnType,PrefixType = @PrefixType,CheckTableType = @CheckTableType,CheckColumnType = @CheckColumnType,CheckColumnPos = @CheckColumnPos,CheckColumnLoc = @CheckColumnLoc,CheckPos = @CheckPos,CheckLocation = @CheckLocation,CheckSsn = @CheckSsn,CheckSubFirm = @CheckSubFirm,CheckFirm = @CheckFirm where PreTransaction_Type = @PreTransaction_Type begin set @result = 'PRETRANSACTION TYPE RECORD UPDATED SUCCESSFULLY' end end else begin insert into TELRONO_PRETRANSACTIONTYPE(PreTransaction_Type, TrnType, PrefixType, CheckTableType, CheckColumnType, CheckColumnPos, CheckColumnLoc, CheckPos, CheckLocation, CheckSsn, CheckSubFirm, CheckFirm)values(@PreTransaction_Type, @TrnType, @PrefixType, @CheckTableType, @CheckColumnType, @CheckColumnPos, @CheckColumnLoc, @CheckPos, @CheckLocation, @CheckSsn, @CheckSubFirm, @CheckFirm) begin set @result = 'PRETRANSACTION TYPE RECORD SAVED SUCCESSFULLY' end end end if @Action = '2' begin if EXISTS(select PreTransaction_Type from TELRONO_PRETRANSACTIONTYPE where PreTransaction_Type = @PreTransaction_Type) begin delete from TELRONO_PRETRANSACTIONTYPE where PreTransaction_Type = @PreTransaction_Type begin set @result = 'PRETRANSACTION TYPE RECORD DELETED SUCCESSFULLY' end end else begin set @result = 'PRETRANSACTION TYPE RECORD DOES NOT EXIST' end end", con);
                        // It rolls a party's balance forward for a session. It reads the opening
                        // row, sums the party's ledger entries that are not status 'D' into debit
                        // and credit totals, and nets them against the opening amount. Opening Dr
                        // 1000 with debits 300 and credits 500: 1300 exceeds 500, so the result is
                        // Dr 800. Opening Cr 200 with debits 100 and credits 50: credits 250
                        // exceed 100, so the result is Cr 150. Equal totals come out as Cr 0.00.
                        SqlCommand sp_salessnopnbal = new SqlCommand("CREATE PROCEDURE [dbo].[SP_SSNOPNBAL] @Action nvarchar(20) = NULL, @OpnType nvarchar(48) = NULL,@OpnPCode varchar(25) = NULL,@OpnPOSCode varchar(15) = NULL, @OpnLocation varchar(80) = NULL, @OpnSession varchar(12) = NULL, @OpnNewSession varchar(12) = NULL, @OpnFirm varchar(120) = NULL, @FOpnBalType varchar(8) OUTPUT, @FOpnActive varchar(10) OUTPUT, @FASDebit numeric(15,2) OUTPUT, @FASCredit numeric(15,2) OUTPUT  as declare @GOpnActive as varchar(10), @GOpnSCCode as varchar(25), @GOpnBalType as varchar(8), @GOpnDebit as float, @GOpnCredit as float, @GASDebit as float, @GASCredit as float, @SumASDebit as float, @SumASCredit as float begin select  @GOpnActive = OpnActive, @GOpnBalType = OpnBalType, @GOpnDebit = OpnDebit,@GOpnCredit = OpnCredit from TELRONO_POPNBAL where OpnType=@OpnType and OpnPCode = @OpnPCode and OpnSession = @OpnSession and OpnFirm = @OpnFirm select @GASDebit = ISNULL((SUM (CASE WHEN DrLedgerId=@OpnPCode then (CASE WHEN LedgerEntryType='RECEIPT' or LedgerEntryType='CONTRA' then (ISNULL(convert(DECIMAL(18, 2), LedgerDebitAmount), 0)) ELSE (ISNULL(convert(DECIMAL(18, 2), LedgerCreditAmount), 0)) END) ELSE (CASE WHEN CrLedgerId=@OpnPCode or LedgerEntryType='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), LedgerDebitAmount), 0)) ELSE (ISNULL(convert(DECIMAL(18, 2), LedgerCreditAmount), 0)) END) END)),0), @GASCredit = ISNULL((SUM (CASE WHEN DrLedgerId=@OpnPCode then (CASE WHEN LedgerEntryType='RECEIPT' or LedgerEntryType='CONTRA' then (ISNULL(convert(DECIMAL(18, 2), LedgerCreditAmount), 0)) ELSE (ISNULL(convert(DECIMAL(18, 2), LedgerDebitAmount), 0)) END) ELSE (CASE WHEN CrLedgerId=@OpnPCode or LedgerEntryType='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), LedgerCreditAmount), 0)) ELSE (ISNULL(convert(DECIMAL(18, 2), LedgerDebitAmount), 0)) END) END)),0) from TELRONO_MISCELLANEOUSENTRY  where (DrLedgerId  = @OpnPCode or CrLedgerId = @OpnPCode) and Status<>'D' and Session=@OpnSession and Firm = @OpnFirm if @GOpnBalType='Dr' begin select @SumASDebit = @GOpnDebit+@GASDebit if @SumASDebit>@GASCredit begin select @FASDebit=@SumASDebit-@GASCredit select @FASCredit=0.00 select @FOpnBalType='Dr' select @FOpnActive=@GOpnActive end else begin select @FASDebit=0.00 select @FASCredit=@GASCredit-@SumASDebit select @FOpnBalType='Cr' select @FOpnActive=@GOpnActive end end else begin select @SumASDebit = @GASDebit select @SumASCredit=@GOpnCredit+@GASCredit if @SumASDebit>@SumASCredit begin select @FASDebit=@SumASDebit-@SumASCredit select @FASCredit=0.00 select @FOpnBalType='Dr' select @FOpnActive=@GOpnActive end else begin select @FASDebit=0.00 select @FASCredit=@SumASCredit-@SumASDebit select @FOpnBalType='Cr' select @FOpnActive=@GOpnActive end end end", con);
                        // This returns the current SR reference number, scoped by session,
                        // sub-firm and firm like the receipt series, without changing it.
                        SqlCommand sp_getsrrecreceriptsseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETSRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // This advances the SR reference number. The 'SR-' row seeded above makes
                        // the first call return 'SR-1'.
                        SqlCommand sp_getcurrsrrecreceriptsseries = new SqlCommand("CREATE PROCEDURE [dbo].[GETCURRSRREFERENCESERIES] @Transaction_Description VARCHAR(20) = NULL,@Transaction_Location nvarchar(30) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@CurrNo nvarchar(20) OUTPUT AS declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint RETRY: BEGIN TRANSACTION BEGIN TRY SELECT @CurrNo=Prefix+Reference_No FROM TELRONO_TRANSACTION WHERE Transaction_Description=@Transaction_Description and Session=@Session and SubFirm=@SubFirm and Firm=@Firm SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 if Len(@numericvalue1) = 1 begin select @fref = @numval1 end else begin if Len(@numval1)>Len(@numericvalue1) begin select @fref = @numval1 end else begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) end end UPDATE TELRONO_TRANSACTION SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Session = @Session and SubFirm=@SubFirm and Firm = @Firm COMMIT TRANSACTION END TRY BEGIN CATCH PRINT 'Rollback Transaction' ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 BEGIN WAITFOR DELAY '00:00:00.05' GOTO RETRY END END CATCH", con);
                        // For action '1' it subtracts @imqoh from the product's QOH, with the same
                        // arithmetic as SP_MANAGEQOH.
                        SqlCommand sp_managesrqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGESRQOH] @Action nvarchar(20),@PARTICULARNAME nvarchar(250) = NULL,@Location nvarchar(80) = NULL,@Firm nvarchar(120) = NULL ,@SameMRP varchar(12) = NULL,@MRP nvarchar(20) = NULL, @imfqoh decimal(15,2) = NULL, @imqoh decimal(15,2) = NULL, @imfreeqty decimal(15,2) = NULL, @PARTICULARTYPE varchar(20) = NULL as declare @trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float,@tpmfqoh as float,@tpmqoh as float,@tpmfreeqty as float begin if @Action = '1' begin  Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE begin select @tpmqoh = @pmqoh - CAST(@imqoh as Float) end update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @PARTICULARNAME and TYPE = @PARTICULARTYPE end end", con);
                        // 'SALE' lines are copied into the same PE scratch table the purchase
                        // procedure uses, and their quantities are added back to QOH one row at a
                        // time.
                        SqlCommand sp_managesrbmqoh = new SqlCommand("CREATE PROCEDURE [dbo].[SP_MANAGESRBMQOH] @Action nvarchar(20),@ReferenceNo nvarchar(25) = NULL,@POS_Code varchar(20) = NULL,@Location nvarchar(80) = NULL,@Session nvarchar(20) = NULL,@SubFirm nvarchar(120) = NULL,@Firm nvarchar(120) = NULL,@MachName varchar(55) = NULL ,@SameMRP varchar(12) = NULL, @imfqoh varchar(20) = NULL,@imqoh varchar(20) = NULL,@imfreeqty varchar(20) = NULL as declare @uniqueId as int, @bmimname as nvarchar(250),@bmimtype as varchar(12),@bmimqty as float,@bmimmrp as varchar(20),@bmuc as decimal(15,2),@bmunittype as varchar(8),@trackinv as bit,@pmfqoh as float, @pmqoh as float, @pmfreeqty as float, @tpmfqoh as float, @tpmqoh as float, @tpmfreeqty as float BEGIN if @Action = '1' INSERT INTO TELRONO_PEMODIFYTEMP(ReferenceNo, S_No, ItemName, Quantity, ItemType, MachName, MSession, SubFirm, Firm) select @ReferenceNo, TH_SNO, TH_PARTICULAR, TH_QUANTITY, TH_TripType, @MachName, @Session, @SubFirm, @Firm from TELRONO_TRIPHISTORY where TH_No = @ReferenceNo and TH_Type='SALE' and Session = @Session and SubFirm=@SubFirm and Firm = @Firm while EXISTS(select * from TELRONO_PEMODIFYTEMP where ReferenceNo = @ReferenceNo and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm) begin select Top 1 @uniqueId=S_No, @bmimqty = CAST(replace(Quantity, ',', '') as float),@bmimname = ItemName,@bmimtype = ItemType from TELRONO_PEMODIFYTEMP where ReferenceNo = @ReferenceNo and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm if Exists(select PRODUCTNAME from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type=@bmimtype) begin Select @pmqoh = CAST(replace(QOH, ',', '') as Float) from TELRONO_PRODUCTMASTER where PRODUCTNAME = @bmimname and Type = @bmimtype  select @tpmqoh = @pmqoh + CAST(@bmimqty as Float)  update TELRONO_PRODUCTMASTER set QOH = @tpmqoh where PRODUCTNAME = @bmimname and Type=@bmimtype DELETE FROM TELRONO_PEMODIFYTEMP WHERE ReferenceNo = @ReferenceNo and S_No=@uniqueId and ItemName = @bmimname and ItemType=@bmimtype and MachName = @MachName and MSession = @Session and SubFirm=@SubFirm and Firm = @Firm end end end", con);
                        #endregion

                        #region execute create and default commands
                        // One open of con runs, in order, the table creates, the synonyms, the
                        // seed inserts and the procedure creates. The seed inserts have to come
                        // after the tables they fill. A failure partway stops the sequence and
                        // leaves what already ran in place.
                        con.Open();
                        create_autoenroll.ExecuteNonQuery();
                        create_billmodifytemp.ExecuteNonQuery();
                        create_caquery.ExecuteNonQuery();
                        create_createuser.ExecuteNonQuery();
                        create_daybooktype.ExecuteNonQuery();
                        create_drivermaster.ExecuteNonQuery();
                        create_employeeattendance.ExecuteNonQuery();
                        create_empss.ExecuteNonQuery();
                        create_entity.ExecuteNonQuery();
                        create_firm.ExecuteNonQuery();
                        create_form.ExecuteNonQuery();
                        create_fuelmaster.ExecuteNonQuery();
                        create_FREETH.ExecuteNonQuery();
                        create_groupmaster.ExecuteNonQuery();
                        create_headerfooter.ExecuteNonQuery();
                        create_locmast.ExecuteNonQuery();
                        create_login.ExecuteNonQuery();
                        create_particular.ExecuteNonQuery();
                        create_partymaster.ExecuteNonQuery();
                        create_opbillmodifytemp.ExecuteNonQuery();
                        create_pertmast.ExecuteNonQuery();
                        create_permitsubtype.ExecuteNonQuery();
                        create_POPNBAL.ExecuteNonQuery();
                        create_pretransactiontype.ExecuteNonQuery();
                        create_productmaster.ExecuteNonQuery();
                        create_roundoff.ExecuteNonQuery();
                        create_routemast.ExecuteNonQuery();
                        create_runningdate.ExecuteNonQuery();
                        create_salaryconfig.ExecuteNonQuery();
                        create_session.ExecuteNonQuery();
                        create_settbillmaster.ExecuteNonQuery();
                        create_settlementmaster.ExecuteNonQuery();
                        create_subgroupmaster.ExecuteNonQuery();
                        create_taxcode.ExecuteNonQuery();
                        create_taxstructure.ExecuteNonQuery();
                        create_thpumpprdetail.ExecuteNonQuery();
                        create_transaction.ExecuteNonQuery();
                        create_triphistory.ExecuteNonQuery();
                        create_typeid.ExecuteNonQuery();
                        create_userpermission.ExecuteNonQuery();
                        create_vehiclemasterv2.ExecuteNonQuery();
                        create_vehtype.ExecuteNonQuery();
                        create_yearmast.ExecuteNonQuery();
                        create_serverinfo.ExecuteNonQuery();
                        create_miscentry.ExecuteNonQuery();
                        create_workorder.ExecuteNonQuery();
                        create_workorderpayment.ExecuteNonQuery();
                        create_firmfinyear.ExecuteNonQuery();
                        // For each of the 16 listed names, a synonym with a second prefix is
                        // created that points at the table of the same name, so queries can use
                        // either name. ORGANIZATION in this list is the table created at the start
                        // of the try.
                        foreach (string table in new[] { "CREATEUSER", "DRIVERMASTER", "EMPSS", "FIRM", "LOCATION", "LOGIN", "MISCELLANEOUSENTRY", "ORGANIZATION", "PARTYMASTER", "POPNBAL", "PRODUCTMASTER", "SETTBILLMASTER", "TAXSTRUCTURE", "THPUMPPRDETAIL", "TRIPHISTORY", "VEHICLEMASTER" })
                        {
                            new SqlCommand("CREATE SYNONYM PCSNP_" + table + " FOR TELRONO_" + table, con).ExecuteNonQuery();
                        }
                        // The seed rows run next: the run date, the session, the server record,
                        // the rounding default and the six numbering rows.
                        create_runningdates.ExecuteNonQuery();
                        fy.ExecuteNonQuery();
                        server.ExecuteNonQuery();
                        roundingoff.ExecuteNonQuery();
                        trans1.ExecuteNonQuery();
                        trans2.ExecuteNonQuery();
                        trans3.ExecuteNonQuery();
                        trans4.ExecuteNonQuery();
                        trans5.ExecuteNonQuery();
                        trans6.ExecuteNonQuery();
                        // Procedure creates come last. A CREATE PROCEDURE throws a SqlException if
                        // a procedure of that name already exists.
                        sp_callsmsapi.ExecuteNonQuery();
                        sp_callsmstext.ExecuteNonQuery();
                        sp_checkduplicateslipno.ExecuteNonQuery();
                        sp_getarrecreceriptsseries.ExecuteNonQuery();
                        sp_getaspaymentseries.ExecuteNonQuery();
                        sp_getbankentryseries.ExecuteNonQuery();
                        sp_getbankseries.ExecuteNonQuery();
                        sp_getbillseries.ExecuteNonQuery();
                        sp_getcontraseries.ExecuteNonQuery();
                        sp_getcurrarrecreceriptseries.ExecuteNonQuery();
                        sp_getcurrasreceiptseries.ExecuteNonQuery();
                        sp_getcurrbankentryseries.ExecuteNonQuery();
                        sp_getcurrbankseries.ExecuteNonQuery();
                        sp_getcurrbillseries.ExecuteNonQuery();
                        sp_getcurrcontraseries.ExecuteNonQuery();
                        sp_getcurrdaybookseries.ExecuteNonQuery();
                        sp_getcuremployeeseries.ExecuteNonQuery();
                        sp_getcurrinwardtripseries.ExecuteNonQuery();
                        sp_getcurrirreferenceseries.ExecuteNonQuery();
                        sp_getcurrmaintenanceseries.ExecuteNonQuery();
                        sp_getcurrpartyseries.ExecuteNonQuery();
                        sp_getcurrpaymentseries.ExecuteNonQuery();
                        sp_getcurrprreferenceseries.ExecuteNonQuery();
                        sp_getcurrreceiptseries.ExecuteNonQuery();
                        sp_getcurrtripseries.ExecuteNonQuery();
                        sp_getdaybookseries.ExecuteNonQuery();
                        sp_getemployeeseries.ExecuteNonQuery();
                        sp_getinwardtripseries.ExecuteNonQuery();
                        sp_getirreferenceseries.ExecuteNonQuery();
                        sp_getmaintenanceseries.ExecuteNonQuery();
                        sp_getpartyseries.ExecuteNonQuery();
                        sp_getpaymentseries.ExecuteNonQuery();
                        sp_getprreferenceseries.ExecuteNonQuery();
                        sp_getreceiptseries.ExecuteNonQuery();
                        sp_gettripseries.ExecuteNonQuery();
                        sp_ithsearch.ExecuteNonQuery();
                        sp_ledgerexist.ExecuteNonQuery();
                        sp_opnbalsearch.ExecuteNonQuery();
                        sp_checktranno.ExecuteNonQuery();
                        sp_ledgerkeyup.ExecuteNonQuery();
                        sp_managebbmqoh.ExecuteNonQuery();
                        sp_manageprbmqoh.ExecuteNonQuery();
                        sp_managepurqoh.ExecuteNonQuery();
                        sp_manageqoh.ExecuteNonQuery();
                        sp_opnbalmaster.ExecuteNonQuery();
                        sp_partymaster.ExecuteNonQuery();
                        sp_pretransactiontype_master.ExecuteNonQuery();
                        sp_salessnopnbal.ExecuteNonQuery();
                        sp_getsrrecreceriptsseries.ExecuteNonQuery();
                        sp_getcurrsrrecreceriptsseries.ExecuteNonQuery();
                        sp_managesrqoh.ExecuteNonQuery();
                        sp_managesrbmqoh.ExecuteNonQuery();
                        // con closes here. The mail text is built next, the license work then uses
                        // oconn, and con is reopened afterwards for the organization and login
                        // inserts.
                        con.Close();
                        #endregion

                        #region mailmergeprep
                        // next is 30 days from now as dd/MM/yyyy text. It becomes the encrypted
                        // expiry in the organization and AUTOENROLL rows and, parsed back, the
                        // LICENSE_ACTIVE expiry.
                        DateTime sys = System.DateTime.Now;
                        DateTime ss = sys.AddDays(30);
                        string next = ss.ToString("dd/MM/yyyy");
                        // next1 is 2365 days from now in the same format. It is stored unencrypted
                        // as the Admin row's Expiry_Date.
                        DateTime adh = System.DateTime.Now;
                        DateTime adhnext = adh.AddDays(2365);
                        string next1 = adhnext.ToString("dd/MM/yyyy");
                        // This is the fixed recipient of the registration notice built in MSG_1.
                        string TO_EMAILID = "registrations@vendor.example";
                        // The user's own email text is passed as the first argument to
                        // SENDMAIL.SendEmail, together with MSG and MSG_2.
                        string FROM_EMAILID = txtEMAIL.Text.ToString();
                        string SUBJECT = "New LMS Organization Registered";
                        string MSG = "ENTRY MANAGEMENT SOFTWARE SUPERVISOR ID & SUPERVISOR PASSWORD";
                        // The notice combines company code, firm, address, city, office phone,
                        // fax, email and supervisor id with the processor id, the disk id, the
                        // mpid field and the plain enroll string.
                        string MSG_1 = "Company Code:" + @company_code + " Company Name:" + txtFIRM.Text.Trim() + " Address:" + txtADDRESS1.Text.Trim() + "," + txtADDRESS2.Text.Trim() + " City:" + cmbCITY.Text.Trim() + " Phone No." + txtMOBNOO.Text.Trim() + " Fax No." + txtFAX.Text.Trim() + " Email Id:" + txtEMAIL.Text.Trim() + " Supervisor Id:" + txtSUPERUID.Text.Trim() + " Processor Id:" + pid + " Harddisk Id:" + hdid + " Physical Address:" + mpid + " Enroll No. :" + enroll;
                        // The user's message holds the supervisor id and the password as typed,
                        // trimmed but not encrypted.
                        string MSG_2 = "Company Name  :" + txtFIRM.Text.Trim() + " Supervisor-Id  :" + txtSUPERUID.Text.Trim() + " Supervisor Password  :" + txtSUPERPWD.Text.Trim();
                        #endregion

                        #region insertCommand
                        // In the organization row, contact and address fields come from the form
                        // and TIN_No takes the GSTIN text. Supervisor_PWD gets the encrypted
                        // password, User_Level 'T', and Expiry_Date the encrypted 30-day date.
                        string insertquery = "insert into TELRONO_ORGANIZATION(Organization_Name,Contact_Person,Location,Address,Address1,City,State,Country,Pincode,Phone_No,Mobile_No,Fax_No,Email_Id,WebSite,TIN_No,CST_No,Supervisor_UID,Supervisor_PWD,User_Level,Expiry_Date)values(@Organization_Name,@Contact_Person,@Location,@Address,@Address1,@City,@State,@Country,@Pincode,@Phone_No,@Mobile_No,@Fax_No,@Email_Id,@WebSite,@TIN_No,@CST_No,@Supervisor_UID,@Supervisor_PWD,@User_Level,@Expiry_Date)";
                        // The firm row copies the organization's contact and address values. Its
                        // Location and supervisor columns stay null.
                        string psinsertquery = "insert into TELRONO_FIRM(Organization_Name,Contact_Person,Address,Address1,City,State,Country,Pincode,Phone_No,Mobile_No,Fax_No,Email_Id,WebSite,TIN_No,CST_No)values(@Organization_Name,@Contact_Person,@Address,@Address1,@City,@State,@Country,@Pincode,@Phone_No,@Mobile_No,@Fax_No,@Email_Id,@WebSite,@TIN_No,@CST_No)";
                        // The supervisor login row gets the trimmed id, the encrypted password,
                        // type 'T', status 'Active', logged '0', and the contact person as user
                        // name.
                        string lginsertquery = "insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged,User_Name)values(@User_Id,@Password,@Type,@Status,@Logged,@User_NAme)";
                        SqlCommand insertCommand = new SqlCommand(insertquery, con);
                        SqlCommand psinsertCommand = new SqlCommand(psinsertquery, con);
                        SqlCommand lginsertCommand = new SqlCommand(lginsertquery, con);
                        // Each organization value is the trimmed form text, passed as a parameter
                        // rather than joined into the statement.
                        insertCommand.Parameters.AddWithValue("@Organization_Name", txtFIRM.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Contact_Person", txtCONTACTPERSON.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Address", txtADDRESS1.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Address1", txtADDRESS2.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@City", cmbCITY.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Country", cmbCountry.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Pincode", txtPINCODE.Text.Trim());
                        // Phone_No receives the office mobile and Mobile_No the residence mobile.
                        insertCommand.Parameters.AddWithValue("@Phone_No", txtMOBNOO.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Mobile_No", txtMOBNOR.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Fax_No", txtFAX.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Email_Id", txtEMAIL.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@WebSite", txtWEBSITE.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@TIN_No", txtGSTIN.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@CST_No", txtCST.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Supervisor_UID", txtSUPERUID.Text.Trim());
                        insertCommand.Parameters.AddWithValue("@Supervisor_PWD", encryptpwd);
                        insertCommand.Parameters.AddWithValue("@User_Level", "T");
                        // Expiry_Date stores the encrypted form of the 30-day dd/MM/yyyy text, not
                        // the text itself.
                        insertCommand.Parameters.AddWithValue("@Expiry_Date", EDDate.Encrypt(next));
                        psinsertCommand.Parameters.AddWithValue("@Organization_Name", txtFIRM.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Contact_Person", txtCONTACTPERSON.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Address", txtADDRESS1.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Address1", txtADDRESS2.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@City", cmbCITY.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Country", cmbCountry.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Pincode", txtPINCODE.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Phone_No", txtMOBNOO.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Mobile_No", txtMOBNOR.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Fax_No", txtFAX.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@Email_Id", txtEMAIL.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@WebSite", txtWEBSITE.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@TIN_No", txtGSTIN.Text.Trim());
                        psinsertCommand.Parameters.AddWithValue("@CST_No", txtCST.Text.Trim());
                        // User_Id is the trimmed supervisor id, the same value stored as
                        // Supervisor_UID in the organization row.
                        lginsertCommand.Parameters.AddWithValue("@User_Id", txtSUPERUID.Text.Trim());
                        lginsertCommand.Parameters.AddWithValue("@Password", encryptpwd);
                        lginsertCommand.Parameters.AddWithValue("@Type", "T");
                        lginsertCommand.Parameters.AddWithValue("@Status", "Active");
                        lginsertCommand.Parameters.AddWithValue("@Logged", "0");
                        lginsertCommand.Parameters.AddWithValue("@User_Name", txtCONTACTPERSON.Text.Trim());
                        // phars is the encrypted form of a fixed user id. It becomes
                        // Supervisor_UID of the Admin organization row and User_Id of the Admin
                        // login row.
                        string phars = EDPassword.Encrypt("ADMIN_USER_ID_PLACEHOLDER");
                        // This is a second organization row at level 'Admin', with fixed contact
                        // values, the encrypted fixed id and password, and next1 as a plain
                        // expiry. Firm and location are joined into the text with single quotes
                        // doubled; the other values are produced in code.
                        SqlCommand insertCommand1 = new SqlCommand("insert into TELRONO_ORGANIZATION(Organization_Name,Location,Contact_Person,Email_Id,Supervisor_UID,Supervisor_PWD,User_Level,Expiry_Date)values('" + txtFIRM.Text.Trim().Replace("'", "''") + "','" + txtLOCATION.Text.Trim().Replace("'", "''") + "','TELRONO','support@vendor.example','" + phars + "','" + adminpwd + "','Admin','" + next1 + "')", con);

                        // The Admin login row uses the same encrypted id and password; only the
                        // user name is passed as a parameter.
                        SqlCommand lginsertCommand1 = new SqlCommand("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged,User_Name)values('" + phars + "','" + adminpwd + "','Admin','Active','0',@User_Name)", con);
                        // The contact person also becomes the Admin login's user name.
                        lginsertCommand1.Parameters.AddWithValue("@User_Name", txtCONTACTPERSON.Text.Trim());
                        #endregion

                        #region select enroll password
                        // oconn is a second connection, separate from con, and LICENSE_ACTIVE is
                        // read and written through it.
                        oconn.Open();
                        // A license row matches only when software type, enroll, machine name
                        // mname, location and firm all agree.
                        string readerquery = "select MachineName from LICENSE_ACTIVE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                        cmdLICENSEACTIVE = new SqlCommand(readerquery, oconn);
                        cmdLICENSEACTIVE.Parameters.AddWithValue("@SoftwareType", "LMS");
                        cmdLICENSEACTIVE.Parameters.AddWithValue("@LicenseNo", enroll);
                        cmdLICENSEACTIVE.Parameters.AddWithValue("@MachineName", mname);
                        cmdLICENSEACTIVE.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        cmdLICENSEACTIVE.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        // readerEnroll is a shared field that holds the reader after this call.
                        readerEnroll = cmdLICENSEACTIVE.ExecuteReader();
                        // HasRows is read before oconn closes, because closing the connection also
                        // ends the reader. The bool carries the answer past the close.
                        bool enrollExists = readerEnroll != null && readerEnroll.HasRows == true;
                        oconn.Close();
                        #endregion

                        #region if-else loop storing enroll in ACTIVE
                        // An existing matching row is updated; otherwise a new installation row is
                        // inserted.
                        if (enrollExists)
                        {
                            // The update matches on machine name, location, firm and software
                            // type, not on the license number. It sets the license number, the
                            // active flag, the contact details and pwd.
                            SqlCommand cmdLICENSEUPDATE = new SqlCommand("update LICENSE_ACTIVE set LicenseNo=@Licenseno,Active=@Active,UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                            //define for update command
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@LicenseNo", enroll);
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@Active", "True");
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@UEmail", txtEMAIL.Text.Trim());
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@UMobileNoO", txtMOBNOO.Text.Trim());
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@UMobileNoR", txtMOBNOR.Text.Trim());
                            // UPwdb takes the value of the pwd field in both the update and the
                            // insert.
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@UPwdb", pwd);
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@MachineName", mname);
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                            cmdLICENSEUPDATE.Parameters.AddWithValue("@SoftwareType", "LMS");
                            oconn.Open();
                            cmdLICENSEUPDATE.ExecuteNonQuery();
                            oconn.Close();
                        }
                        else
                        {
                            //DEFINE SQLCOMMAND
                            SqlCommand cmdLICENSEACTIVE1 = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,Type,SoftwareType,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb)values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays,@Type,@SoftwareType, @LicenseNo, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive,@ActiveUser,@LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb)", oconn);

                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@MachineName", mname);
                            // Today's date is formatted as dd-MM-yyyy and parsed back with the
                            // invariant culture, which leaves a DateTime set to midnight.
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@InstallDate", DateTime.ParseExact((DateTime.Now).ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            // Convert.ToDateTime parses next with the current culture, which reads
                            // "dd/MM/yyyy" text correctly only where that culture puts the day
                            // first. The round trip that follows drops the time.
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@ExpiryDate", DateTime.ParseExact((Convert.ToDateTime(next)).ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            // A new installation gets fixed values: BegDays 7, type 'New
                            // Installation', amounts "0", Active "True" and the other flags
                            // "False".
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@BegDays", 7);
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@Type", "New Installation");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@SoftwareType", "LMS");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@LicenseNo", enroll);
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@TotalAmount", "0");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@PayAmount", "0");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@BalAmount", "0");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@Active", "True");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@ActiveFlash", "False");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@ActiveSms", "False");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@UActive", "False");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@ActiveUser", "False");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@LFTLIC", "False");
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@UEmail", txtEMAIL.Text.Trim());
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@UMobileNoO", txtMOBNOO.Text.Trim());
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@UMobileNoR", txtMOBNOR.Text.Trim());
                            cmdLICENSEACTIVE1.Parameters.AddWithValue("@UPwdb", pwd);
                            //open connection
                            oconn.Open();
                            //execute the query
                            cmdLICENSEACTIVE1.ExecuteNonQuery();
                            //close connection
                            oconn.Close();
                        }

                        #endregion
                        #region define INSERT TO AUTOENROLL TABLE
                        // AUTOENROLL is written through con with the encrypted enroll and literal
                        // values: BegDays '7', balance '0', and Status plus four flags, each set
                        // to EDIActive.Encrypt("False").
                        SqlCommand cmdAUTOENROLL = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC)values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,'" + 7 + "','" + encryptenroll + "','0','" + EDIActive.Encrypt("False") + "','" + EDIActive.Encrypt("False") + "','" + EDIActive.Encrypt("False") + "','" + EDIActive.Encrypt("False") + "','" + EDIActive.Encrypt("False") + "')", con);

                        cmdAUTOENROLL.Parameters.AddWithValue("@Firm", txtFIRM.Text.Trim());
                        cmdAUTOENROLL.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                        cmdAUTOENROLL.Parameters.AddWithValue("@Machine_Name", mname);
                        // InstallDate is plain dd/MM/yyyy text while ExpiryDate is encrypted, so
                        // the two columns hold different forms.
                        cmdAUTOENROLL.Parameters.AddWithValue("@InstallDate", (DateTime.Now).ToString("dd/MM/yyyy"));
                        cmdAUTOENROLL.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(next));
                        #endregion
                        #region open connection
                        //open connection
                        con.Open();
                        // The six inserts share one open of con: organization, firm and supervisor
                        // login first, then the Admin organization and login rows, then
                        // AUTOENROLL.
                        insertCommand.ExecuteNonQuery();
                        psinsertCommand.ExecuteNonQuery();
                        lginsertCommand.ExecuteNonQuery();
                        insertCommand1.ExecuteNonQuery();
                        lginsertCommand1.ExecuteNonQuery();
                        cmdAUTOENROLL.ExecuteNonQuery();
                        con.Close();
                        #endregion
                        // Mail is sent only after every database write has succeeded. An exception
                        // from either send still reaches the catch blocks, whose caption speaks of
                        // an existing organization even though the rows above are already stored.
                        SENDMAIL.SendEmail(FROM_EMAILID, MSG, MSG_2);
                        SendAdminMail.SendAdminEmail(TO_EMAILID, SUBJECT, MSG_1);
                        // After the confirmation, the save button is disabled, the contact fields
                        // and four labels are cleared and the supervisor boxes are disabled, so
                        // the form cannot be submitted again before the restart.
                        MessageBox.Show("ORGANIZATION REGISTERED SUCCESSFULLY");
                        btnSAVE.Enabled = false;
                        txtADDRESS1.Text = "";
                        txtADDRESS2.Text = "";
                        txtPINCODE.Text = "";
                        txtMOBNOO.Text = "";
                        txtMOBNOR.Text = "";
                        txtFAX.Text = "";
                        txtEMAIL.Text = "";
                        txtWEBSITE.Text = "";
                        txtSUPERUID.Enabled = false;
                        txtSUPERPWD.Enabled = false;
                        cmbCITY.Text = "";
                        label17.Text = "";
                        label18.Text = "";
                        label19.Text = "";
                        label20.Text = "";
                        // The short-date pattern is written again, with the key reopened into the
                        // same local variable.
                        key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                        key.SetValue("sShortDate", "dd/MM/yyyy");
                        // shutdown /r restarts Windows. It runs last, once the modal message box
                        // above has been dismissed.
                        Process.Start("ShutDown", "/r");
                    }
                    catch (SqlException ex)
                    {
                        // Database errors, including the CREATE TABLE failure when the
                        // organization table already exists, show the server's message under this
                        // caption.
                        MessageBox.Show(ex.Message, "Organization Already Exist", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)// for System Exception
                    {
                        // Any other exception, such as a Substring out of range or a null registry
                        // key, shows its message under the same caption.
                        MessageBox.Show(ex.Message, "Organization Already Exist", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    finally
                    {
                        #region close connection
                        // con is closed whatever happened; calling Close on an already closed
                        // SqlConnection does nothing.
                        con.Close();
                        #endregion
                    }
                }
            }
            else { MessageBox.Show("Net Connection not Available"); }       //if Internet Connection not available then show error
        }
    }
}
