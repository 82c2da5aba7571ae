// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the base of every settings page, with the data exchange (DDX) between its controls and the
// driver's settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class DriverControl : UserControl, IDriverControl
	{
		public string Group;
		public Hashtable DriverAPIs;
		protected Dictionary<string, string> m_TitleTbl = new Dictionary<string, string>();
		Hashtable m_ShowTbl = new Hashtable();
		Hashtable m_DefaultTbl = null;

		//====================================================================
		//
		public Control ControlGet(string strName)
		{
			Control[] ctrls = Controls.Find(strName, true);
			return (ctrls.Length > 0) ? ctrls[0] : null;
		}

		//====================================================================
		//
		public void ControlShow(string strName, bool bShow)
		{
			ControlGet(strName).Visible = bShow;
		}

		//====================================================================
		//
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		//====================================================================
		//
		public uint UpdateData(bool bSave)
		{
			KeepDefault();
			return DoDataExchange(bSave);
		}

		//====================================================================
		// Keeps what the controls hold before any settings are loaded.
		void KeepDefault()
		{
			if (m_DefaultTbl != null) return;
			Hashtable settings = DriverAPIs;
			DriverAPIs = m_DefaultTbl = new Hashtable();
			DoDataExchange(true);
			DriverAPIs = settings;
		}

		//====================================================================
		//
		public void SetDefaultValue(bool bUpdate)
		{
			KeepDefault();
			foreach (DictionaryEntry de in m_DefaultTbl)
			{
				DriverAPIs[de.Key] = de.Value;
			}
			if (bUpdate) UpdateData(false);
		}

		//====================================================================
		//
		public virtual object GetSummary()
		{
			UpdateData(false);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> title in m_TitleTbl)
			{
				lines.Add(string.Format("{0}: {1}", title.Value, m_ShowTbl[title.Key]));
			}
			return string.Join(Environment.NewLine, lines.ToArray());
		}

		#region ＤＤＸ

		//====================================================================
		// bSave true: control -> DriverAPIs[strKey]; false: DriverAPIs[strKey] -> control, when set
		public void DDX_Text(bool bSave, Control ctrl, string strKey)
		{
			NumericUpDown ud = ctrl as NumericUpDown;
			if (bSave)
			{
				DriverAPIs[strKey] = (ud != null) ? ud.Value.ToString() : ctrl.Text;
				return;
			}
			if (DriverAPIs[strKey] != null)
			{
				if (ud != null) ud.Value = decimal.Parse((string)DriverAPIs[strKey]);
				else ctrl.Text = (string)DriverAPIs[strKey];
			}
			m_ShowTbl[strKey] = ctrl.Text;
		}

		//====================================================================
		//
		public void DDX_Text(bool bSave, string strName, string strKey)
		{
			DDX_Text(bSave, ControlGet(strName), strKey);
		}

		//====================================================================
		// The checked radio of those that share strKey stores its strValue.
		public void DDX_Radio(bool bSave, string strName, string strKey, string strValue)
		{
			RadioButton rd = ControlGet(strName) as RadioButton;
			if (bSave)
			{
				if (rd.Checked) DriverAPIs[strKey] = strValue;
				return;
			}
			if (strValue.Equals(DriverAPIs[strKey])) rd.Checked = true;
			if (rd.Checked) m_ShowTbl[strKey] = rd.Text;
		}

		//====================================================================
		// The selected item i stores strCodes[i].
		public void DDX_Combo(bool bSave, string strName, string strKey, string[] strCodes)
		{
			ComboBox cb = ControlGet(strName) as ComboBox;
			if (bSave)
			{
				if (cb.SelectedIndex >= 0) DriverAPIs[strKey] = strCodes[cb.SelectedIndex];
				return;
			}
			int iIndex = Array.IndexOf(strCodes, DriverAPIs[strKey] as string);
			if (iIndex >= 0) cb.SelectedIndex = iIndex;
			m_ShowTbl[strKey] = cb.Text;
		}

		#endregion
	}
}
