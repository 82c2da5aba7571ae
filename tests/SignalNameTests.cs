/*
 * Tests the signal-name picker that a device page's details button opens. Before each test, the
 * constructor writes a small signal file into the SDF folder beside the driver assembly, with word
 * sections for VR and TAST and a B: section for bit TAST; one test deletes it to check the
 * missing-file case. The dialog is shown modally, so a timer armed before the click runs the
 * test's steps inside its modal loop, and those steps must close the dialog for the click to
 * return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComSystem.Drivers.FENROREX_XSEL;
using Xunit;

namespace ComSystem.Drivers.FENROREX_XSEL.Tests
{
	public class SignalNameTests : IDisposable
	{
		// Where the details button looks: the driver assembly's folder + SDFDir + SDFFileName.
		static readonly string m_strPath = Path.Combine(Path.GetDirectoryName(typeof(DeviceControl).Assembly.Location), "SDF", "SignalName.txt");
		/// <summary>
		/// Holds only the form of the latest Page call, so a test that opens a second page disposes
		/// the first form itself.
		/// </summary>
		Form m_Form;

		public SignalNameTests()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_strPath));
			File.WriteAllLines(m_strPath, new string[] {
				"[VR]", "VR10 Speed", "VR11 Position", "VR12 Counter", "VR13 Alarm code", "[/VR]",
				"[B:TAST]", "TAST5 Bit task five", "TAST6 Bit task six", "[/B:TAST]",
				"[TAST]", "TAST1 Task one", "[/TAST]" });
		}

		public void Dispose()
		{
			m_Form.Dispose();
		}

		// A device page shown on a form as the host shows it, with a type and an address.
		DeviceControl Page(string strGroup, string strType, string strAddress)
		{
			DeviceControl page = (DeviceControl)new DriverProperty().NewGUI(20, strGroup);
			page.ControlInitialize(strGroup, 0, "");
			((ComboBox)page.ControlGet("ComboDeviceType")).SelectedItem = strType;
			page.EditAddress.Text = strAddress;
			m_Form = DriverPropertyTests.Show(page);
			return page;
		}

		// Clicks the details button and runs act on the dialog that it opens, inside its modal loop.
		static void Details(DeviceControl page, Action<Form> act)
		{
			// The timer has to be armed first, because PerformClick does not return until the
			// dialog closes.
			OnNextForm(act);
			((Button)page.ControlGet("bnDetails")).PerformClick();
		}

		// Runs act on the next form that opens, once the modal loop that shows it runs.
		static void OnNextForm(Action<Form> act)
		{
			// A new form is one that raises the open-form count above this value; the newest one
			// is taken from the end of the list.
			int iCount = Application.OpenForms.Count;
			Timer timer = new Timer();
			// The timer ticks on the UI thread, polling every 50 ms, and stops after its first
			// hit.
			timer.Interval = 50;
			timer.Tick += delegate
			{
				if (Application.OpenForms.Count <= iCount) return;
				timer.Stop();
				act(Application.OpenForms[Application.OpenForms.Count - 1]);
			};
			timer.Start();
		}

		// The title of the message box that click shows, which is closed.
		static string MessageTitle(Button bn)
		{
			string strTitle = null;
			OnNextForm(mb => { strTitle = mb.Text; mb.Close(); });
			bn.PerformClick();
			return strTitle;
		}

		static ListBox List(Form dlg)
		{
			// The Controls indexer looks only at direct children, so the list and the buttons must
			// sit right on the dialog.
			return (ListBox)dlg.Controls["lbSignalName"];
		}

		static void Click(Form dlg, string strName)
		{
			((Button)dlg.Controls[strName]).PerformClick();
		}

		[Fact]
		public void Pick_SelectPutsTheLinesAddressIntoTheAddressBox()
		{
			DeviceControl page = Page("guiworddevice", "VR", "12");
			string strPreselected = null;
			Details(page, dlg =>
			{
				strPreselected = (string)List(dlg).SelectedItem;
				List(dlg).SelectedIndex = 0;
				Click(dlg, "btSelect");
			});
			// The picker opens on the line of the current address, VR12, and picking the first
			// line puts its number, 10, into the box.
			Assert.Equal("VR12 Counter", strPreselected);
			Assert.Equal("10", page.EditAddress.Text);
		}

		[Fact]
		public void Picker_ListsTheSectionOfTheType_BitTagsOnTheBitPage()
		{
			string[] strWord = null, strBit = null;
			string strBitSelected = null;
			Details(Page("guiworddevice", "TAST", "1"), dlg =>
			{
				strWord = List(dlg).Items.Cast<string>().ToArray();
				Click(dlg, "btCancle");
			});
			m_Form.Dispose();
			Details(Page("guibitdevice", "TAST", "99"), dlg =>
			{
				strBit = List(dlg).Items.Cast<string>().ToArray();
				strBitSelected = (string)List(dlg).SelectedItem;
				Click(dlg, "btCancle");
			});
			Assert.Equal(new string[] { "TAST1 Task one" }, strWord);
			Assert.Equal(new string[] { "TAST5 Bit task five", "TAST6 Bit task six" }, strBit);
			// Address 99 has no line in the bit section, so the first line is selected.
			Assert.Equal("TAST5 Bit task five", strBitSelected);
		}

		[Fact]
		public void Search_FindsTheNextLineIgnoringCase_WrapsToTheTop_WarnsAndInforms()
		{
			string[] strFound = new string[2];
			string strEmpty = null, strNone = null;
			Details(Page("guiworddevice", "VR", "12"), dlg =>
			{
				dlg.Controls["tbSearch"].Text = "vr1";
				Click(dlg, "btSearch");
				strFound[0] = (string)List(dlg).SelectedItem;
				Click(dlg, "btSearch");
				strFound[1] = (string)List(dlg).SelectedItem;
				dlg.Controls["tbSearch"].Text = "";
				strEmpty = MessageTitle((Button)dlg.Controls["btSearch"]);
				dlg.Controls["tbSearch"].Text = "motor";
				strNone = MessageTitle((Button)dlg.Controls["btSearch"]);
				Click(dlg, "btCancle");
			});
			// From VR12, searching for vr1 finds VR13 and then wraps to VR10; an empty search
			// warns, and a search with no match informs.
			Assert.Equal(new string[] { "VR13 Alarm code", "VR10 Speed" }, strFound);
			Assert.Equal("Warning", strEmpty);
			Assert.Equal("Information", strNone);
		}

		[Fact]
		public void Cancel_PutsThePreviousAddressBack()
		{
			DeviceControl page = Page("guiworddevice", "VR", "12");
			string strBrowsed = null;
			Details(page, dlg =>
			{
				List(dlg).SelectedIndex = 1;
				strBrowsed = page.EditAddress.Text;
				Click(dlg, "btCancle");
			});
			// Selecting a line writes its address into the box at once, 11 here, and Cancel
			// restores the 12.
			Assert.Equal("11", strBrowsed);
			Assert.Equal("12", page.EditAddress.Text);
			// Closed by its title bar, the picker no longer overwrites what is typed afterwards.
			Details(page, dlg => dlg.Close());
			page.EditAddress.Text = "13";
			page.Refresh();
			Assert.Equal("13", page.EditAddress.Text);
		}

		[Fact]
		public void Resize_KeepsTheButtonsBelowTheList()
		{
			int iTop = 0, iGap = 0, iGrownTop = 0, iGrownGap = 0;
			Details(Page("guiworddevice", "VR", "12"), dlg =>
			{
				Control bn = dlg.Controls["btSelect"];
				iTop = bn.Top;
				iGap = bn.Top - List(dlg).Bottom;
				dlg.Size = new System.Drawing.Size(dlg.Width + 40, dlg.Height + 60);
				iGrownTop = bn.Top;
				iGrownGap = bn.Top - List(dlg).Bottom;
				Click(dlg, "btCancle");
			});
			// Growing the dialog by 60 pixels moves the buttons down 60, and the list's bottom
			// follows them, keeping the gap.
			Assert.Equal(iTop + 60, iGrownTop);
			Assert.Equal(iGap, iGrownGap);
		}

		[Fact]
		public void MissingFile_WarnsAndLeavesTheAddress()
		{
			File.Delete(m_strPath);
			DeviceControl page = Page("guiworddevice", "VR", "12");
			Assert.Equal("Warning", MessageTitle((Button)page.ControlGet("bnDetails")));
			Assert.Equal("12", page.EditAddress.Text);
		}
	}
}
