/*
 * Node settings editor with one station number, which its up-down control limits to 0–255 and
 * which is exchanged under the key [node],Station. The label text is registered under the same key
 * in m_TitleTbl, and the default button calls SetDefaultValue.
 */
using System;
using System.Text;

namespace ComSystem.Drivers.FENROREX_XSEL
{
	/// <summary>
	/// Summary description for MachineSIOControl.
	/// </summary>
	public class MachineSIOControl : ComSystem.BaseClasses.EditDriver.MachineSIOControl
	{
		#region KeyName

		const string KEY_NAME_STATION = "Station";

		#endregion

        public System.Windows.Forms.Button bnDefault;
        private System.Windows.Forms.NumericUpDown udStationNo;
        private System.Windows.Forms.Label lbStationNo;

		//====================================================================
		//
        public MachineSIOControl()
            : base()
		{
			InitializeComponent();

			ControlShow("lbComment", false);

			// This key must match the one in DoDataExchange; both are built from KEY_NAME_STATION.
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_STATION)] = lbStationNo.Text;
		}

		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
            this.bnDefault = new System.Windows.Forms.Button();
            this.udStationNo = new System.Windows.Forms.NumericUpDown();
            this.lbStationNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udStationNo)).BeginInit();
            this.SuspendLayout();
            // 
            // bnDefault
            // 
            this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
            this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
            this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
            this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
            this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
            this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
            this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
            this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
            this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
            this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
            this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
            this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
            this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
            this.bnDefault.Name = "bnDefault";
            this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
            this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
            this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
            this.bnDefault.Text = resources.GetString("bnDefault.Text");
            this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
            this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
            this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
            // 
            // udStationNo
            // 
            this.udStationNo.AccessibleDescription = ((string)(resources.GetObject("udStationNo.AccessibleDescription")));
            this.udStationNo.AccessibleName = ((string)(resources.GetObject("udStationNo.AccessibleName")));
            this.udStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStationNo.Anchor")));
            this.udStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStationNo.Dock")));
            this.udStationNo.Enabled = ((bool)(resources.GetObject("udStationNo.Enabled")));
            this.udStationNo.Font = ((System.Drawing.Font)(resources.GetObject("udStationNo.Font")));
            this.udStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStationNo.ImeMode")));
            this.udStationNo.Location = ((System.Drawing.Point)(resources.GetObject("udStationNo.Location")));
            this.udStationNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStationNo.Name = "udStationNo";
            this.udStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStationNo.RightToLeft")));
            this.udStationNo.Size = ((System.Drawing.Size)(resources.GetObject("udStationNo.Size")));
            this.udStationNo.TabIndex = ((int)(resources.GetObject("udStationNo.TabIndex")));
            this.udStationNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStationNo.TextAlign")));
            this.udStationNo.ThousandsSeparator = ((bool)(resources.GetObject("udStationNo.ThousandsSeparator")));
            this.udStationNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStationNo.UpDownAlign")));
            this.udStationNo.Visible = ((bool)(resources.GetObject("udStationNo.Visible")));
            // 
            // lbStationNo
            // 
            this.lbStationNo.AccessibleDescription = ((string)(resources.GetObject("lbStationNo.AccessibleDescription")));
            this.lbStationNo.AccessibleName = ((string)(resources.GetObject("lbStationNo.AccessibleName")));
            this.lbStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStationNo.Anchor")));
            this.lbStationNo.AutoSize = ((bool)(resources.GetObject("lbStationNo.AutoSize")));
            this.lbStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStationNo.Dock")));
            this.lbStationNo.Enabled = ((bool)(resources.GetObject("lbStationNo.Enabled")));
            this.lbStationNo.Font = ((System.Drawing.Font)(resources.GetObject("lbStationNo.Font")));
            this.lbStationNo.Image = ((System.Drawing.Image)(resources.GetObject("lbStationNo.Image")));
            this.lbStationNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.ImageAlign")));
            this.lbStationNo.ImageIndex = ((int)(resources.GetObject("lbStationNo.ImageIndex")));
            this.lbStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStationNo.ImeMode")));
            this.lbStationNo.Location = ((System.Drawing.Point)(resources.GetObject("lbStationNo.Location")));
            this.lbStationNo.Name = "lbStationNo";
            this.lbStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStationNo.RightToLeft")));
            this.lbStationNo.Size = ((System.Drawing.Size)(resources.GetObject("lbStationNo.Size")));
            this.lbStationNo.TabIndex = ((int)(resources.GetObject("lbStationNo.TabIndex")));
            this.lbStationNo.Text = resources.GetString("lbStationNo.Text");
            this.lbStationNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.TextAlign")));
            this.lbStationNo.Visible = ((bool)(resources.GetObject("lbStationNo.Visible")));
            // 
            // MachineSIOControl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.bnDefault);
            this.Controls.Add(this.udStationNo);
            this.Controls.Add(this.lbStationNo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.lbStationNo, 0);
            this.Controls.SetChildIndex(this.udStationNo, 0);
            this.Controls.SetChildIndex(this.bnDefault, 0);
            ((System.ComponentModel.ISupportInitialize)(this.udStationNo)).EndInit();
            this.ResumeLayout(false);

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
			// The 0 to 255 range comes from InitializeComponent: Maximum is set there, and Minimum
			// keeps the NumericUpDown default of 0.
			DDX_Text(bSave, udStationNo, string.Format("[node],{0}", KEY_NAME_STATION));

			return 0;
		}

		#endregion

        private void bnDefault_Click(object sender, EventArgs e)
        {
            SetDefaultValue(true);
        }

    }
}
