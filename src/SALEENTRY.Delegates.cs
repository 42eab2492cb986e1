/*
 * Declares two delegate signatures nested in the SALEENTRY form; neither is invoked in this code.
 */
using System;
using System.Windows.Forms;

namespace ElviRel
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Matching methods take eight strings and one ComboBox, which comes eighth in the argument
        /// order.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPV(String strhelp, String ssn, ComboBox subfm, String fm);
    }
}
