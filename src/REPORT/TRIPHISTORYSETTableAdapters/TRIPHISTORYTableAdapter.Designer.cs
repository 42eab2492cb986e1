namespace ElviRel.REPORT.TRIPHISTORYSETTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class TRIPHISTORYTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public TRIPHISTORYTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TRIPHISTORY";
            tableMapping.ColumnMappings.Add("TH_ID", "TH_ID");
            tableMapping.ColumnMappings.Add("TH_No", "TH_No");
            tableMapping.ColumnMappings.Add("TH_ARReceiptNo", "TH_ARReceiptNo");
            tableMapping.ColumnMappings.Add("TH_RPInvoiceNo", "TH_RPInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_InwardInvoiceNo", "TH_InwardInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_Date", "TH_Date");
            tableMapping.ColumnMappings.Add("TH_VehicleNo", "TH_VehicleNo");
            tableMapping.ColumnMappings.Add("TH_HSNSAC", "TH_HSNSAC");
            tableMapping.ColumnMappings.Add("TH_VehicleType", "TH_VehicleType");
            tableMapping.ColumnMappings.Add("TH_VehicleProviderId", "TH_VehicleProviderId");
            tableMapping.ColumnMappings.Add("TH_VehicleProviderName", "TH_VehicleProviderName");
            tableMapping.ColumnMappings.Add("TH_VehPTripRate", "TH_VehPTripRate");
            tableMapping.ColumnMappings.Add("TH_DriverId", "TH_DriverId");
            tableMapping.ColumnMappings.Add("TH_DriverName", "TH_DriverName");
            tableMapping.ColumnMappings.Add("TH_LabourId", "TH_LabourId");
            tableMapping.ColumnMappings.Add("TH_LabourName", "TH_LabourName");
            tableMapping.ColumnMappings.Add("TH_HelperId", "TH_HelperId");
            tableMapping.ColumnMappings.Add("TH_HelperName", "TH_HelperName");
            tableMapping.ColumnMappings.Add("TH_LicenseNo", "TH_LicenseNo");
            tableMapping.ColumnMappings.Add("TH_Address", "TH_Address");
            tableMapping.ColumnMappings.Add("TH_MobileNo", "TH_MobileNo");
            tableMapping.ColumnMappings.Add("TH_TransporterName", "TH_TransporterName");
            tableMapping.ColumnMappings.Add("TH_BillToId", "TH_BillToId");
            tableMapping.ColumnMappings.Add("TH_PType", "TH_PType");
            tableMapping.ColumnMappings.Add("MFPartyId", "MFPartyId");
            tableMapping.ColumnMappings.Add("MFPartyName", "MFPartyName");
            tableMapping.ColumnMappings.Add("MTPartyId", "MTPartyId");
            tableMapping.ColumnMappings.Add("MTPartyName", "MTPartyName");
            tableMapping.ColumnMappings.Add("TH_FLocation", "TH_FLocation");
            tableMapping.ColumnMappings.Add("TH_PosId", "TH_PosId");
            tableMapping.ColumnMappings.Add("TH_POW", "TH_POW");
            tableMapping.ColumnMappings.Add("TH_TripType", "TH_TripType");
            tableMapping.ColumnMappings.Add("TH_FromWP", "TH_FromWP");
            tableMapping.ColumnMappings.Add("TH_ToWP", "TH_ToWP");
            tableMapping.ColumnMappings.Add("TH_TLocation", "TH_TLocation");
            tableMapping.ColumnMappings.Add("TH_Weight", "TH_Weight");
            tableMapping.ColumnMappings.Add("TH_UOM", "TH_UOM");
            tableMapping.ColumnMappings.Add("TH_PartyName", "TH_PartyName");
            tableMapping.ColumnMappings.Add("TH_TotTripAmt", "TH_TotTripAmt");
            tableMapping.ColumnMappings.Add("TH_DriverTripAmt", "TH_DriverTripAmt");
            tableMapping.ColumnMappings.Add("TH_MukadamName", "TH_MukadamName");
            tableMapping.ColumnMappings.Add("TH_MukadamAmt", "TH_MukadamAmt");
            tableMapping.ColumnMappings.Add("TH_MukadamBank", "TH_MukadamBank");
            tableMapping.ColumnMappings.Add("TH_MukadamAccNo", "TH_MukadamAccNo");
            tableMapping.ColumnMappings.Add("TH_MukadamSettType", "TH_MukadamSettType");
            tableMapping.ColumnMappings.Add("TH_NetBalance", "TH_NetBalance");
            tableMapping.ColumnMappings.Add("TH_ChallanPaper", "TH_ChallanPaper");
            tableMapping.ColumnMappings.Add("TH_TransportLR", "TH_TransportLR");
            tableMapping.ColumnMappings.Add("TH_WeightSlip", "TH_WeightSlip");
            tableMapping.ColumnMappings.Add("TH_VaraiPavti", "TH_VaraiPavti");
            tableMapping.ColumnMappings.Add("TH_ChallanRecDate", "TH_ChallanRecDate");
            tableMapping.ColumnMappings.Add("TH_ChallanPlace", "TH_ChallanPlace");
            tableMapping.ColumnMappings.Add("TH_ChallanRecBy", "TH_ChallanRecBy");
            tableMapping.ColumnMappings.Add("TH_TSBillNo", "TH_TSBillNo");
            tableMapping.ColumnMappings.Add("TH_TMaterial", "TH_TMaterial");
            tableMapping.ColumnMappings.Add("TH_RoyaltyType", "TH_RoyaltyType");
            tableMapping.ColumnMappings.Add("TH_RoyaltyAmount", "TH_RoyaltyAmount");
            tableMapping.ColumnMappings.Add("TH_TShift", "TH_TShift");
            tableMapping.ColumnMappings.Add("TH_BFLOCATION", "TH_BFLOCATION");
            tableMapping.ColumnMappings.Add("TH_BTLOCATION", "TH_BTLOCATION");
            tableMapping.ColumnMappings.Add("TH_SNO", "TH_SNO");
            tableMapping.ColumnMappings.Add("TH_PARTICULAR", "TH_PARTICULAR");
            tableMapping.ColumnMappings.Add("TH_SHORTNAME", "TH_SHORTNAME");
            tableMapping.ColumnMappings.Add("TH_SACCODE", "TH_SACCODE");
            tableMapping.ColumnMappings.Add("TH_TDAYTRIP", "TH_TDAYTRIP");
            tableMapping.ColumnMappings.Add("TH_DAYTRIP", "TH_DAYTRIP");
            tableMapping.ColumnMappings.Add("TH_CFT", "TH_CFT");
            tableMapping.ColumnMappings.Add("TH_TOTALCFT", "TH_TOTALCFT");
            tableMapping.ColumnMappings.Add("TRIPPARTICULAR", "TRIPPARTICULAR");
            tableMapping.ColumnMappings.Add("TH_MRP", "TH_MRP");
            tableMapping.ColumnMappings.Add("TH_RATE", "TH_RATE");
            tableMapping.ColumnMappings.Add("TH_QUANTITY", "TH_QUANTITY");
            tableMapping.ColumnMappings.Add("TH_TAXCODE", "TH_TAXCODE");
            tableMapping.ColumnMappings.Add("TH_DISCPER", "TH_DISCPER");
            tableMapping.ColumnMappings.Add("TH_DISCAMT", "TH_DISCAMT");
            tableMapping.ColumnMappings.Add("TH_AMOUNT", "TH_AMOUNT");
            tableMapping.ColumnMappings.Add("TH_TAX", "TH_TAX");
            tableMapping.ColumnMappings.Add("TH_TAXAMT", "TH_TAXAMT");
            tableMapping.ColumnMappings.Add("TH_NONTAXAMT", "TH_NONTAXAMT");
            tableMapping.ColumnMappings.Add("TH_TAXPER", "TH_TAXPER");
            tableMapping.ColumnMappings.Add("TH_SGSTPER", "TH_SGSTPER");
            tableMapping.ColumnMappings.Add("TH_SGSTAMT", "TH_SGSTAMT");
            tableMapping.ColumnMappings.Add("TH_CGSTPER", "TH_CGSTPER");
            tableMapping.ColumnMappings.Add("TH_CGSTAMT", "TH_CGSTAMT");
            tableMapping.ColumnMappings.Add("TH_ROUNDOFF", "TH_ROUNDOFF");
            tableMapping.ColumnMappings.Add("TH_DR", "TH_DR");
            tableMapping.ColumnMappings.Add("TH_CR", "TH_CR");
            tableMapping.ColumnMappings.Add("TH_CESSPER", "TH_CESSPER");
            tableMapping.ColumnMappings.Add("TH_CESSAMT", "TH_CESSAMT");
            tableMapping.ColumnMappings.Add("TH_PREVBALAMOUNT", "TH_PREVBALAMOUNT");
            tableMapping.ColumnMappings.Add("TH_BALAMOUNT", "TH_BALAMOUNT");
            tableMapping.ColumnMappings.Add("TH_ISTDS", "TH_ISTDS");
            tableMapping.ColumnMappings.Add("TH_TDSPER", "TH_TDSPER");
            tableMapping.ColumnMappings.Add("TH_TDSAMT", "TH_TDSAMT");
            tableMapping.ColumnMappings.Add("TH_ISFUEL", "TH_ISFUEL");
            tableMapping.ColumnMappings.Add("TH_FUELAMT", "TH_FUELAMT");
            tableMapping.ColumnMappings.Add("TH_PFUELAMT", "TH_PFUELAMT");
            tableMapping.ColumnMappings.Add("TH_IFUELAMT", "TH_IFUELAMT");
            tableMapping.ColumnMappings.Add("TH_ISDISC", "TH_ISDISC");
            tableMapping.ColumnMappings.Add("TH_TDSROUNDOFF", "TH_TDSROUNDOFF");
            tableMapping.ColumnMappings.Add("TH_GROSSAMOUNT", "TH_GROSSAMOUNT");
            tableMapping.ColumnMappings.Add("TH_CTBTYPE", "TH_CTBTYPE");
            tableMapping.ColumnMappings.Add("TH_ERTripRemark", "TH_ERTripRemark");
            tableMapping.ColumnMappings.Add("TH_CTB", "TH_CTB");
            tableMapping.ColumnMappings.Add("TH_CTBNO", "TH_CTBNO");
            tableMapping.ColumnMappings.Add("TH_CTI", "TH_CTI");
            tableMapping.ColumnMappings.Add("TH_CTINO", "TH_CTINO");
            tableMapping.ColumnMappings.Add("TH_REFCTI", "TH_REFCTI");
            tableMapping.ColumnMappings.Add("TH_FCTB", "TH_FCTB");
            tableMapping.ColumnMappings.Add("TH_FCTBNO", "TH_FCTBNO");
            tableMapping.ColumnMappings.Add("TH_TCTB", "TH_TCTB");
            tableMapping.ColumnMappings.Add("TH_TCTBNO", "TH_TCTBNO");
            tableMapping.ColumnMappings.Add("TH_ENTRYDATE", "TH_ENTRYDATE");
            tableMapping.ColumnMappings.Add("TH_FTripRate", "TH_FTripRate");
            tableMapping.ColumnMappings.Add("TH_TTripRate", "TH_TTripRate");
            tableMapping.ColumnMappings.Add("TH_THStatus", "TH_THStatus");
            tableMapping.ColumnMappings.Add("TH_SlipNo", "TH_SlipNo");
            tableMapping.ColumnMappings.Add("TH_OwnSlipNo", "TH_OwnSlipNo");
            tableMapping.ColumnMappings.Add("TH_AltSlipNo", "TH_AltSlipNo");
            tableMapping.ColumnMappings.Add("TH_TOTALWEIGHT", "TH_TOTALWEIGHT");
            tableMapping.ColumnMappings.Add("TH_GROSSWEIGHT", "TH_GROSSWEIGHT");
            tableMapping.ColumnMappings.Add("TH_NETWEIGHT", "TH_NETWEIGHT");
            tableMapping.ColumnMappings.Add("TH_INDATE", "TH_INDATE");
            tableMapping.ColumnMappings.Add("TH_INTIME", "TH_INTIME");
            tableMapping.ColumnMappings.Add("TH_OUTDATE", "TH_OUTDATE");
            tableMapping.ColumnMappings.Add("TH_OUTTIME", "TH_OUTTIME");
            tableMapping.ColumnMappings.Add("TH_EntryType", "TH_EntryType");
            tableMapping.ColumnMappings.Add("TH_Remark", "TH_Remark");
            tableMapping.ColumnMappings.Add("SubFirm", "SubFirm");
            tableMapping.ColumnMappings.Add("Firm", "Firm");
            tableMapping.ColumnMappings.Add("TH_THInwardInvoiceNo", "TH_THInwardInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_VehProTripRate", "TH_VehProTripRate");
            tableMapping.ColumnMappings.Add("TH_FPartyId", "TH_FPartyId");
            tableMapping.ColumnMappings.Add("TH_FPartyName", "TH_FPartyName");
            tableMapping.ColumnMappings.Add("THPUMPFLocation", "THPUMPFLocation");
            tableMapping.ColumnMappings.Add("TH_TripFRate", "TH_TripFRate");
            tableMapping.ColumnMappings.Add("TH_TPartyId", "TH_TPartyId");
            tableMapping.ColumnMappings.Add("TH_TPartyName", "TH_TPartyName");
            tableMapping.ColumnMappings.Add("THPUMPTLocation", "THPUMPTLocation");
            tableMapping.ColumnMappings.Add("TH_TripTRate", "TH_TripTRate");
            tableMapping.ColumnMappings.Add("TH_Material", "TH_Material");
            tableMapping.ColumnMappings.Add("TH_Shift", "TH_Shift");
            tableMapping.ColumnMappings.Add("TH_TotTrip", "TH_TotTrip");
            tableMapping.ColumnMappings.Add("TH_TripRate", "TH_TripRate");
            tableMapping.ColumnMappings.Add("TH_TripAmount", "TH_TripAmount");
            tableMapping.ColumnMappings.Add("THSLIPNO", "THSLIPNO");
            tableMapping.ColumnMappings.Add("TH_TripRemark", "TH_TripRemark");
            tableMapping.ColumnMappings.Add("TH_PumpId", "TH_PumpId");
            tableMapping.ColumnMappings.Add("TH_PumpName", "TH_PumpName");
            tableMapping.ColumnMappings.Add("TH_PumpPlace", "TH_PumpPlace");
            tableMapping.ColumnMappings.Add("TH_FuelType", "TH_FuelType");
            tableMapping.ColumnMappings.Add("TH_PumpBillNo", "TH_PumpBillNo");
            tableMapping.ColumnMappings.Add("TH_FuelDate", "TH_FuelDate");
            tableMapping.ColumnMappings.Add("TH_FuelQuantity", "TH_FuelQuantity");
            tableMapping.ColumnMappings.Add("TH_FuelRate", "TH_FuelRate");
            tableMapping.ColumnMappings.Add("TH_FuelAmount", "TH_FuelAmount");
            tableMapping.ColumnMappings.Add("TH_FuelRemark", "TH_FuelRemark");
            tableMapping.ColumnMappings.Add("TH_PRName", "TH_PRName");
            tableMapping.ColumnMappings.Add("TH_PRType", "TH_PRType");
            tableMapping.ColumnMappings.Add("TH_PRDate", "TH_PRDate");
            tableMapping.ColumnMappings.Add("TH_PRPlace", "TH_PRPlace");
            tableMapping.ColumnMappings.Add("TH_PRSett", "TH_PRSett");
            tableMapping.ColumnMappings.Add("TH_PRAmount", "TH_PRAmount");
            tableMapping.ColumnMappings.Add("TH_PRBank", "TH_PRBank");
            tableMapping.ColumnMappings.Add("TH_PRAccountNo", "TH_PRAccountNo");
            tableMapping.ColumnMappings.Add("TH_PRRemark", "TH_PRRemark");
            tableMapping.ColumnMappings.Add("TH_PumpPRStatus", "TH_PumpPRStatus");
            tableMapping.ColumnMappings.Add("TH_Type", "TH_Type");
            tableMapping.ColumnMappings.Add("TH_AddDate", "TH_AddDate");
            tableMapping.ColumnMappings.Add("TH_ModifyDate", "TH_ModifyDate");
            tableMapping.ColumnMappings.Add("TH_SubFirm", "TH_SubFirm");
            tableMapping.ColumnMappings.Add("TH_Firm", "TH_Firm");
            tableMapping.ColumnMappings.Add("DRIVERID", "DRIVERID");
            tableMapping.ColumnMappings.Add("DRIVERNAME", "DRIVERNAME");
            tableMapping.ColumnMappings.Add("DRIVERLICENSENO", "DRIVERLICENSENO");
            tableMapping.ColumnMappings.Add("DRIVERADDRESS", "DRIVERADDRESS");
            tableMapping.ColumnMappings.Add("DRIVERLICENSEVALIDDATE", "DRIVERLICENSEVALIDDATE");
            tableMapping.ColumnMappings.Add("DRIVERMOBILENO", "DRIVERMOBILENO");
            tableMapping.ColumnMappings.Add("DRIVERTYPE", "DRIVERTYPE");
            tableMapping.ColumnMappings.Add("DRIVERSTATUS", "DRIVERSTATUS");
            tableMapping.ColumnMappings.Add("PId", "PId");
            tableMapping.ColumnMappings.Add("PartyName", "PartyName");
            tableMapping.ColumnMappings.Add("MobileNo", "MobileNo");
            tableMapping.ColumnMappings.Add("Address", "Address");
            tableMapping.ColumnMappings.Add("City", "City");
            tableMapping.ColumnMappings.Add("State", "State");
            tableMapping.ColumnMappings.Add("Pincode", "Pincode");
            tableMapping.ColumnMappings.Add("Country", "Country");
            tableMapping.ColumnMappings.Add("AadharNo", "AadharNo");
            tableMapping.ColumnMappings.Add("GSTIN", "GSTIN");
            tableMapping.ColumnMappings.Add("PanNo", "PanNo");
            tableMapping.ColumnMappings.Add("GSTType", "GSTType");
            tableMapping.ColumnMappings.Add("CustomerType", "CustomerType");
            tableMapping.ColumnMappings.Add("StateType", "StateType");
            tableMapping.ColumnMappings.Add("Status", "Status");
            tableMapping.ColumnMappings.Add("BILLSETTID", "BILLSETTID");
            tableMapping.ColumnMappings.Add("SETTDBTYPE", "SETTDBTYPE");
            tableMapping.ColumnMappings.Add("SETTDBHEAD", "SETTDBHEAD");
            tableMapping.ColumnMappings.Add("SETTFORM", "SETTFORM");
            tableMapping.ColumnMappings.Add("SETTBILLNO", "SETTBILLNO");
            tableMapping.ColumnMappings.Add("SETTBILLPVID", "SETTBILLPVID");
            tableMapping.ColumnMappings.Add("SETTBILLDATE", "SETTBILLDATE");
            tableMapping.ColumnMappings.Add("SETTBILLMODE", "SETTBILLMODE");
            tableMapping.ColumnMappings.Add("SETTBILLAMOUNT", "SETTBILLAMOUNT");
            tableMapping.ColumnMappings.Add("SETTCHEQUE", "SETTCHEQUE");
            tableMapping.ColumnMappings.Add("SETTCHEQUEDATE", "SETTCHEQUEDATE");
            tableMapping.ColumnMappings.Add("SETTCHEQUEPASSDATE", "SETTCHEQUEPASSDATE");
            tableMapping.ColumnMappings.Add("SETTBANKID", "SETTBANKID");
            tableMapping.ColumnMappings.Add("SETTBANKNAME", "SETTBANKNAME");
            tableMapping.ColumnMappings.Add("SETTOBANKID", "SETTOBANKID");
            tableMapping.ColumnMappings.Add("SETTOBANKNAME", "SETTOBANKNAME");
            tableMapping.ColumnMappings.Add("SETTPAYMENTDATE", "SETTPAYMENTDATE");
            tableMapping.ColumnMappings.Add("SETTREMARK", "SETTREMARK");
            tableMapping.ColumnMappings.Add("SETTBILLSTATUS", "SETTBILLSTATUS");
            tableMapping.ColumnMappings.Add("SETTSUBFIRM", "SETTSUBFIRM");
            tableMapping.ColumnMappings.Add("SETTFIRM", "SETTFIRM");
            tableMapping.ColumnMappings.Add("OpnType", "OpnType");
            tableMapping.ColumnMappings.Add("OpnType1", "OpnType1");
            tableMapping.ColumnMappings.Add("OpnPCode", "OpnPCode");
            tableMapping.ColumnMappings.Add("OpnBalType", "OpnBalType");
            tableMapping.ColumnMappings.Add("OpnDebit", "OpnDebit");
            tableMapping.ColumnMappings.Add("OpnCredit", "OpnCredit");
            tableMapping.ColumnMappings.Add("OpnFirm", "OpnFirm");
            tableMapping.ColumnMappings.Add("OpnSession", "OpnSession");
            tableMapping.ColumnMappings.Add("OpnActive", "OpnActive");
            tableMapping.ColumnMappings.Add("OpnDate", "OpnDate");
            tableMapping.ColumnMappings.Add("OpnMDate", "OpnMDate");
            tableMapping.ColumnMappings.Add("VEHICLEID", "VEHICLEID");
            tableMapping.ColumnMappings.Add("VEHICLENO", "VEHICLENO");
            tableMapping.ColumnMappings.Add("VEHICLETYPE", "VEHICLETYPE");
            tableMapping.ColumnMappings.Add("VEHICLEOWNER", "VEHICLEOWNER");
            tableMapping.ColumnMappings.Add("VOCONTACT", "VOCONTACT");
            tableMapping.ColumnMappings.Add("CHKVRD", "CHKVRD");
            tableMapping.ColumnMappings.Add("VRDATE", "VRDATE");
            tableMapping.ColumnMappings.Add("RVALID", "RVALID");
            tableMapping.ColumnMappings.Add("CHKIRD", "CHKIRD");
            tableMapping.ColumnMappings.Add("INSREGDATE", "INSREGDATE");
            tableMapping.ColumnMappings.Add("INSVALID", "INSVALID");
            tableMapping.ColumnMappings.Add("CHKPRD", "CHKPRD");
            tableMapping.ColumnMappings.Add("POLLUTIONREGDATE", "POLLUTIONREGDATE");
            tableMapping.ColumnMappings.Add("POLLUTIONVALID", "POLLUTIONVALID");
            tableMapping.ColumnMappings.Add("CHKRTRD", "CHKRTRD");
            tableMapping.ColumnMappings.Add("ROADTAXREGDATE", "ROADTAXREGDATE");
            tableMapping.ColumnMappings.Add("ROADTAXVALID", "ROADTAXVALID");
            tableMapping.ColumnMappings.Add("VEHPERMITTYPE", "VEHPERMITTYPE");
            tableMapping.ColumnMappings.Add("VEHPERMITSUBTYPE", "VEHPERMITSUBTYPE");
            tableMapping.ColumnMappings.Add("CHKPVD", "CHKPVD");
            tableMapping.ColumnMappings.Add("PERMITDATE", "PERMITDATE");
            tableMapping.ColumnMappings.Add("VEHICLESTATUS", "VEHICLESTATUS");
            tableMapping.ColumnMappings.Add("SalEmp_Id", "SalEmp_Id");
            tableMapping.ColumnMappings.Add("SalEmp_Name", "SalEmp_Name");
            tableMapping.ColumnMappings.Add("Sal_Month", "Sal_Month");
            tableMapping.ColumnMappings.Add("Sal_MonthDigit", "Sal_MonthDigit");
            tableMapping.ColumnMappings.Add("Sal_Year", "Sal_Year");
            tableMapping.ColumnMappings.Add("SalEmp_Desg", "SalEmp_Desg");
            tableMapping.ColumnMappings.Add("SalEmp_BS", "SalEmp_BS");
            tableMapping.ColumnMappings.Add("SalEmp_DA", "SalEmp_DA");
            tableMapping.ColumnMappings.Add("SalEmp_HRA", "SalEmp_HRA");
            tableMapping.ColumnMappings.Add("SalEmp_CA", "SalEmp_CA");
            tableMapping.ColumnMappings.Add("SalEmp_MA", "SalEmp_MA");
            tableMapping.ColumnMappings.Add("SalEmp_SA", "SalEmp_SA");
            tableMapping.ColumnMappings.Add("SalEmp_ProTax", "SalEmp_ProTax");
            tableMapping.ColumnMappings.Add("SalEmp_TDS", "SalEmp_TDS");
            tableMapping.ColumnMappings.Add("SalEmp_EPF", "SalEmp_EPF");
            tableMapping.ColumnMappings.Add("Sal_Date", "Sal_Date");
            tableMapping.ColumnMappings.Add("Sal_Status", "Sal_Status");
            tableMapping.ColumnMappings.Add("Sal_Session", "Sal_Session");
            tableMapping.ColumnMappings.Add("Sal_SubFirm", "Sal_SubFirm");
            tableMapping.ColumnMappings.Add("Sal_Firm", "Sal_Firm");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = ElviRel.Properties.Settings.Default.TMSCONN;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT       PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_" +
    "ARReceiptNo,PCSNP_TRIPHISTORY.TH_RPInvoiceNo,PCSNP_TRIPHISTORY.TH_InwardInvoice" +
    "No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY" +
    ".TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleType,PCSNP_TRIPHISTORY.TH_VehicleProvid" +
    "erId,PCSNP_TRIPHISTORY.TH_VehicleProviderName,PCSNP_TRIPHISTORY.TH_VehPTripRate" +
    ",PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTOR" +
    "Y.TH_LabourId,PCSNP_TRIPHISTORY.TH_LabourName,PCSNP_TRIPHISTORY.TH_HelperId,PCSN" +
    "P_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, \r\n                " +
    "         PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_" +
    "TRIPHISTORY.TH_TransporterName,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY." +
    "TH_PType,PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId,PCSNP_TRIPHISTORY.TH_FPartyN" +
    "ame as MFPartyName ,PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId,PCSNP_TRIPHISTORY" +
    ".TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_FLocation,PCSNP_TRIPHISTORY." +
    "TH_PosId,PCSNP_TRIPHISTORY.TH_POW,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTOR" +
    "Y.TH_FromWP,PCSNP_TRIPHISTORY.TH_ToWP, PCSNP_TRIPHISTORY.TH_TLocation, \r\n        " +
    "                  PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PC" +
    "SNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY" +
    ".TH_DriverTripAmt, \r\n                         PCSNP_TRIPHISTORY.TH_MukadamName, P" +
    "CSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHIST" +
    "ORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, \r\n                    " +
    "     PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP" +
    "_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY" +
    ".TH_VaraiPavti, \r\n                         PCSNP_TRIPHISTORY.TH_ChallanRecDate, " +
    "PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIP" +
    "HISTORY.TH_TSBillNo,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_RoyaltyT" +
    "ype,PCSNP_TRIPHISTORY.TH_RoyaltyAmount,PCSNP_TRIPHISTORY.TH_TShift,PCSNP_TRIPHIS" +
    "TORY.TH_BFLOCATION,PCSNP_TRIPHISTORY.TH_BTLOCATION,PCSNP_TRIPHISTORY.TH_SNO,PCSN" +
    "P_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_SHORTNAME,PCSNP_TRIPHISTORY.TH_" +
    "SACCODE,PCSNP_TRIPHISTORY.TH_TDAYTRIP,PCSNP_TRIPHISTORY.TH_DAYTRIP,PCSNP_TRIPHIS" +
    "TORY.TH_CFT,PCSNP_TRIPHISTORY.TH_TOTALCFT,PCSNP_TRIPHISTORY.TH_PARTICULAR as TRI" +
    "PPARTICULAR,PCSNP_TRIPHISTORY.TH_MRP,PCSNP_TRIPHISTORY.TH_RATE,PCSNP_TRIPHISTORY" +
    ".TH_QUANTITY,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_DISCPER,PCSNP_TRI" +
    "PHISTORY.TH_DISCAMT,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_TAX,PCSNP_T" +
    "RIPHISTORY.TH_TAXAMT,PCSNP_TRIPHISTORY.TH_NONTAXAMT,PCSNP_TRIPHISTORY.TH_TAXPER," +
    "PCSNP_TRIPHISTORY.TH_SGSTPER,PCSNP_TRIPHISTORY.TH_SGSTAMT,PCSNP_TRIPHISTORY.TH_CG" +
    "STPER,PCSNP_TRIPHISTORY.TH_CGSTAMT,PCSNP_TRIPHISTORY.TH_ROUNDOFF,PCSNP_TRIPHISTO" +
    "RY.TH_DR,PCSNP_TRIPHISTORY.TH_CR,PCSNP_TRIPHISTORY.TH_CESSPER,PCSNP_TRIPHISTORY.T" +
    "H_CESSAMT,PCSNP_TRIPHISTORY.TH_PREVBALAMOUNT,PCSNP_TRIPHISTORY.TH_BALAMOUNT,PCSNP" +
    "_TRIPHISTORY.TH_ISTDS,PCSNP_TRIPHISTORY.TH_TDSPER,PCSNP_TRIPHISTORY.TH_TDSAMT,PCS" +
    "NP_TRIPHISTORY.TH_ISFUEL,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_PFUELA" +
    "MT,PCSNP_TRIPHISTORY.TH_IFUELAMT,PCSNP_TRIPHISTORY.TH_ISDISC,PCSNP_TRIPHISTORY.TH" +
    "_TDSROUNDOFF,PCSNP_TRIPHISTORY.TH_GROSSAMOUNT,PCSNP_TRIPHISTORY.TH_CTBTYPE,PCSNP_" +
    "TRIPHISTORY.TH_ERTripRemark,PCSNP_TRIPHISTORY.TH_CTB,PCSNP_TRIPHISTORY.TH_CTBNO,P" +
    "CSNP_TRIPHISTORY.TH_CTI,PCSNP_TRIPHISTORY.TH_CTINO,PCSNP_TRIPHISTORY.TH_REFCTI,PC" +
    "SNP_TRIPHISTORY.TH_FCTB,PCSNP_TRIPHISTORY.TH_FCTBNO,PCSNP_TRIPHISTORY.TH_TCTB,PCSN" +
    "P_TRIPHISTORY.TH_TCTBNO,PCSNP_TRIPHISTORY.TH_ENTRYDATE,PCSNP_TRIPHISTORY.TH_FTrip" +
    "Rate,PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_THStatus, PCSNP_TRIPHIST" +
    "ORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_OwnSlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSN" +
    "P_TRIPHISTORY.TH_TOTALWEIGHT,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.T" +
    "H_NETWEIGHT,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHIS" +
    "TORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,PCSNP_TRIPHISTORY.TH_EntryType,PCSNP" +
    "_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm,PCSNP_THP" +
    "UMPPRDETAIL.TH_THInwardInvoiceNo,PCSNP_THPUMPPRDETAIL.TH_VehProTripRate,PCSNP_TH" +
    "PUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL." +
    "TH_FLocation as THPUMPFLocation,PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPR" +
    "DETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TL" +
    "ocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAI" +
    "L.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSN" +
    "P_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDE" +
    "TAIL.TH_SlipNo as THSLIPNO,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDET" +
    "AIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, \r\n                         PCSNP_" +
    "THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDET" +
    "AIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_Fue" +
    "lQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate,PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PC" +
    "SNP_THPUMPPRDETAIL.TH_FuelRemark,\r\n                         PCSNP_THPUMPPRDETAIL.T" +
    "H_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_" +
    "THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, \r\n                   " +
    "      PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP" +
    "_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPR" +
    "DETAIL.TH_PumpPRStatus, \r\n                         PCSNP_THPUMPPRDETAIL.TH_Type, PC" +
    "SNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_THPUMPPRD" +
    "ETAIL.TH_SubFirm,PCSNP_THPUMPPRDETAIL.TH_Firm,PCSNP_DRIVERMASTER.DRIVERID,PCSNP_D" +
    "RIVERMASTER.DRIVERNAME,PCSNP_DRIVERMASTER.DRIVERLICENSENO,PCSNP_DRIVERMASTER.DRIV" +
    "ERADDRESS,PCSNP_DRIVERMASTER.DRIVERLICENSEVALIDDATE,PCSNP_DRIVERMASTER.DRIVERMOBI" +
    "LENO,PCSNP_DRIVERMASTER.DRIVERTYPE,PCSNP_DRIVERMASTER.DRIVERSTATUS,PCSNP_PARTYMAS" +
    "TER.PId,PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.MobileNo,PCSNP_PARTYMASTER." +
    "Address,PCSNP_PARTYMASTER.City,PCSNP_PARTYMASTER.State,PCSNP_PARTYMASTER.Pincode" +
    ",PCSNP_PARTYMASTER.Country,PCSNP_PARTYMASTER.AadharNo,PCSNP_PARTYMASTER.GSTIN,PCS" +
    "NP_PARTYMASTER.PanNo,PCSNP_PARTYMASTER.GSTType,PCSNP_PARTYMASTER.CustomerType,PCS" +
    "NP_PARTYMASTER.StateType,PCSNP_PARTYMASTER.Status,PCSNP_SETTBILLMASTER.BILLSETTI" +
    "D,PCSNP_SETTBILLMASTER.SETTDBTYPE,PCSNP_SETTBILLMASTER.SETTDBHEAD,PCSNP_SETTBILL" +
    "MASTER.SETTFORM,PCSNP_SETTBILLMASTER.SETTBILLNO,PCSNP_SETTBILLMASTER.SETTBILLPVID" +
    ",PCSNP_SETTBILLMASTER.SETTBILLDATE,PCSNP_SETTBILLMASTER.SETTBILLMODE,PCSNP_SETTBI" +
    "LLMASTER.SETTBILLAMOUNT,PCSNP_SETTBILLMASTER.SETTCHEQUE,PCSNP_SETTBILLMASTER.SETT" +
    "CHEQUEDATE,PCSNP_SETTBILLMASTER.SETTCHEQUEPASSDATE,PCSNP_SETTBILLMASTER.SETTBANKI" +
    "D,PCSNP_SETTBILLMASTER.SETTBANKNAME,PCSNP_SETTBILLMASTER.SETTOBANKID,PCSNP_SETTBI" +
    "LLMASTER.SETTOBANKNAME,PCSNP_SETTBILLMASTER.SETTPAYMENTDATE,PCSNP_SETTBILLMASTER." +
    "SETTREMARK,PCSNP_SETTBILLMASTER.SETTBILLSTATUS,PCSNP_SETTBILLMASTER.SUBFIRM as SE" +
    "TTSUBFIRM,PCSNP_SETTBILLMASTER.FIRM as SETTFIRM,PCSNP_POPNBAL.OpnType,PCSNP_POPNBA" +
    "L.OpnType,PCSNP_POPNBAL.OpnPCode,PCSNP_POPNBAL.OpnBalType,PCSNP_POPNBAL.OpnDebit," +
    "PCSNP_POPNBAL.OpnCredit,PCSNP_POPNBAL.OpnFirm,PCSNP_POPNBAL.OpnSession,PCSNP_POPN" +
    "BAL.OpnActive,PCSNP_POPNBAL.OpnDate,PCSNP_POPNBAL.OpnMDate,PCSNP_VEHICLEMASTER.VE" +
    "HICLEID,PCSNP_VEHICLEMASTER.VEHICLENO,PCSNP_VEHICLEMASTER.VEHICLETYPE,PCSNP_VEHIC" +
    "LEMASTER.VEHICLEOWNER,PCSNP_VEHICLEMASTER.VOCONTACT,PCSNP_VEHICLEMASTER.CHKVRD,PC" +
    "SNP_VEHICLEMASTER.VRDATE,PCSNP_VEHICLEMASTER.RVALID,PCSNP_VEHICLEMASTER.CHKIRD,PC" +
    "SNP_VEHICLEMASTER.INSREGDATE,PCSNP_VEHICLEMASTER.INSVALID,PCSNP_VEHICLEMASTER.CHK" +
    "PRD,PCSNP_VEHICLEMASTER.POLLUTIONREGDATE,PCSNP_VEHICLEMASTER.POLLUTIONVALID,PCSNP" +
    "_VEHICLEMASTER.CHKRTRD,PCSNP_VEHICLEMASTER.ROADTAXREGDATE,PCSNP_VEHICLEMASTER.ROA" +
    "DTAXVALID,PCSNP_VEHICLEMASTER.VEHPERMITTYPE,PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE," +
    "PCSNP_VEHICLEMASTER.CHKPVD,PCSNP_VEHICLEMASTER.PERMITDATE,PCSNP_VEHICLEMASTER.VEH" +
    "ICLESTATUS,PCSNP_EMPSS.SalEmp_Id,PCSNP_EMPSS.SalEmp_Name,PCSNP_EMPSS.Sal_Month,PC" +
    "SNP_EMPSS.Sal_MonthDigit,PCSNP_EMPSS.Sal_Year,PCSNP_EMPSS.SalEmp_Desg,PCSNP_EMPSS" +
    ".SalEmp_BS,PCSNP_EMPSS.SalEmp_DA,PCSNP_EMPSS.SalEmp_HRA,PCSNP_EMPSS.SalEmp_CA,PCS" +
    "NP_EMPSS.SalEmp_MA,PCSNP_EMPSS.SalEmp_SA,PCSNP_EMPSS.SalEmp_ProTax,PCSNP_EMPSS.Sa" +
    "lEmp_TDS,PCSNP_EMPSS.SalEmp_EPF,PCSNP_EMPSS.Sal_Date,PCSNP_EMPSS.Sal_Status,PCSNP_" +
    "EMPSS.Sal_Session,PCSNP_EMPSS.Sal_SubFirm,PCSNP_EMPSS.Sal_Firm\r\nFROM            P" +
    "CSNP_TRIPHISTORY CROSS JOIN\r\n                         PCSNP_THPUMPPRDETAIL CROSS" +
    " JOIN PCSNP_DRIVERMASTER CROSS JOIN PCSNP_PARTYMASTER\r\nCROSS JOIN PCSNP_SETTBIL" +
    "LMASTER CROSS JOIN PCSNP_POPNBAL CROSS JOIN PCSNP_VEHICLEMASTER CROSS JOIN PCSNP_" +
    "EMPSS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(TRIPHISTORYSET.TRIPHISTORYDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual TRIPHISTORYSET.TRIPHISTORYDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            TRIPHISTORYSET.TRIPHISTORYDataTable dataTable = new TRIPHISTORYSET.TRIPHISTORYDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
