/*
 * Shows a modal dialog for picking an actuator model through three linked drop-downs: size, then
 * speed, then stroke. The choices come from Common.g_arrDeviceList, where each size entry holds a
 * speed list and each speed entry holds a detail list. On load, DispDeviceList fills all three
 * lists and preselects the indices stored in Common.g_DeviceData. After that, changing the size
 * refills the speeds, and changing the speed refills the strokes. The chosen stroke's detail entry
 * decides whether the PG and wide-slider check boxes are shown. Callers read the result through
 * the read-only properties once the dialog returns OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace XA_PT1
{
	/// <summary>
	/// 機種選択画面の説明
	/// </summary>
	public class FrmDeviceSelect : Form
	{
		// 必要なデザイナ変数です。
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.CheckBox chkDevPgUse;
		public System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.ComboBox cmbDeviceStroke;
		public System.Windows.Forms.ComboBox cmbDeviceSpeed;
		public System.Windows.Forms.ComboBox cmbDeviceSize;
		public System.Windows.Forms.Label lblDeviceStroke;
		public System.Windows.Forms.Label lblDeviceSpeed;
		public System.Windows.Forms.Label lblDeviceSize;
		public System.Windows.Forms.Label lblDeviceSetumei;
		public CheckBox chkWideSlider;

		/// <summary>
		/// 選択されたサイズのインデックス
		/// </summary>
		/// <returns></returns>
		public int ActSize
		{
			// Returns -1 while nothing is selected, as do Speed and Stroke.
			get { return cmbDeviceSize.SelectedIndex; }			
		}
		/// <summary>
		/// 選択されたスピードのインデックス
		/// </summary>
		/// <returns></returns>		
		public int Speed
		{
			get { return cmbDeviceSpeed.SelectedIndex; }			
		}
		/// <summary>
		/// 選択されたストロークのインデックス
		/// </summary>
		/// <returns></returns>		
		public int Stroke
		{
			get { return cmbDeviceStroke.SelectedIndex; }			
		}
		/// <summary>
		/// 選択された機種がエンコーダタイプかどうか
		/// </summary>
		/// <returns></returns>		
		public bool Encoder
		{
			// The cast needs Tag to hold a boxed int. cmbDeviceStroke_SelectedIndexChanged stores
			// 1 or 0 there from bPgType, so this is true only for a PG-capable model whose box is
			// checked.
			get { return ((int)chkDevPgUse.Tag == 1 && chkDevPgUse.Checked); }
		}
		/// <summary>
		/// 選択された機種がワイドスライダかどうか
		/// </summary>
		/// <returns></returns>		
		public bool WideSlider
		{
			// Tag holds the detail entry's raw nWideSlider value, so only a value of exactly 1
			// together with a ticked box counts.
			get { return ((int)chkWideSlider.Tag == 1 && chkWideSlider.Checked); }
		}
		public FrmDeviceSelect()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		/// <summary>
		/// 使用するリソースをすべてクリーンアップします。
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeviceSelect));
			this.btnOK = new System.Windows.Forms.Button();
			this.chkDevPgUse = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbDeviceStroke = new System.Windows.Forms.ComboBox();
			this.cmbDeviceSpeed = new System.Windows.Forms.ComboBox();
			this.cmbDeviceSize = new System.Windows.Forms.ComboBox();
			this.lblDeviceStroke = new System.Windows.Forms.Label();
			this.lblDeviceSpeed = new System.Windows.Forms.Label();
			this.lblDeviceSize = new System.Windows.Forms.Label();
			this.lblDeviceSetumei = new System.Windows.Forms.Label();
			this.chkWideSlider = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Location = new System.Drawing.Point(138, 99);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnOK.Size = new System.Drawing.Size(73, 33);
			this.btnOK.TabIndex = 0;
			this.btnOK.Tag = "1403";
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkDevPgUse
			// 
			this.chkDevPgUse.BackColor = System.Drawing.SystemColors.Control;
			this.chkDevPgUse.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkDevPgUse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkDevPgUse.Location = new System.Drawing.Point(20, 94);
			this.chkDevPgUse.Name = "chkDevPgUse";
			this.chkDevPgUse.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkDevPgUse.Size = new System.Drawing.Size(97, 18);
			this.chkDevPgUse.TabIndex = 5;
			this.chkDevPgUse.Tag = "1413";
			this.chkDevPgUse.Text = "PG付き";
			this.chkDevPgUse.UseVisualStyleBackColor = false;
			this.chkDevPgUse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDeviceSize_KeyDown);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(222, 99);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCancel.Size = new System.Drawing.Size(73, 33);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "1404";
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbDeviceStroke
			// 
			this.cmbDeviceStroke.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDeviceStroke.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbDeviceStroke.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceStroke.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cmbDeviceStroke.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbDeviceStroke.Location = new System.Drawing.Point(222, 54);
			this.cmbDeviceStroke.Name = "cmbDeviceStroke";
			this.cmbDeviceStroke.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbDeviceStroke.Size = new System.Drawing.Size(73, 27);
			this.cmbDeviceStroke.TabIndex = 4;
			this.cmbDeviceStroke.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceStroke_SelectedIndexChanged);
			this.cmbDeviceStroke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDeviceSize_KeyDown);
			// 
			// cmbDeviceSpeed
			// 
			this.cmbDeviceSpeed.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDeviceSpeed.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbDeviceSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceSpeed.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cmbDeviceSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbDeviceSpeed.Location = new System.Drawing.Point(121, 54);
			this.cmbDeviceSpeed.Name = "cmbDeviceSpeed";
			this.cmbDeviceSpeed.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbDeviceSpeed.Size = new System.Drawing.Size(65, 27);
			this.cmbDeviceSpeed.TabIndex = 3;
			this.cmbDeviceSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceSpeed_SelectedIndexChanged);
			this.cmbDeviceSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDeviceSize_KeyDown);
			// 
			// cmbDeviceSize
			// 
			this.cmbDeviceSize.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDeviceSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbDeviceSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cmbDeviceSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbDeviceSize.Location = new System.Drawing.Point(20, 54);
			this.cmbDeviceSize.Name = "cmbDeviceSize";
			this.cmbDeviceSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbDeviceSize.Size = new System.Drawing.Size(65, 27);
			this.cmbDeviceSize.TabIndex = 2;
			this.cmbDeviceSize.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceSize_SelectedIndexChanged);
			this.cmbDeviceSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDeviceSize_KeyDown);
			// 
			// lblDeviceStroke
			// 
			this.lblDeviceStroke.BackColor = System.Drawing.SystemColors.Control;
			this.lblDeviceStroke.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeviceStroke.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDeviceStroke.Location = new System.Drawing.Point(222, 38);
			this.lblDeviceStroke.Name = "lblDeviceStroke";
			this.lblDeviceStroke.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeviceStroke.Size = new System.Drawing.Size(57, 17);
			this.lblDeviceStroke.TabIndex = 35;
			this.lblDeviceStroke.Tag = "1412";
			this.lblDeviceStroke.Text = "ストローク";
			// 
			// lblDeviceSpeed
			// 
			this.lblDeviceSpeed.BackColor = System.Drawing.SystemColors.Control;
			this.lblDeviceSpeed.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeviceSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDeviceSpeed.Location = new System.Drawing.Point(121, 38);
			this.lblDeviceSpeed.Name = "lblDeviceSpeed";
			this.lblDeviceSpeed.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeviceSpeed.Size = new System.Drawing.Size(57, 17);
			this.lblDeviceSpeed.TabIndex = 34;
			this.lblDeviceSpeed.Tag = "1411";
			this.lblDeviceSpeed.Text = "スピード";
			// 
			// lblDeviceSize
			// 
			this.lblDeviceSize.BackColor = System.Drawing.SystemColors.Control;
			this.lblDeviceSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeviceSize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDeviceSize.Location = new System.Drawing.Point(20, 38);
			this.lblDeviceSize.Name = "lblDeviceSize";
			this.lblDeviceSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeviceSize.Size = new System.Drawing.Size(57, 17);
			this.lblDeviceSize.TabIndex = 33;
			this.lblDeviceSize.Tag = "1410";
			this.lblDeviceSize.Text = "サイズ";
			// 
			// lblDeviceSetumei
			// 
			this.lblDeviceSetumei.BackColor = System.Drawing.SystemColors.Control;
			this.lblDeviceSetumei.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeviceSetumei.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDeviceSetumei.Location = new System.Drawing.Point(10, 7);
			this.lblDeviceSetumei.Name = "lblDeviceSetumei";
			this.lblDeviceSetumei.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeviceSetumei.Size = new System.Drawing.Size(281, 33);
			this.lblDeviceSetumei.TabIndex = 30;
			this.lblDeviceSetumei.Tag = "1402";
			this.lblDeviceSetumei.Text = "使用するアクチュエータの機種を選択して下さい。";
			// 
			// chkWideSlider
			// 
			this.chkWideSlider.BackColor = System.Drawing.SystemColors.Control;
			this.chkWideSlider.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWideSlider.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkWideSlider.Location = new System.Drawing.Point(20, 114);
			this.chkWideSlider.Name = "chkWideSlider";
			this.chkWideSlider.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWideSlider.Size = new System.Drawing.Size(97, 18);
			this.chkWideSlider.TabIndex = 6;
			this.chkWideSlider.Tag = "3072";
			this.chkWideSlider.Text = "ワイドスライダ";
			this.chkWideSlider.UseVisualStyleBackColor = false;
			this.chkWideSlider.Visible = false;
			this.chkWideSlider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDeviceSize_KeyDown);
			// 
			// FrmDeviceSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(315, 151);
			this.Controls.Add(this.chkWideSlider);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkDevPgUse);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbDeviceStroke);
			this.Controls.Add(this.cmbDeviceSpeed);
			this.Controls.Add(this.cmbDeviceSize);
			this.Controls.Add(this.lblDeviceStroke);
			this.Controls.Add(this.lblDeviceSpeed);
			this.Controls.Add(this.lblDeviceSize);
			this.Controls.Add(this.lblDeviceSetumei);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDeviceSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "1401";
			this.Text = "機種選択";
			this.Load += new System.EventHandler(this.FrmDeviceSelect_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region 独自プログラム
		/// <summary>
		/// フォーム表示時のイベントハンドラ
		/// </summary>		
		private void FrmDeviceSelect_Load(object sender, EventArgs e)
		{
			Common.InitFormDisp(this);
			DispDeviceList(Common.g_arrDeviceList);
		}
		/// <summary>
		/// サイズ for select file proc.on 10/02/26
		/// </summary>		
	    private void cmbDeviceSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = 0;
			int nSize = cmbDeviceSize.SelectedIndex;
			// Guards the list lookup against -1 and against a selection outside the global list.
			if (nSize >= 0 && nSize < Common.g_arrDeviceList.Count)
			{
				Common.DeviceSize deviceInfo;
				Common.DeviceSpeed speedData;
				deviceInfo = (Common.DeviceSize)Common.g_arrDeviceList[nSize];					
				cmbDeviceSpeed.Items.Clear();
				for (i = 0;i < deviceInfo.arrSpeedList.Count;i++) {
					speedData = (Common.DeviceSpeed)deviceInfo.arrSpeedList[i];
					cmbDeviceSpeed.Items.Add(speedData.strSpeed);
				}
				// Setting index 0 fires cmbDeviceSpeed_SelectedIndexChanged, which refills the
				// strokes. This assumes every size has at least one speed.
				cmbDeviceSpeed.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// スピード for select file proc.on 10/02/26
		/// </summary>		
		private void cmbDeviceSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = 0;
			int nSize = cmbDeviceSize.SelectedIndex;
			int nSpeed = cmbDeviceSpeed.SelectedIndex;
			if (nSize >= 0 && nSize < Common.g_arrDeviceList.Count)
			{
				Common.DeviceSize deviceInfo;
				Common.DeviceSpeed speedData;
				Common.DeviceDetail deviceDetail;
				cmbDeviceStroke.Items.Clear();
				deviceInfo = (Common.DeviceSize)Common.g_arrDeviceList[nSize];		
				// nSpeed is used without a range check, so this relies on the speed list having a
				// valid selection.
				speedData = (Common.DeviceSpeed)deviceInfo.arrSpeedList[nSpeed];
				for (i = 0;i < speedData.arrDetailList.Count;i++)
				{
					deviceDetail = (Common.DeviceDetail)speedData.arrDetailList[i];
					cmbDeviceStroke.Items.Add(deviceDetail.nStroke.ToString());
				}
				// Setting index 0 fires cmbDeviceStroke_SelectedIndexChanged, which updates both
				// check boxes for the first stroke.
				cmbDeviceStroke.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// ストローク for select file proc.on 10/02/26
		/// </summary>
		/// <remarks>
		/// 現在のサイズ、スピード、ストロークでPG付きが使用可能かをチェックし、
		/// 可能ならチェックボックスを有効状態にする
		/// </remarks>
		private void cmbDeviceStroke_SelectedIndexChanged(object sender, EventArgs e)
		{
			int nSize = cmbDeviceSize.SelectedIndex;
			int nSpeed = cmbDeviceSpeed.SelectedIndex;
			int nStroke = cmbDeviceStroke.SelectedIndex;
			if (nSize >= 0 && nSize < Common.g_arrDeviceList.Count)
			{
				Common.DeviceSize deviceInfo;
				Common.DeviceSpeed speedData;
				Common.DeviceDetail deviceDetail;
				deviceInfo = (Common.DeviceSize)Common.g_arrDeviceList[nSize];		
				speedData = (Common.DeviceSpeed)deviceInfo.arrSpeedList[nSpeed];
				deviceDetail = (Common.DeviceDetail)speedData.arrDetailList[nStroke];
				// A hidden check box can still be checked, which is why Encoder also tests Tag
				// rather than Checked alone.
				chkDevPgUse.Visible = deviceDetail.bPgType;
				chkDevPgUse.Tag = Convert.ToInt32(deviceDetail.bPgType);
				chkWideSlider.Visible = (deviceDetail.nWideSlider == 1);
				chkWideSlider.Tag = deviceDetail.nWideSlider;
			}
		}

		/// <summary>
		/// OKボタンのイベントハンドラ
		/// </summary>		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The static flag frmMain.TypeRR is set before DialogResult closes the dialog, so it
			// is already in place when ShowDialog returns.
			if (cmbDeviceSpeed.Text == "R")
			{
				frmMain.TypeRR = true;
			}
			else
			{
				frmMain.TypeRR = false;
			}
			// Assigning DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;			
		}
		/// <summary>
		/// キャンセルボタンのイベントハンドラ
		/// </summary>		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// 機種リストをコンボボックスに表示する
		/// </summary>
		/// <param name="p_arrList">機種リスト</param>
		public void DispDeviceList(ArrayList p_arrList)
		{
			// Items are appended to cmbDeviceSize without clearing it first, so this method is
			// meant to run once per form. If a stored index is outside its list, the selection
			// falls back to 0. For example, nDevSize = 5 with three sizes selects size 0.
			int nSelectIndex = 0;
			int i = 0;
			if (p_arrList.Count > 0)
			{
				Common.DeviceSize deviceInfo;
				Common.DeviceSpeed speedData;
				Common.DeviceDetail deviceDetail;
				for (i = 0;i < p_arrList.Count;i++)
				{
					deviceInfo = (Common.DeviceSize)p_arrList[i];
					cmbDeviceSize.Items.Add(deviceInfo.strSize);
					if (i == Common.g_DeviceData.nDevSize) {
						nSelectIndex = i;
					}
				}
				// This assignment fires the size handler, which fills the speeds and selects index
				// 0. The code below then clears and refills the speeds so that the stored speed
				// index wins. The strokes are rebuilt the same way.
				cmbDeviceSize.SelectedIndex = nSelectIndex;
				deviceInfo = (Common.DeviceSize)p_arrList[nSelectIndex];
				nSelectIndex = 0;
				cmbDeviceSpeed.Items.Clear();
				for (i = 0;i < deviceInfo.arrSpeedList.Count;i++)
				{
					speedData = (Common.DeviceSpeed)deviceInfo.arrSpeedList[i];
					cmbDeviceSpeed.Items.Add(speedData.strSpeed);
					if (i == Common.g_DeviceData.nDevSpeed) {
						nSelectIndex = i;
					}
				}
				cmbDeviceSpeed.SelectedIndex = nSelectIndex;

				speedData = (Common.DeviceSpeed)deviceInfo.arrSpeedList[nSelectIndex];
				nSelectIndex = 0;
				cmbDeviceStroke.Items.Clear();
				for (i = 0;i < speedData.arrDetailList.Count;i++)
				{
					deviceDetail = (Common.DeviceDetail)speedData.arrDetailList[i];
					cmbDeviceStroke.Items.Add(deviceDetail.nStroke.ToString());
					if (i == Common.g_DeviceData.nDevStroke) {
						nSelectIndex = i;
					}
				}
				cmbDeviceStroke.SelectedIndex = nSelectIndex;
				// Only the tick state is restored here. Visibility was already set by the stroke
				// handler, which ran when the stroke index was assigned.
				chkDevPgUse.Checked = (Common.g_DeviceData.nWithPG == 1);
			}
		}
		/// <summary>
		/// Enterキー押下時にOKボタンと同じ処理を行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbDeviceSize_KeyDown(object sender, KeyEventArgs e)
		{
			// This handler is shared by all three combo boxes and both check boxes, so pressing
			// Enter in any of them acts like pressing OK.
			if (e.KeyData == Keys.Return)
			{
				btnOK_Click(sender,e);
			}
		}
		#endregion
	}

}
