// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the device address page: a device-type list that a driver fills, and the address box.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class DeviceControl : DriverControl
	{
		protected Hashtable m_Tbl = new Hashtable();
		string m_strSeparator = "";

		//====================================================================
		//
		public DeviceControl()
		{
			ComboBox cb = new ComboBox();
			cb.Name = "ComboDeviceType";
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.Location = new Point(8, 8);
			cb.Width = 100;
			TextBox tb = new TextBox();
			tb.Name = "EditAddress";
			tb.Location = new Point(116, 8);
			tb.Width = 100;
			Controls.Add(cb);
			Controls.Add(tb);
		}

		//====================================================================
		//
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
		}

		//====================================================================
		//
		public void SetSeparator(string str)
		{
			m_strSeparator = str;
		}

		//====================================================================
		// The chosen type is stored as its code in m_Tbl.
		public override uint DoDataExchange(bool bSave)
		{
			ComboBox cb = ControlGet("ComboDeviceType") as ComboBox;
			string strKey = string.Format("[{0}],", Group);
			if (bSave)
			{
				foreach (DictionaryEntry de in m_Tbl)
				{
					if (de.Value.Equals(cb.SelectedItem)) DriverAPIs[strKey + "type"] = de.Key.ToString();
				}
			}
			else if (DriverAPIs[strKey + "type"] != null)
			{
				cb.SelectedItem = m_Tbl[int.Parse((string)DriverAPIs[strKey + "type"])];
			}
			DDX_Text(bSave, "EditAddress", strKey + "address");
			return 0;
		}

		//====================================================================
		//
		public override object GetSummary()
		{
			UpdateData(false);
			return ControlGet("ComboDeviceType").Text + m_strSeparator + ControlGet("EditAddress").Text;
		}
	}
}
