// A plain stand-in for Crystal Reports' CrystalReportViewer, written for this project because
// the real Crystal Reports viewer can't be had here. It is written from the designers and calls
// in src/, not from the vendor's library. It shows the report set as ReportSource as plain text
// (ReportDocument.ToText(): the report's name, its parameters and its rows) in a read-only,
// multi-line text box that fills it. The toolbar settings are kept and have no effect.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox textBox;
        private object reportSource;

        public CrystalReportViewer()
        {
            textBox = new TextBox
            {
                Name = "reportText",
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                BackColor = SystemColors.Window,
                Font = new Font(FontFamily.GenericMonospace, 9f),
            };
            Controls.Add(textBox);
        }

        public int ActiveViewIndex { get; set; }

        public bool ShowCloseButton { get; set; } = true;

        public bool ShowLogo { get; set; } = true;

        public bool ShowRefreshButton { get; set; } = true;

        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>
        /// The report to show, normally a ReportDocument; setting it shows the report's text.
        /// Anything else is shown by its ToString(), and null clears the view.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                string text;
                if (value == null) text = "";
                else if (value is ReportDocument document) text = document.ToText();
                else text = value.ToString();
                textBox.Lines = text.TrimEnd('\n').Split('\n');
                textBox.SelectionStart = 0;
                textBox.SelectionLength = 0;
            }
        }
    }
}
