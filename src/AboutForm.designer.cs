using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    partial class AboutForm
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
            lbProduct = new Label();
            lbVersion = new Label();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lbProduct
            // 
            lbProduct.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbProduct.Location = new Point(12, 20);
            lbProduct.Name = "lbProduct";
            lbProduct.Size = new Size(376, 32);
            lbProduct.TabIndex = 1;
            lbProduct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbVersion
            // 
            lbVersion.Location = new Point(12, 56);
            lbVersion.Name = "lbVersion";
            lbVersion.Size = new Size(376, 25);
            lbVersion.TabIndex = 2;
            lbVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new Point(143, 100);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(113, 37);
            btnClose.TabIndex = 0;
            btnClose.Text = "&Zavřít";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(400, 150);
            Controls.Add(lbProduct);
            Controls.Add(lbVersion);
            Controls.Add(btnClose);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "O aplikaci";
            ResumeLayout(false);
        }

        private Label lbProduct;
        private Label lbVersion;
        private Button btnClose;
    }
}
