// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the serial port page with the controls that a driver's page finds by Name.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		//====================================================================
		//
		public PortSIOControl()
		{
			Size = new Size(400, 300);
			GroupBox gb = AddGroup("siotype", "Port", 8, 8);
			AddControl(gb, new RadioButton(), "rdRS232c", "RS-232C", 8, 20);
			AddControl(gb, new RadioButton(), "rdRS422_2", "RS-422 2-wire", 8, 42);
			AddControl(gb, new RadioButton(), "rdRS422_4", "RS-422 4-wire", 8, 64);
			gb = AddGroup("parity", "Parity", 136, 8);
			AddControl(gb, new RadioButton(), "rdParityNone", "None", 8, 20);
			AddControl(gb, new RadioButton(), "rdParityEven", "Even", 8, 42);
			AddControl(gb, new RadioButton(), "rdParityOdd", "Odd", 8, 64);
			gb = AddGroup("flow", "Flow control", 264, 8);
			AddControl(gb, new RadioButton(), "rdFlowNone", "None", 8, 20);
			AddControl(gb, new RadioButton(), "rdFlowXONXOFF", "XON/XOFF", 8, 42);
			AddControl(gb, new RadioButton(), "rdFlowEr", "ER", 8, 64);
			gb = AddGroup("length", "Data length", 8, 104);
			AddControl(gb, new RadioButton(), "rdLength7", "7 bits", 8, 20);
			AddControl(gb, new RadioButton(), "rdLength8", "8 bits", 8, 42);
			gb = AddGroup("stop", "Stop bits", 136, 104);
			AddControl(gb, new RadioButton(), "rdStop1", "1 bit", 8, 20);
			AddControl(gb, new RadioButton(), "rdStop2", "2 bits", 8, 42);
			foreach (string strName in new string[] { "rdRS232c", "rdParityNone", "rdFlowNone", "rdLength8", "rdStop1" })
			{
				((RadioButton)ControlGet(strName)).Checked = true;
			}

			((ComboBox)AddTitled("speed", "Speed", new ComboBox(), "cbSpeed", 200)).DropDownStyle = ComboBoxStyle.DropDownList;
			NumericUpDown ud = (NumericUpDown)AddTitled("timeout", "Timeout (ms)", new NumericUpDown(), "udTimeout", 226);
			ud.Maximum = 99999;
			ud.Value = 1000;
			ud = (NumericUpDown)AddTitled("retry", "Retry", new NumericUpDown(), "udRetry", 252);
			ud.Value = 3;
			ud = (NumericUpDown)AddTitled("txwait", "Send wait (ms)", new NumericUpDown(), "udTxWait", 278);
			ud.Maximum = 99999;

			AddControl(this, new Label(), "lbStation", "Station", 264, 104);
			AddControl(this, new NumericUpDown(), "udStation", null, 264, 128);
			AddControl(this, new Button(), "bnDefault", "Default", 264, 160).Click += new EventHandler(bnDefault_Click);
		}

		//====================================================================
		//
		Control AddControl(Control parent, Control ctrl, string strName, string strText, int x, int y)
		{
			ctrl.Name = strName;
			if (strText != null) ctrl.Text = strText;
			ctrl.Location = new Point(x, y);
			parent.Controls.Add(ctrl);
			return ctrl;
		}

		//====================================================================
		// A group box of radios for [sio],strKey, titled strTitle.
		GroupBox AddGroup(string strKey, string strTitle, int x, int y)
		{
			m_TitleTbl["[sio]," + strKey] = strTitle;
			GroupBox gb = (GroupBox)AddControl(this, new GroupBox(), "gb" + strKey, strTitle, x, y);
			gb.Size = new Size(120, 88);
			return gb;
		}

		//====================================================================
		// A labelled control for [sio],strKey on the left column.
		Control AddTitled(string strKey, string strTitle, Control ctrl, string strName, int y)
		{
			m_TitleTbl["[sio]," + strKey] = strTitle;
			AddControl(this, new Label(), "lb" + strKey, strTitle, 8, y + 3);
			return AddControl(this, ctrl, strName, null, 108, y);
		}

		private void bnDefault_Click(object sender, EventArgs e)
		{
			SetDefaultValue(true);
		}
	}
}
