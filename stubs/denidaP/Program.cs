// Stand-in for denidaP.exe, the separate planning program that the DeniP button of
// DentalNationalInsuranceDate starts. That program can't be had; this window only shows that
// it was started.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace denidaP
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form form = new Form { Text = "denidaP", ClientSize = new Size(360, 80), StartPosition = FormStartPosition.CenterScreen };
			form.Controls.Add(new Label { Text = "Stand-in for the denidaP planning program: started.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			Application.Run(form);
		}
	}
}
