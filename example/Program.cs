// Example host: does the host editor's part. It creates the driver, prints its names, shows a tab
// for each of its pages and, on OK, stores the pages and prints their summaries.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;

namespace Host
{
	static class Program
	{
		//====================================================================
		//
		[STAThread]
		static void Main()
		{
			// The same driver ID is passed to every call below, so the names, the pages and the
			// summaries all work on one set of the driver's settings.
			const uint DriverID = 1;
			ComSystem.Drivers.FENROREX_XSEL.DriverProperty driver = new ComSystem.Drivers.FENROREX_XSEL.DriverProperty();
			Console.WriteLine("{0} ({1})", driver.GetPropertyName(DriverID), driver.GetPropertyMakerName(DriverID));

			Form form = new Form();
			form.Text = "Driver settings";
			form.ClientSize = new Size(520, 370);
			TabControl tab = new TabControl();
			tab.Size = new Size(520, 330);
			form.Controls.Add(tab);
			List<DriverControl> pages = new List<DriverControl>();
			foreach (string strGroup in new string[] { "guiportsio", "guimachinesio", "guidsystemdevice", "guibitdevice", "guiworddevice" })
			{
				// The cast needs NewGUI to return a page for each of these names; a null would
				// pass the cast and then fail at UpdateData.
				DriverControl page = (DriverControl)driver.NewGUI(DriverID, strGroup);
				// Device pages are set up for their group, with model 0 and an empty address,
				// before their first load.
				if (page is DeviceControl) ((DeviceControl)page).ControlInitialize(strGroup, 0, "");
				page.UpdateData(false);
				TabPage tp = new TabPage(strGroup);
				tp.Controls.Add(page);
				tab.TabPages.Add(tp);
				pages.Add(page);
			}
			// At the default button size of 75 by 23, OK spans x 356 to 431 and Cancel 437 to 512,
			// under the 330-high tabs.
			form.AcceptButton = AddButton(form, "OK", DialogResult.OK, 356);
			form.CancelButton = AddButton(form, "Cancel", DialogResult.Cancel, 437);
			// Cancel, or closing the window, leaves without storing anything.
			if (form.ShowDialog() != DialogResult.OK) return;

			// Every page writes its controls back to the settings before any summary is read.
			foreach (DriverControl page in pages) page.UpdateData(true);
			Console.WriteLine(driver.GetPropertySummary(DriverID, "[sio,summary]"));
			Console.WriteLine(driver.GetPropertySummary(DriverID, "[node,summary]"));
			foreach (DriverControl page in pages)
			{
				// Only device pages print a line of their own; the port and station settings
				// appear in the two summaries above.
				if (page is DeviceControl) Console.WriteLine("{0}: {1}", page.Group, page.GetSummary());
			}
		}

		//====================================================================
		//
		static Button AddButton(Form form, string strText, DialogResult result, int x)
		{
			Button bn = new Button();
			bn.Text = strText;
			bn.DialogResult = result;
			bn.Location = new Point(x, 338);
			form.Controls.Add(bn);
			return bn;
		}
	}
}
