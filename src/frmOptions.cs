/*
 * Edits a shared PluginSettings object through three checkboxes. The constructor loads the boxes
 * through ApplySettings. Save writes the three values back into that same object and closes the
 * dialog. Cancel writes nothing, so the settings change only on Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImFeelingLucky
{
	public class frmOptions : Form
	{
		private IContainer components;

		private Button btnSave;

		private Button btnCancel;

		private PluginSettings m_settings;

		private CheckBox chbxAuto;

		private CheckBox chbxOpen;

		private CheckBox chFormatting;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnSave = new Button();
			btnCancel = new Button();
			chbxAuto = new CheckBox();
			chbxOpen = new CheckBox();
			chFormatting = new CheckBox();
			SuspendLayout();
			// 
			// btnSave
			// 
			btnSave.Location = new Point(192, 97);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(75, 23);
			btnSave.TabIndex = 0;
			btnSave.Text = "&Save";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new EventHandler(btnSave_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(273, 97);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "&Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// chbxAuto
			// 
			chbxAuto.AutoSize = true;
			chbxAuto.Location = new Point(12, 23);
			chbxAuto.Name = "chbxAuto";
			chbxAuto.Size = new Size(347, 17);
			chbxAuto.TabIndex = 0;
			chbxAuto.Text = "If text is highlighted, automatically turn it to an I'm Feeling Lucky Link";
			chbxAuto.UseVisualStyleBackColor = true;
			chbxAuto.Click += new EventHandler(chbxAuto_Click);
			// 
			// chbxOpen
			// 
			chbxOpen.AutoSize = true;
			chbxOpen.Location = new Point(31, 46);
			chbxOpen.Name = "chbxOpen";
			chbxOpen.Size = new Size(125, 17);
			chbxOpen.TabIndex = 2;
			chbxOpen.Text = "Open in &new window";
			chbxOpen.UseVisualStyleBackColor = true;
			// 
			// chFormatting
			// 
			chFormatting.AutoSize = true;
			chFormatting.Location = new Point(31, 69);
			chFormatting.Name = "chFormatting";
			chFormatting.Size = new Size(188, 17);
			chFormatting.TabIndex = 3;
			chFormatting.Text = "Leave the HTML formatting in tact";
			chFormatting.UseVisualStyleBackColor = true;
			// 
			// frmOptions
			// 
			AcceptButton = btnSave;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(377, 136);
			Controls.Add(chFormatting);
			Controls.Add(chbxOpen);
			Controls.Add(chbxAuto);
			Controls.Add(btnCancel);
			Controls.Add(btnSave);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmOptions";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Options";
			ResumeLayout(false);
			PerformLayout();

		}

		public frmOptions(PluginSettings settings)
		{
			InitializeComponent();
			m_settings = settings;
			ApplySettings();
		}

		public void ApplySettings()
		{
			chbxAuto.Checked = m_settings.AutoInsert;
			chbxOpen.Checked = m_settings.OpenInNewWindow;
			chFormatting.Checked = m_settings.LeaveFormatting;
			// Run after loading so that the two dependent boxes start enabled only if AutoInsert
			// is set.
			chbxAuto_Click(this, null);
		}

		private void chbxAuto_Click(object sender, EventArgs e)
		{
			// The dependent options are greyed out but keep their checked state.
			if (chbxAuto.Checked){
				chbxOpen.Enabled = true;
				chFormatting.Enabled = true;
			} else{
				chbxOpen.Enabled = false;
				chFormatting.Enabled = false;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			m_settings.AutoInsert = chbxAuto.Checked;
			m_settings.OpenInNewWindow = chbxOpen.Checked;
			m_settings.LeaveFormatting = chFormatting.Checked;
			this.Close();
		}

	}
}
