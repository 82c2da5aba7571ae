/*
 * Edits one device address: a combo of device types and an address box, both fetched by name from
 * the base layout, plus a details button. ControlInitialize fills the combo and m_Tbl for the
 * group it is given. Choosing a type enables the details button only for types outside a fixed
 * list. The button checks that a file named by resources exists beside the assembly, copies the
 * current type, address and bit flag into public fields, and opens the SignalName dialog with this
 * instance. While that dialog is open, the static SignalFlag is set, and each repaint of this
 * control copies strAddress into the address box.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Text;

namespace ComSystem.Drivers.FENROREX_XSEL
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public class DeviceControl : ComSystem.BaseClasses.EditDriver.DeviceControl
	{
		#region 内部定義
        /// <summary>
        /// Looked up in the constructor rather than created by InitializeComponent; its
        /// SelectedIndexChanged event decides whether bnDetails is enabled.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboDeviceType;
        public System.Windows.Forms.TextBox EditAddress;
        private System.Windows.Forms.Button bnDetails;

        /// <summary>
        /// Full path of the file checked in bnDetails_Click; it is rebuilt on every click from the
        /// assembly folder and two resource strings.
        /// </summary>
        public string path;

        /// <summary>
        /// Static, so every DeviceControl shares one value; it is true only from just before the
        /// SignalName dialog opens until it returns, and EditAddress_Paint acts only while it is
        /// set.
        /// </summary>
        public static bool SignalFlag = false;
        /// <summary>
        /// strDeviceType, strAddress and bBitFlg are snapshots taken just before SignalName is
        /// created with this instance; later edits to the combo or the text box do not update them.
        /// </summary>
        public string strDeviceType;
        public string strAddress;
        public bool bBitFlg;

        /// <summary>
        /// Supplies the file location parts and the warning texts for bnDetails_Click, from the
        /// same String resource base name that DriverProperty builds from the namespace.
        /// </summary>
        ResourceManager m_resxString = null;

		//====================================================================
		//
		public DeviceControl()
		{
			// Both controls are looked up by name before InitializeComponent runs;
			// InitializeComponent adds only bnDetails, so these two come from the base layout.
			ComboDeviceType = this.ControlGet("ComboDeviceType") as System.Windows.Forms.ComboBox;
			EditAddress = this.ControlGet("EditAddress") as System.Windows.Forms.TextBox;

			ComboDeviceType.SelectedIndexChanged +=new EventHandler(ComboDeviceType_SelectedIndexChanged);

  			InitializeComponent();
			// A new table for each instance; ControlInitialize fills it, so it must exist before
			// that call.
			m_Tbl = new Hashtable();

			m_resxString = new ResourceManager("ComSystem.Drivers.FENROREX_XSEL.String", System.Reflection.Assembly.GetExecutingAssembly());
		}

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Layout, texts and visibility of bnDetails and of this control come from this type's
		/// resources, so they are changed in the resource file. The handler wired to Paint here is
		/// EditAddress_Paint, attached to this control's Paint event, not to the text box.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout() ;
			// 
			// bnDetails
			// 
            this.bnDetails.AccessibleDescription = ((string)(resources.GetObject("bnDetails.AccessibleDescription")));
            this.bnDetails.AccessibleName = ((string)(resources.GetObject("bnDetails.AccessibleName")));
            this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDetails.Anchor")));
            this.bnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDetails.BackgroundImage")));
            this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDetails.Dock")));
            this.bnDetails.Enabled = ((bool)(resources.GetObject("bnDetails.Enabled")));
            this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDetails.FlatStyle")));
            this.bnDetails.Font = ((System.Drawing.Font)(resources.GetObject("bnDetails.Font")));
            this.bnDetails.Image = ((System.Drawing.Image)(resources.GetObject("bnDetails.Image")));
            this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.ImageAlign")));
            this.bnDetails.ImageIndex = ((int)(resources.GetObject("bnDetails.ImageIndex")));
            this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDetails.ImeMode")));
            this.bnDetails.Location = ((System.Drawing.Point)(resources.GetObject("bnDetails.Location")));
            this.bnDetails.Name = "bnDetails";
            this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDetails.RightToLeft")));
            this.bnDetails.Size = ((System.Drawing.Size)(resources.GetObject("bnDetails.Size")));
            this.bnDetails.TabIndex = ((int)(resources.GetObject("bnDetails.TabIndex")));
            this.bnDetails.Text = resources.GetString("bnDetails.Text");
            this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.TextAlign")));
            this.bnDetails.Visible = ((bool)(resources.GetObject("bnDetails.Visible")));
            this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
			// 
			// DeviceControl
			// 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.bnDetails);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DeviceControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditAddress_Paint);
            this.Controls.SetChildIndex(this.bnDetails, 0);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion

		#region 操作

		//====================================================================
		//
        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// Only the three device groups add anything; any other group leaves the combo and
			// m_Tbl empty but still sets the separator and disables the button.
			System.Windows.Forms.ComboBox pCombo = this.ControlGet("ComboDeviceType") as System.Windows.Forms.ComboBox;
			if (pCombo == null) return;
            // Each combo item is paired with an m_Tbl entry whose numeric key is fixed per type
            // name, so a type found in several groups keeps its key, e.g. IP is 128 in both the
            // bit and word lists. Combo order follows the Add calls, not key order.
            switch (strGroup)           // コントロールグループ番号
            {
                case "guidsystemdevice":            // システム
                    pCombo.Items.Add("INT");
                    m_Tbl[0] = "INT";
                    break;
                case "guibitdevice":                // ビット
                    pCombo.Items.Add("IP");
                    m_Tbl[128] = "IP";
                    pCombo.Items.Add("OP");
                    m_Tbl[129] = "OP";
                    pCombo.Items.Add("FG");
                    m_Tbl[130] = "FG";
                    pCombo.Items.Add("PCLR");
                    m_Tbl[131] = "PCLR";
                    pCombo.Items.Add("TAST");
                    m_Tbl[3] = "TAST";
                    pCombo.Items.Add("FR");
                    m_Tbl[4] = "FR";
                    break;
                case "guiworddevice":               // ワード
                    pCombo.Items.Add("IP");
                    m_Tbl[128] = "IP";
                    pCombo.Items.Add("OP");
                    m_Tbl[129] = "OP";
                    pCombo.Items.Add("FG");
                    m_Tbl[130] = "FG";
                    pCombo.Items.Add("PDT");
                    m_Tbl[96] = "PDT";
                    pCombo.Items.Add("INT");
                    m_Tbl[0] = "INT";
                    pCombo.Items.Add("RL");
                    m_Tbl[1] = "RL";
                    pCombo.Items.Add("STR");
                    m_Tbl[2] = "STR";
                    pCombo.Items.Add("AXST");
                    m_Tbl[97] = "AXST";
                    pCombo.Items.Add("SAXS");
                    m_Tbl[98] = "SAXS";
                    pCombo.Items.Add("VR");
                    m_Tbl[99] = "VR";
                    pCombo.Items.Add("ER0");
                    m_Tbl[32] = "ER0";
                    pCombo.Items.Add("ER1");
                    m_Tbl[33] = "ER1";
                    pCombo.Items.Add("ER2");
                    m_Tbl[34] = "ER2";
                    pCombo.Items.Add("ER3");
                    m_Tbl[35] = "ER3";
                    pCombo.Items.Add("ER4");
                    m_Tbl[36] = "ER4";
                    pCombo.Items.Add("ER5");
                    m_Tbl[37] = "ER5";
                    pCombo.Items.Add("ER6");
                    m_Tbl[38] = "ER6";
                    pCombo.Items.Add("ER7");
                    m_Tbl[39] = "ER7";
                    pCombo.Items.Add("PGST");
                    m_Tbl[100] = "PGST";
                    pCombo.Items.Add("SYST");
                    m_Tbl[101] = "SYST";
                    pCombo.Items.Add("PRG");
                    m_Tbl[102] = "PRG";
                    pCombo.Items.Add("AR");
                    m_Tbl[103] = "AR";
                    pCombo.Items.Add("SR");
                    m_Tbl[104] = "SR";
                    pCombo.Items.Add("DSR");
                    m_Tbl[105] = "DSR";
                    pCombo.Items.Add("OPR");
                    m_Tbl[106] = "OPR";
                    pCombo.Items.Add("PCLR");
                    m_Tbl[131] = "PCLR";
                    pCombo.Items.Add("ACM");
                    m_Tbl[107] = "ACM";
                    pCombo.Items.Add("RCM");
                    m_Tbl[108] = "RCM";
                    pCombo.Items.Add("JIM");
                    m_Tbl[109] = "JIM";
                    pCombo.Items.Add("PNM");
                    m_Tbl[110] = "PNM";
                    pCombo.Items.Add("PD");
                    m_Tbl[111] = "PD";
                    pCombo.Items.Add("SV");
                    m_Tbl[112] = "SV";
                    pCombo.Items.Add("RO");
                    m_Tbl[113] = "RO";
                    pCombo.Items.Add("OSC");
                    m_Tbl[114] = "OSC";
                    pCombo.Items.Add("CD");
                    m_Tbl[115] = "CD";
                    pCombo.Items.Add("SD");
                    m_Tbl[116] = "SD";
                    pCombo.Items.Add("SACM");
                    m_Tbl[117] = "SACM";
                    pCombo.Items.Add("SRCM");
                    m_Tbl[118] = "SRCM";
                    pCombo.Items.Add("SPNM");
                    m_Tbl[119] = "SPNM";
                    pCombo.Items.Add("FC");
                    m_Tbl[120] = "FC";
                    pCombo.Items.Add("TAST");
                    m_Tbl[3] = "TAST";
                    pCombo.Items.Add("FR");
                    m_Tbl[4] = "FR";
                    break;
            }

            SetSeparator(".");
			// Stays disabled until ComboDeviceType_SelectedIndexChanged sees a type outside its
			// fixed list; for the system group, whose only type is INT, it never becomes enabled.
			bnDetails.Enabled = false;
        }

        /// <summary>
        /// Reachable only while the button is enabled, that is, while the selected type is not in
        /// the fixed list of ComboDeviceType_SelectedIndexChanged.
        /// </summary>
        private void bnDetails_Click(object sender, System.EventArgs e)
        {
            // UpdateData(false) runs only when UpdateData(true) returns 0; a non-zero result skips
            // it, yet the method still goes on to the file check and the dialog.
            if (0 == UpdateData(true))
            {
                UpdateData(false);
            }

            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetAssembly(this.GetType());
            // The path is the assembly folder plus one separator, then SDFDir and SDFFileName
            // appended as they are, so any separator between those two parts must be inside the
            // resource values.
            path = string.Format("{0}{1}", System.IO.Path.GetDirectoryName(myAssembly.Location), System.IO.Path.DirectorySeparatorChar);
            path = path + m_resxString.GetString("SDFDir") + m_resxString.GetString("SDFFileName");
            // When the file is missing, only a warning is shown: SignalFlag stays false and the
            // public fields keep their earlier values.
            if (!System.IO.File.Exists(path))
            {
                System.Windows.Forms.MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Set before the fields and the dialog, so EditAddress_Paint is already active while
            // the modal dialog is open.
            SignalFlag = true;
            strDeviceType = this.ComboDeviceType.Text;
            strAddress = this.EditAddress.Text;
            // bBitFlg is true only for the bit group; the system and word groups both give false.
            if (this.Group == "guibitdevice")
            {
                bBitFlg = true;
            }
            else
            {
                bBitFlg = false;
            }

            // ShowDialog blocks until the dialog closes, so Dispose and the flag reset run only
            // after it is done.
            SignalName SN = new SignalName(this);
            SN.ShowDialog();
            SN.Dispose();
            // Closed by its title bar, the dialog leaves the flag set; clear it here.
            SignalFlag = false;
        }

        /// <summary>
        /// Runs on this control's Paint, not on the text box's. During the dialog, every repaint
        /// writes strAddress into EditAddress, and a null strAddress leaves the box unchanged.
        /// </summary>
        private void EditAddress_Paint(object sender, PaintEventArgs e)
        {
            if (SignalFlag)
            {
                if (strAddress != null)
                {
                    EditAddress.Text = strAddress;
                }
            }
        }

        private void ComboDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; the method then leaves the button as
            // it was.
            string strType = (string)this.ComboDeviceType.SelectedItem;
            if (strType == null) return;
            // Types in the fixed list disable the button; any other text, such as TAST, FR, VR or
            // AXST, enables it.
            switch (strType)
            {
                // 信号名指定不可能デバイス
                case "IP":
                case "OP":
                case "FG":
                case "PDT":
                case "INT":
                case "RL":
                case "STR":
                case "ER0":
                case "ER1":
                case "ER2":
                case "ER3":
                case "ER4":
                case "ER5":
                case "ER6":
                case "ER7":
                case "PRG":
                case "AR":
                case "SR":
                case "DSR":
                case "OPR":
                case "PCLR":
                    bnDetails.Enabled = false;
                    break;
                // 信号名指定可能デバイス
                default:
                    bnDetails.Enabled = true;
                    break;
            }
        }

		#endregion
	}
}
