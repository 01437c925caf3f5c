using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    partial class ConfirmRecipientIdForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbHeading = new Label();
            tbInfo = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lbHeading
            // 
            lbHeading.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbHeading.Location = new Point(12, 12);
            lbHeading.Name = "lbHeading";
            lbHeading.Size = new Size(576, 50);
            lbHeading.TabIndex = 3;
            // 
            // tbInfo
            // 
            tbInfo.Location = new Point(12, 68);
            tbInfo.Multiline = true;
            tbInfo.Name = "tbInfo";
            tbInfo.ReadOnly = true;
            tbInfo.ScrollBars = ScrollBars.Vertical;
            tbInfo.Size = new Size(576, 150);
            tbInfo.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(352, 232);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(113, 37);
            btnOk.TabIndex = 0;
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(475, 232);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(113, 37);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "&Zrušit";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConfirmRecipientIdForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(600, 281);
            Controls.Add(lbHeading);
            Controls.Add(tbInfo);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfirmRecipientIdForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lbHeading;
        private TextBox tbInfo;
        private Button btnOk;
        private Button btnCancel;
    }
}
