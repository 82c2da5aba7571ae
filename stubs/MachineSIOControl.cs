// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the station page, which a driver's page fills with its own controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class MachineSIOControl : DriverControl
	{
		//====================================================================
		//
		public MachineSIOControl()
		{
			Label lb = new Label();
			lb.Name = "lbComment";
			lb.Text = "Settings of the station on the line";
			lb.Location = new Point(8, 8);
			lb.Size = new Size(380, 23);
			Controls.Add(lb);
		}
	}
}
