namespace ElviRel.REPORT {
    
    
    /// <summary>
    /// The typed DataSet of TRIPHISTORYTableAdapter, in its plainest form: the one table type the
    /// adapter fills and returns. Its columns are not declared; Fill adds them from the adapter's
    /// query.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TRIPHISTORYSET : global::System.Data.DataSet {
        
        public partial class TRIPHISTORYDataTable : global::System.Data.DataTable {
            
            public TRIPHISTORYDataTable() {
                this.TableName = "TRIPHISTORY";
            }
        }
    }
}
