/*
 * Builds a maximized fixed-dialog purchase report window filled by a report viewer, wires its Load
 * handler, and lets Escape close it after the user confirms with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace ElviRel.REPORT;

public partial class PURCHASEFORM : Form
{
	private void PURCHASEFORM_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
		{
			Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PURCHASEFORM));
		this.crystalReportViewer1 = new CrystalReportViewer();
		this.SuspendLayout();
		this.crystalReportViewer1.ActiveViewIndex = -1;
		this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
		this.crystalReportViewer1.Cursor = Cursors.Default;
		this.crystalReportViewer1.Dock = DockStyle.Fill;
		this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
		this.crystalReportViewer1.Name = "crystalReportViewer1";
		this.crystalReportViewer1.ShowCloseButton = false;
		this.crystalReportViewer1.ShowLogo = false;
		this.crystalReportViewer1.Size = new System.Drawing.Size(768, 480);
		this.crystalReportViewer1.TabIndex = 0;
		this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(768, 480);
		base.Controls.Add(this.crystalReportViewer1);
		this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.KeyPreview = true;
		base.Name = "PURCHASEFORM";
		this.Text = "PURCHASE REPORT";
		base.WindowState = FormWindowState.Maximized;
		base.Load += new System.EventHandler(PURCHASEFORM_Load);
		base.KeyDown += new KeyEventHandler(PURCHASEFORM_KeyDown);
		this.ResumeLayout(false);
	}
}
