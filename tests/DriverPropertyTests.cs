/*
 * Checks the driver's entry class: its names, which page NewGUI gives for each group name, that
 * each page shares the driver's settings, the summaries it builds from stored codes, and the
 * InQuiry answer. Each test uses its own driver ID, so settings written by one test are not read
 * by another.
 */
using System;
using System.Windows.Forms;
using ComSystem.Drivers.FENROREX_XSEL;
using Xunit;

// WinForms under Mono wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComSystem.Drivers.FENROREX_XSEL.Tests
{
	public class DriverPropertyTests
	{
		// Shows the page on a form, as the host does, so that its controls are shown.
		public static Form Show(Control page)
		{
			Form form = new Form();
			form.Controls.Add(page);
			// Control.Visible reads false until the control and all its parents are shown, so
			// without Show every check for a hidden control would pass whatever the page did; the
			// caller disposes the form.
			form.Show();
			return form;
		}

		[Fact]
		public void Names_ComeFromTheStringResources()
		{
			DriverProperty driver = new DriverProperty();
			Assert.Equal("XSEL", driver.GetPropertyName(1));
			Assert.Equal("FENROREX", driver.GetPropertyMakerName(1));
		}

		[Fact]
		public void NewGUI_GivesThePageOfEachGroup_WithGroupAndSettings()
		{
			DriverProperty driver = new DriverProperty();
			Assert.IsType<PortSIOControl>(driver.NewGUI(2, "guiportsio"));
			Assert.IsType<MachineSIOControl>(driver.NewGUI(2, "guimachinesio"));
			foreach (string strGroup in new string[] { "guidsystemdevice", "guibitdevice", "guiworddevice" })
			{
				DeviceControl page = Assert.IsType<DeviceControl>(driver.NewGUI(2, strGroup));
				Assert.Equal(strGroup, page.Group);
				Assert.Same(driver.DriverAPIs(2), page.DriverAPIs);
			}
			Assert.Null(driver.NewGUI(2, "guiunknown"));
		}

		[Fact]
		public void Summaries_ShowTheSettingsAsThePagesDo()
		{
			DriverProperty driver = new DriverProperty();
			// Settings hold codes, not texts: speed code 0192 must read as 19200 in the summary
			// and flow code 2 as XON/XOFF.
			driver.DriverAPIs(3)["[sio],speed"] = "0192";
			driver.DriverAPIs(3)["[sio],flow"] = "2";
			driver.DriverAPIs(3)["[node],Station"] = "7";
			string strSio = (string)driver.GetPropertySummary(3, "[sio,summary]");
			Assert.Contains("Speed: 19200", strSio);
			Assert.Contains("Flow control: XON/XOFF", strSio);
			Assert.Equal("Station number: 7", driver.GetPropertySummary(3, "[node,summary]"));
			Assert.Null(driver.GetPropertySummary(3, "[device,summary]"));
		}

		[Fact]
		public void InQuiry_PassesOnTheHostsAnswer()
		{
			DriverProperty driver = new DriverProperty();
			driver.DriverAPIs(4)["[node],Station"] = "1";
			Assert.Equal(0u, driver.InQuiry(4, "[node],Station"));
			Assert.NotEqual(0u, driver.InQuiry(4, "[sio],speed"));
		}
	}
}
