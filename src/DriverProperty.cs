/*
 * Builds and describes the driver's edit screens. NewGUI turns a group name into a port, machine
 * or device editor and hands it the driver APIs and the group. GetPropertySummary creates a
 * short-lived editor only to read its summary. The name lookups read display strings from the
 * assembly's String resources.
 */
using System;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.FENROREX_XSEL
{
	/// <summary>
	/// DriverProperty の概要の説明です。
	/// </summary>
	public class DriverProperty : ComSystem.BaseClasses.EditDriver.DriverProperty
    {
		public DriverProperty()
			: base()
		{
		}

		//====================================================================
		//
		public override ComSystem.BaseClasses.EditDriver.IDriverControl NewGUI (uint DriverID, string Group)
		// uint DriverID: ドライバＩＤ
		// 返値 : ユーザインターフェースクラスのポインター
		// 機能 : ＧＵＩオブジェクトを生成する
		{
			// pTemp stays null for any group not listed, and the method then returns null without
			// assigning DriverAPIs or Group.
			ComSystem.BaseClasses.EditDriver.IDriverControl pTemp = null;
            if (Group == "guiportsio")
            {
                pTemp = new PortSIOControl();
            }
            else if (Group == "guimachinesio")
            {
                pTemp = new MachineSIOControl();
            }
            else if (Group == "guidsystemdevice")
            {
                // The three device groups share one class; they differ in the Group string set
                // below, which DeviceControl reads to set bBitFlg.
                pTemp = new DeviceControl();
            }
            else if (Group == "guibitdevice")
            {
                pTemp = new DeviceControl();
            }
            else if (Group == "guiworddevice")
            {
                pTemp = new DeviceControl();
            }

            if (pTemp == null)
            {
                return null;
            }

            ((DriverControl)pTemp).DriverAPIs = DriverAPIs(DriverID); // APIGate の通知
            ((DriverControl)pTemp).Group = Group;
            return pTemp;
		}

		//====================================================================
		//
		public override uint InQuiry (uint DriverID, string Key) // UINT DriverID: ドライバＩＤ
		// 返値：エラーコードの定義
		{
			// Adds nothing to the base class's answer.
			return base.InQuiry (DriverID, Key);
		}

		//====================================================================
		//
		public override object GetPropertySummary (uint DriverID, string strKey)
		// uint DriverID: APIGate で払い出されるＩＤ
		// string strKey: 問い合わせしているＩＤ
		// 返値 : 付加情報
		// 機能 : 物理パラメータの仕様
		{
			ComSystem.BaseClasses.EditDriver.DriverControl pDriverControl = null;

			// Only two keys are recognised. Each builds a new editor through NewGUI just to call
			// GetSummary, and any other key returns null.
			switch (strKey)
			{
				case "[sio,summary]" :
					pDriverControl = NewGUI(DriverID, "guiportsio") as ComSystem.BaseClasses.EditDriver.DriverControl;
					break;
				case "[node,summary]" :
					pDriverControl = NewGUI(DriverID, "guimachinesio") as ComSystem.BaseClasses.EditDriver.DriverControl;
					break;
				default :
					break;
			}
			if (pDriverControl == null) return null;
			return pDriverControl.GetSummary();
		}

		//====================================================================
		//
		public override object GetPropertyName(uint DriverID)
		// UINT DriverID: ドライバＩＤ
		// 返値：ドライバの表示名
		{
			// The base name is built from the namespace, which gives the same String resource set
			// that DeviceControl names literally; a new ResourceManager is created on every call.
			string strBaseName = string.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(strBaseName, System.Reflection.Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
        }

        //====================================================================
        //
        public override object GetPropertyMakerName(uint DriverID)
        {
            // Same lookup as GetPropertyName, but for the MakerName entry.
            string strBaseName = string.Format("{0}.String", this.GetType().Namespace);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(strBaseName, System.Reflection.Assembly.GetExecutingAssembly());
            return rm.GetString("MakerName");
        }
	}
}
