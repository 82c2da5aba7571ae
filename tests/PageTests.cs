/*
 * Drives the driver's port, station and device pages the way the host does: settings go into the
 * driver's table, UpdateData(false) loads them into the controls, the controls are changed, and
 * UpdateData(true) must store codes back. The port and station pages are shown on a form first, so
 * their Visible checks mean something; the device pages and the details button are checked without
 * being shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComSystem.Drivers.FENROREX_XSEL;
using Xunit;

namespace ComSystem.Drivers.FENROREX_XSEL.Tests
{
	public class PageTests
	{
		[Fact]
		public void PortPage_ListsSpeeds_HidesStation_LoadsAndStoresThroughCodes()
		{
			DriverProperty driver = new DriverProperty();
			Hashtable settings = driver.DriverAPIs(10);
			PortSIOControl page = (PortSIOControl)driver.NewGUI(10, "guiportsio");
			using (DriverPropertyTests.Show(page))
			{
				ComboBox cb = (ComboBox)page.ControlGet("cbSpeed");
				Assert.Equal(new string[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" }, cb.Items.Cast<string>());
				Assert.False(page.ControlGet("lbStation").Visible);
				Assert.False(page.ControlGet("udStation").Visible);
				Control bn = page.ControlGet("bnDefault");
				// The Default button must sit flush in the bottom-right corner of the page.
				Assert.Equal(new Point(page.Width - bn.Width, page.Height - bn.Height), bn.Location);

				// Speed code 0096 must load as 9600, and parity code 4 must check the Odd radio.
				settings["[sio],speed"] = "0096";
				settings["[sio],parity"] = "4";
				page.UpdateData(false);
				Assert.Equal("9600", cb.Text);
				Assert.True(((RadioButton)page.ControlGet("rdParityOdd")).Checked);

				// Index 6 is 115200, which must be stored as code 1152; parity keeps the 4 it was
				// loaded with, since Odd is still checked.
				cb.SelectedIndex = 6;
				((RadioButton)page.ControlGet("rdRS422_4")).Checked = true;
				((NumericUpDown)page.ControlGet("udRetry")).Value = 5;
				page.UpdateData(true);
				Assert.Equal("1152", settings["[sio],speed"]);
				Assert.Equal("4", settings["[sio],siotype"]);
				Assert.Equal("4", settings["[sio],parity"]);
				Assert.Equal("5", settings["[sio],retry"]);
			}
		}

		[Fact]
		public void StationPage_ShowsAndStoresTheStation_DefaultButtonRestoresIt()
		{
			DriverProperty driver = new DriverProperty();
			Hashtable settings = driver.DriverAPIs(11);
			MachineSIOControl page = (MachineSIOControl)driver.NewGUI(11, "guimachinesio");
			using (DriverPropertyTests.Show(page))
			{
				NumericUpDown ud = (NumericUpDown)page.ControlGet("udStationNo");
				Assert.False(page.ControlGet("lbComment").Visible);
				settings["[node],Station"] = "12";
				page.UpdateData(false);
				Assert.Equal(12, ud.Value);
				ud.Value = 255;
				page.UpdateData(true);
				Assert.Equal("255", settings["[node],Station"]);

				// Default must reset both the box and the stored setting at once, with no
				// UpdateData(true) after it.
				page.bnDefault.PerformClick();
				Assert.Equal(0, ud.Value);
				Assert.Equal("0", settings["[node],Station"]);
			}
		}

		[Fact]
		public void DevicePage_FillsTheTypesOfItsGroup_AndStoresTypeCodeAndAddress()
		{
			DriverProperty driver = new DriverProperty();
			Hashtable settings = driver.DriverAPIs(12);
			string[] strGroups = { "guidsystemdevice", "guibitdevice", "guiworddevice" };
			DeviceControl[] pages = new DeviceControl[3];
			for (int i = 0; i < 3; i++)
			{
				pages[i] = (DeviceControl)driver.NewGUI(12, strGroups[i]);
				// ControlInitialize fills each group's type list, so the lists are read only after
				// it.
				pages[i].ControlInitialize(strGroups[i], 0, "");
			}
			Func<int, string[]> types = i => ((ComboBox)pages[i].ControlGet("ComboDeviceType")).Items.Cast<string>().ToArray();
			Assert.Equal(new string[] { "INT" }, types(0));
			Assert.Equal(new string[] { "IP", "OP", "FG", "PCLR", "TAST", "FR" }, types(1));
			Assert.Equal(42, types(2).Length);
			Assert.Equal(new string[] { "IP", "OP", "FG", "PDT", "INT" }, types(2).Take(5));
			Assert.Equal("FR", types(2).Last());

			// Type code 99 must show VR, and the summary joins type and address with a dot;
			// choosing SYST must store code 101.
			settings["[guiworddevice],type"] = "99";
			settings["[guiworddevice],address"] = "12";
			pages[2].UpdateData(false);
			Assert.Equal("VR", pages[2].ControlGet("ComboDeviceType").Text);
			Assert.Equal("VR.12", pages[2].GetSummary());
			((ComboBox)pages[2].ControlGet("ComboDeviceType")).SelectedItem = "SYST";
			pages[2].EditAddress.Text = "3";
			pages[2].UpdateData(true);
			Assert.Equal("101", settings["[guiworddevice],type"]);
			Assert.Equal("3", settings["[guiworddevice],address"]);
		}

		[Fact]
		public void DetailsButton_IsEnabledOnlyForTypesThatTakeASignalName()
		{
			DeviceControl page = (DeviceControl)new DriverProperty().NewGUI(13, "guiworddevice");
			page.ControlInitialize("guiworddevice", 0, "");
			ComboBox cb = (ComboBox)page.ControlGet("ComboDeviceType");
			Control bn = page.ControlGet("bnDetails");
			// No type is picked yet, so the button starts disabled; picking a type must switch it
			// at once, without UpdateData.
			Assert.False(bn.Enabled);
			cb.SelectedItem = "VR";
			Assert.True(bn.Enabled);
			cb.SelectedItem = "IP";
			Assert.False(bn.Enabled);
		}
	}
}
