/*
 * Declares two delegate types nested in the LOGIN form, each passing string values to a matching
 * handler.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Media;
namespace ElviRel
{
    public partial class LOGIN : Form
    {
        #region Delegates
        /// <summary>
        /// Handlers must take three strings in this order.
        /// </summary>
        public delegate void delPASSCP(string passuid, string passpwd, string passtype);
        public delegate void delULEVEL(string ulvl);
        #endregion
    }
}
