/*
 * Serial port editor built on the base layout. The constructor replaces the speed list, hides the
 * station controls and moves the default button into the bottom-right corner. DoDataExchange maps
 * the radio buttons, speed combo and up-down fields to [sio] keys.
 */
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace ComSystem.Drivers.FENROREX_XSEL
{
    public class PortSIOControl : ComSystem.BaseClasses.EditDriver.PortSIOControl
    {
        //====================================================================
        //
        public PortSIOControl()
            : base()
        {
            InitializeComponent();

            // コンボ文字列の作成
            //SIO の指定
            ComboBox cb = ControlGet("cbSpeed") as ComboBox;
            // Without a speed combo the constructor stops here, so the station controls stay
            // visible and the default button is not moved.
            if (cb == null) return;
            cb.Items.Clear();
            // The order of these entries must match the code list in DoDataExchange, because the
            // two are paired by position.
            cb.Items.AddRange(new object[] 
            {
                "2400",
                "4800",
                "9600",
                "19200",
                "38400",
                "57600",
                "115200"
            });

            ControlShow("lbStation", false);
            ControlShow("udStation", false);

            Button bn = this.ControlGet("bnDefault") as Button;
            // Lines up the button's bottom-right corner with the control's: a 400 by 300 control
            // and a 75 by 23 button give a location of (325, 277).
            bn.Location = new Point(Size.Width - bn.Size.Width, Size.Height - bn.Size.Height);

        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Sets only this control's own properties; the children named in the constructor and in
        /// DoDataExchange are not created here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PortSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion

        #region ＤＤＸ

        //====================================================================
        // 
        public override uint DoDataExchange(bool bSave)
        // bool bSave: 取り込むときは false
        // 返値 : UINT 失敗コード
        // 機能 : 各コントロールのデータ交換
        {

            // Each radio group shares one key, and each button carries its own value: 1 and 2 in
            // the two-button groups, 1, 2 and 4 in the three-button groups.
            DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
            DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
            DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");
            // Codes pair with the combo entries by position and equal the speed divided by 100,
            // written in four digits: e.g. 19200 at index 3 pairs with 0192, and 115200 pairs with
            // 1152.
            DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"),
                new string[] { "0024", "0048", "0096", "0192", "0384", "0576", "1152" });
            DDX_Radio(bSave, "rdLength7", string.Format("[sio],{0}", "length"), "1");
            DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");
            DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}", "parity"), "1");
            DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
            DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"), "4");
            DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
            DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}", "stop"), "2");
            DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
            DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}", "flow"), "2");
            DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}", "flow"), "4");
            // These three pass control names as strings, while the machine editor passes the
            // control field itself.
            DDX_Text(bSave, "udTimeout", string.Format("[sio],{0}", "timeout"));
            DDX_Text(bSave, "udRetry", string.Format("[sio],{0}", "retry"));
            DDX_Text(bSave, "udTxWait", string.Format("[sio],{0}", "txwait"));

            return 0;
        }

        #endregion
    }
}
