/*
 * Shows a dialog listing signal names taken from a text file and writes the chosen entry's address
 * back into the owning DeviceControl, repainting it at once. The constructor saves the control's
 * current address and loads localized strings. ControlInitialize then reads the lines between a
 * start tag and an end tag into the list and preselects the entry matching the current address.
 * Each selection change updates the address immediately, Cancel restores the saved one, and both
 * Select and Cancel clear DeviceControl.SignalFlag and close. Search wraps around the list
 * case-insensitively, and resizing shifts the bottom controls and stretches the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;

namespace ComSystem.Drivers.FENROREX_XSEL
{
	/// <summary>
	/// SignalName の概要の説明
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
                /// <summary>
                /// Address held by the control when the dialog opened; Cancel writes it back,
                /// undoing any changes made by selection events.
                /// </summary>
                private string oldstrAddress;
                public ResourceManager m_resxString;
                /// <summary>
                /// Set only after a successful load; the first Paint then scrolls the selection
                /// into view and clears it, so later paints leave scrolling alone.
                /// </summary>
                private bool bPaint;
                /// <summary>
                /// Form size at the last layout; ReferenceSizeChange moves controls by the
                /// difference from these values and then refreshes them.
                /// </summary>
                private int iWindowWidth;
                private int iWindowHeight;
                /// <summary>
                /// Gap between the list's bottom and the Select button's top, measured once; the
                /// list is never shrunk so far that this gap grows.
                /// </summary>
                private int iFixedDistance;
		private DeviceControl m_DeviceControl;
		private System.Windows.Forms.ListBox lbSignalName;
		private System.Windows.Forms.TextBox tbSearch;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btSelect;
		private System.Windows.Forms.Button btCancle;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SignalName(DeviceControl ctr)
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
                        m_DeviceControl = ctr;

                        // 組み込みモード選択前のアドレスを保持
                        oldstrAddress = m_DeviceControl.strAddress;

			// 文言切替え用String
			m_resxString = new ResourceManager("ComSystem.Drivers.FENROREX_XSEL.String",
						    Assembly.GetExecutingAssembly());

			// Must run last, because loading reads both m_resxString and m_DeviceControl.
			ControlInitialize();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SignalName));
			this.lbSignalName = new System.Windows.Forms.ListBox();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.btSearch = new System.Windows.Forms.Button();
			this.btSelect = new System.Windows.Forms.Button();
			this.btCancle = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbSignalName
			// 
			this.lbSignalName.AccessibleDescription = resources.GetString("lbSignalName.AccessibleDescription");
			this.lbSignalName.AccessibleName = resources.GetString("lbSignalName.AccessibleName");
			this.lbSignalName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSignalName.Anchor")));
			this.lbSignalName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbSignalName.BackgroundImage")));
			this.lbSignalName.ColumnWidth = ((int)(resources.GetObject("lbSignalName.ColumnWidth")));
			this.lbSignalName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSignalName.Dock")));
			this.lbSignalName.Enabled = ((bool)(resources.GetObject("lbSignalName.Enabled")));
			this.lbSignalName.Font = ((System.Drawing.Font)(resources.GetObject("lbSignalName.Font")));
			this.lbSignalName.HorizontalExtent = ((int)(resources.GetObject("lbSignalName.HorizontalExtent")));
			this.lbSignalName.HorizontalScrollbar = ((bool)(resources.GetObject("lbSignalName.HorizontalScrollbar")));
			this.lbSignalName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSignalName.ImeMode")));
			this.lbSignalName.IntegralHeight = ((bool)(resources.GetObject("lbSignalName.IntegralHeight")));
			this.lbSignalName.ItemHeight = ((int)(resources.GetObject("lbSignalName.ItemHeight")));
			this.lbSignalName.Location = ((System.Drawing.Point)(resources.GetObject("lbSignalName.Location")));
			this.lbSignalName.Name = "lbSignalName";
			this.lbSignalName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSignalName.RightToLeft")));
			this.lbSignalName.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbSignalName.ScrollAlwaysVisible")));
			this.lbSignalName.Size = ((System.Drawing.Size)(resources.GetObject("lbSignalName.Size")));
			this.lbSignalName.TabIndex = ((int)(resources.GetObject("lbSignalName.TabIndex")));
			this.lbSignalName.Visible = ((bool)(resources.GetObject("lbSignalName.Visible")));
			this.lbSignalName.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
			this.lbSignalName.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChange);
			// 
			// tbSearch
			// 
			this.tbSearch.AccessibleDescription = resources.GetString("tbSearch.AccessibleDescription");
			this.tbSearch.AccessibleName = resources.GetString("tbSearch.AccessibleName");
			this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSearch.Anchor")));
			this.tbSearch.AutoSize = ((bool)(resources.GetObject("tbSearch.AutoSize")));
			this.tbSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSearch.BackgroundImage")));
			this.tbSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSearch.Dock")));
			this.tbSearch.Enabled = ((bool)(resources.GetObject("tbSearch.Enabled")));
			this.tbSearch.Font = ((System.Drawing.Font)(resources.GetObject("tbSearch.Font")));
			this.tbSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSearch.ImeMode")));
			this.tbSearch.Location = ((System.Drawing.Point)(resources.GetObject("tbSearch.Location")));
			this.tbSearch.MaxLength = ((int)(resources.GetObject("tbSearch.MaxLength")));
			this.tbSearch.Multiline = ((bool)(resources.GetObject("tbSearch.Multiline")));
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.PasswordChar = ((char)(resources.GetObject("tbSearch.PasswordChar")));
			this.tbSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSearch.RightToLeft")));
			this.tbSearch.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSearch.ScrollBars")));
			this.tbSearch.Size = ((System.Drawing.Size)(resources.GetObject("tbSearch.Size")));
			this.tbSearch.TabIndex = ((int)(resources.GetObject("tbSearch.TabIndex")));
			this.tbSearch.Text = resources.GetString("tbSearch.Text");
			this.tbSearch.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSearch.TextAlign")));
			this.tbSearch.Visible = ((bool)(resources.GetObject("tbSearch.Visible")));
			this.tbSearch.WordWrap = ((bool)(resources.GetObject("tbSearch.WordWrap")));
			// 
			// btSearch
			// 
			this.btSearch.AccessibleDescription = resources.GetString("btSearch.AccessibleDescription");
			this.btSearch.AccessibleName = resources.GetString("btSearch.AccessibleName");
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSearch.Anchor")));
			this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
			this.btSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSearch.Dock")));
			this.btSearch.Enabled = ((bool)(resources.GetObject("btSearch.Enabled")));
			this.btSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSearch.FlatStyle")));
			this.btSearch.Font = ((System.Drawing.Font)(resources.GetObject("btSearch.Font")));
			this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
			this.btSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.ImageAlign")));
			this.btSearch.ImageIndex = ((int)(resources.GetObject("btSearch.ImageIndex")));
			this.btSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSearch.ImeMode")));
			this.btSearch.Location = ((System.Drawing.Point)(resources.GetObject("btSearch.Location")));
			this.btSearch.Name = "btSearch";
			this.btSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSearch.RightToLeft")));
			this.btSearch.Size = ((System.Drawing.Size)(resources.GetObject("btSearch.Size")));
			this.btSearch.TabIndex = ((int)(resources.GetObject("btSearch.TabIndex")));
			this.btSearch.Text = resources.GetString("btSearch.Text");
			this.btSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.TextAlign")));
			this.btSearch.Visible = ((bool)(resources.GetObject("btSearch.Visible")));
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// btSelect
			// 
			this.btSelect.AccessibleDescription = resources.GetString("btSelect.AccessibleDescription");
			this.btSelect.AccessibleName = resources.GetString("btSelect.AccessibleName");
			this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSelect.Anchor")));
			this.btSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSelect.BackgroundImage")));
			this.btSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSelect.Dock")));
			this.btSelect.Enabled = ((bool)(resources.GetObject("btSelect.Enabled")));
			this.btSelect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSelect.FlatStyle")));
			this.btSelect.Font = ((System.Drawing.Font)(resources.GetObject("btSelect.Font")));
			this.btSelect.Image = ((System.Drawing.Image)(resources.GetObject("btSelect.Image")));
			this.btSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.ImageAlign")));
			this.btSelect.ImageIndex = ((int)(resources.GetObject("btSelect.ImageIndex")));
			this.btSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSelect.ImeMode")));
			this.btSelect.Location = ((System.Drawing.Point)(resources.GetObject("btSelect.Location")));
			this.btSelect.Name = "btSelect";
			this.btSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSelect.RightToLeft")));
			this.btSelect.Size = ((System.Drawing.Size)(resources.GetObject("btSelect.Size")));
			this.btSelect.TabIndex = ((int)(resources.GetObject("btSelect.TabIndex")));
			this.btSelect.Text = resources.GetString("btSelect.Text");
			this.btSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.TextAlign")));
			this.btSelect.Visible = ((bool)(resources.GetObject("btSelect.Visible")));
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// btCancle
			// 
			this.btCancle.AccessibleDescription = resources.GetString("btCancle.AccessibleDescription");
			this.btCancle.AccessibleName = resources.GetString("btCancle.AccessibleName");
			this.btCancle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancle.Anchor")));
			this.btCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancle.BackgroundImage")));
			this.btCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancle.Dock")));
			this.btCancle.Enabled = ((bool)(resources.GetObject("btCancle.Enabled")));
			this.btCancle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancle.FlatStyle")));
			this.btCancle.Font = ((System.Drawing.Font)(resources.GetObject("btCancle.Font")));
			this.btCancle.Image = ((System.Drawing.Image)(resources.GetObject("btCancle.Image")));
			this.btCancle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.ImageAlign")));
			this.btCancle.ImageIndex = ((int)(resources.GetObject("btCancle.ImageIndex")));
			this.btCancle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancle.ImeMode")));
			this.btCancle.Location = ((System.Drawing.Point)(resources.GetObject("btCancle.Location")));
			this.btCancle.Name = "btCancle";
			this.btCancle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancle.RightToLeft")));
			this.btCancle.Size = ((System.Drawing.Size)(resources.GetObject("btCancle.Size")));
			this.btCancle.TabIndex = ((int)(resources.GetObject("btCancle.TabIndex")));
			this.btCancle.Text = resources.GetString("btCancle.Text");
			this.btCancle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.TextAlign")));
			this.btCancle.Visible = ((bool)(resources.GetObject("btCancle.Visible")));
			this.btCancle.Click += new System.EventHandler(this.btCancle_Click);
			// 
			// SignalName
			// 
			this.AcceptButton = this.btSelect;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancle;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.btCancle);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.tbSearch);
			this.Controls.Add(this.lbSignalName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SignalName";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.SizeChanged += new System.EventHandler(this.ReferenceSizeChange);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SignalNamePaint);
			this.ResumeLayout(false);

		}
        #endregion

		public void ControlInitialize()
		{
                        // ダイアログ等幅・高さ取得
                        iWindowWidth = this.Width;
                        iWindowHeight = this.Height;
                        // 下ボタン固定部分の位置を取得
                        System.Drawing.Point pLb = this.lbSignalName.Location;
                        System.Drawing.Point pBs = this.btSelect.Location;
                        // Example: list at Y=10 with height 200 and Select at Y=230 gives a gap of
                        // 20.
                        iFixedDistance = pBs.Y - pLb.Y - this.lbSignalName.Height;

			/*----------------------------------------------------------
			//	 Xファイル情報取り込み
			----------------------------------------------------------*/
			StreamReader sr = null;
			try
            {
				// Any exception in the try block lands in the catch, which shows the NotExists
				// warning; items added before the failure stay in the list.
				sr = File.OpenText(m_DeviceControl.path);
				string str;
				string strxStart = null;
				string strxEnd = null;

				//入出力部品のデータのみ取得
                if (m_DeviceControl.bBitFlg)
                {
                    // bBitFlg picks the B tag pair; both pairs are formatted with the device type.
                    strxStart = string.Format(m_resxString.GetString("SDFFileTagStartB"), m_DeviceControl.strDeviceType);
                    strxEnd = string.Format(m_resxString.GetString("SDFFileTagEndB"), m_DeviceControl.strDeviceType);
                }
                else
                {
                    strxStart = string.Format(m_resxString.GetString("SDFFileTagStart"), m_DeviceControl.strDeviceType);
                    strxEnd = string.Format(m_resxString.GetString("SDFFileTagEnd"), m_DeviceControl.strDeviceType);
                }

				//定義開始行の特定
				while((str = sr.ReadLine()) != null)
				{
					// Exact, case-sensitive whole-line match; if the start tag is absent, the
					// reader reaches the end of the file and the next loop adds nothing.
					if(str.Equals(strxStart))
						break;
				}
				
				//入出力部品の取り込み
				while((str = sr.ReadLine()) != null)
				{
					if(str.Equals(strxEnd)) break;
					// Every line up to the end tag or the end of the file is added unchanged,
					// blank lines included.
					lbSignalName.Items.Add(str);
				}

				//信号割付情報とリストマッチング
				// Entries carry the device type as a prefix, so the current address is searched as
				// device type + address; with no match the first entry is selected.
				if(!SearchIdentifer(m_DeviceControl.strDeviceType + m_DeviceControl.strAddress, true) && lbSignalName.Items.Count > 0)
				{
                    // Setting SelectedIndex fires lb_SelectedIndexChange, so the control's address
                    // is rewritten from the first entry.
                    lbSignalName.SelectedIndex = 0;
				}
                bPaint = true;
			}
			catch
			{
				MessageBox.Show(m_DeviceControl, m_resxString.GetString("NotExists"),
						m_resxString.GetString("TitleWarn"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
			}
			finally
			{
				if (sr != null) sr.Close();
			}
		}

		private void lb_SelectedIndexChange(object sender, System.EventArgs e)
		{
                        // Example: device type "X" and item "X100 Start" give iSearchIndex 1 and a
                        // space at 4, so Substring(1, 3) yields "100".
                        string strSelectName = this.lbSignalName.SelectedItem.ToString();

                        int iSearchIndex = m_DeviceControl.strDeviceType.Length;
                        // 部品名直後のスペース位置を判断するため
                        int iIndex = strSelectName.IndexOf(" ");
                        // Items with no space leave the address unchanged.
                        if (iIndex == -1)
                        {
                            return;
                        }
                        string strTemp = strSelectName.Substring(iSearchIndex, iIndex - iSearchIndex);
                        m_DeviceControl.strAddress = strTemp;
                        // Invalidate followed by Update forces an immediate, synchronous repaint
                        // of the control.
                        m_DeviceControl.Invalidate();
                        m_DeviceControl.Update();
		}

		private void btSelect_Click(object sender, System.EventArgs e)
		{
                        if (lbSignalName.SelectedItem != null)
                        {
                        // Reapplies the selection so the address matches the selected item when
                        // the dialog closes.
                        lb_SelectedIndexChange(sender, e);
                        }
                        DeviceControl.SignalFlag = false;
                        this.Close();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			//空行はじき
			if(tbSearch.Text.Length != 0)
			{
				if(!SearchIdentifer(tbSearch.Text, false))
				{
					MessageBox.Show(this, m_resxString.GetString("SearchNone"),
							m_resxString.GetString("TitleInfo"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show(this, m_resxString.GetString("WarnInput"),
						m_resxString.GetString("TitleWarn"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
			}
		}

		private void btCancle_Click(object sender, System.EventArgs e)
		{
			// 組み込みモード選択前のアドレスに戻す
			m_DeviceControl.strAddress = oldstrAddress;
			m_DeviceControl.Invalidate();
			m_DeviceControl.Update();

        // btCancle is also the form's CancelButton, so pressing Esc runs this handler too.
        DeviceControl.SignalFlag = false;
        this.Close();

		}

		private void tbSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// The Return key runs the same search as the button.
				btSearch_Click(sender, e);
			}
		}

		private void lb_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				System.Drawing.Point pt =
					lbSignalName.PointToClient(System.Windows.Forms.Control.MousePosition);
				// A double-click below the last item gives -1 and selects nothing; any exception
				// here is swallowed.
				if (lbSignalName.IndexFromPoint(pt) != -1)
				{
					btSelect_Click(sender, e);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true and selects the first item containing the keyword, ignoring case. bInit
		/// starts the search at index 0; otherwise it starts just after the current selection and
		/// wraps to the top. iCountLimit stops the search after at least Items.Count comparisons.
		/// An empty list ends at once. Example: 5 items with index 3 selected checks 4, then 0
		/// through 4, and stops.
		/// </summary>
		private bool SearchIdentifer(String strKeyWord, bool bInit)
		{
			int iLoop;
			string strTemp;
            int iCountLimit = 0;
            int iCurrentIndex = -1;

            // 初回起動時はindex = 0からループする。以降はカレントIndex + 1からループ
            if (!bInit)
            {
                iCurrentIndex = lbSignalName.SelectedIndex;
            }
			// ひとつも無ければ無限ループになってしまう。
			do
			{
                // すでに検索している場所から下をループする
                iLoop = iCurrentIndex + 1;
				for(;iLoop < lbSignalName.Items.Count; iLoop++)
				{
					iCountLimit = iCountLimit + 1;
					strTemp = lbSignalName.Items[iLoop].ToString();
					strTemp = strTemp.ToUpper();
					strKeyWord = strKeyWord.ToUpper();

					if(strTemp.IndexOf(strKeyWord) != -1)
					{
						//trueならば見つかった
						lbSignalName.SetSelected(iLoop,true);
						// Setting SelectedIndex fires the selection handler, which updates the
						// control's address.
						lbSignalName.SelectedIndex = iLoop;
						return true;
					}
				}
                // ループ終了時は先頭から再検索
				iCurrentIndex = -1;
			}while(iCountLimit < lbSignalName.Items.Count);

			return false;
		}

		private void SignalNamePaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(bPaint)
			{
				// Puts the preselected item at the top of the visible list.
				this.lbSignalName.TopIndex = lbSignalName.SelectedIndex;
				bPaint = false;
			}
		}

		private void ReferenceSizeChange(object sender, System.EventArgs e)
		{
            System.Drawing.Point pt = this.Location;
            System.Drawing.Point p = this.tbSearch.Location;
            // pt.X + (p.X - pt.X) reduces to p.X, so each control moves only by the size change.
            // Example: height going from 300 to 350 moves Select from Y=230 to Y=280.
            Point ptT = new Point((pt.X + (p.X - pt.X)),
                                    (pt.Y + (p.Y - pt.Y) + (this.Height - iWindowHeight)));
            tbSearch.Location = ptT;

            p = this.btSelect.Location;
            ptT = new Point((pt.X + (p.X - pt.X)),
                                    (pt.Y + (p.Y - pt.Y) + (this.Height - iWindowHeight)));
            btSelect.Location = ptT;

            // Search and Cancel also shift horizontally, staying at the right edge; the text box
            // and Select move only vertically.
            p = this.btSearch.Location;
            ptT = new Point((pt.X + (p.X - pt.X) + (this.Width - iWindowWidth)),
                                    (pt.Y + (p.Y - pt.Y) + (this.Height - iWindowHeight)));
            btSearch.Location = ptT;

            p = this.btCancle.Location;
            ptT = new Point((pt.X + (p.X - pt.X) + (this.Width - iWindowWidth)),
                                    (pt.Y + (p.Y - pt.Y) + (this.Height - iWindowHeight)));
            btCancle.Location = ptT;

            // 信号名称リスト
            this.lbSignalName.Width = this.lbSignalName.Width + (this.Width - iWindowWidth);
            this.lbSignalName.Height = this.lbSignalName.Height + (this.Height - iWindowHeight);

            // 下ボタン位置からリストの下限位置取得
            pt = this.lbSignalName.Location;
            p = this.btSelect.Location;
            int iFixedDistanceNow = p.Y - pt.Y - this.lbSignalName.Height;

            // 縦幅が標準リストボックス高さを下回った場合は標準高さまで戻す。
            if(iFixedDistanceNow < this.iFixedDistance)
            {
                // Clamps the height to restore the original gap. Example: list at Y=10, Select at
                // Y=230 and a gap of 20 give height 200.
                this.lbSignalName.Height = p.Y - pt.Y - this.iFixedDistance;
            }

            // Stored so the next resize is measured from the current size.
            iWindowWidth = this.Width;
            iWindowHeight = this.Height;
            this.Invalidate();
		}
	}
}
