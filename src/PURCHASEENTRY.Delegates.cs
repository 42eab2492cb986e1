/*
 * Declares two nested delegate types for the PURCHASEENTRY form.
 */
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using ElviRel;
namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Handlers must match all nine parameters in order.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// Ends with the same ssn, ComboBox and fm parameters.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
        
    }
}
