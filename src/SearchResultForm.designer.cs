using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    partial class SearchResultForm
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
            lvItems = new ListView();
            chId = new ColumnHeader();
            chName = new ColumnHeader();
            chAddress = new ColumnHeader();
            chIco = new ColumnHeader();
            chType = new ColumnHeader();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lvItems
            // 
            lvItems.Columns.AddRange(new ColumnHeader[] { chId, chName, chAddress, chIco, chType });
            lvItems.FullRowSelect = true;
            lvItems.HideSelection = false;
            lvItems.Location = new Point(12, 12);
            lvItems.MultiSelect = false;
            lvItems.Name = "lvItems";
            lvItems.Size = new Size(776, 320);
            lvItems.TabIndex = 0;
            lvItems.UseCompatibleStateImageBehavior = false;
            lvItems.View = View.Details;
            lvItems.DoubleClick += lvItems_DoubleClick;
            // 
            // chId .. chType
            // 
            chId.Text = "ID";
            chId.Width = 100;
            chName.Text = "Název";
            chName.Width = 230;
            chAddress.Text = "Adresa";
            chAddress.Width = 270;
            chIco.Text = "IČO";
            chIco.Width = 90;
            chType.Text = "Typ";
            chType.Width = 60;
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(552, 344);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(113, 37);
            btnOk.TabIndex = 1;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(675, 344);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(113, 37);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Zrušit";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // SearchResultForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(800, 393);
            Controls.Add(lvItems);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SearchResultForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Výběr příjemce datové zprávy";
            ResumeLayout(false);
        }

        private ListView lvItems;
        private ColumnHeader chId;
        private ColumnHeader chName;
        private ColumnHeader chAddress;
        private ColumnHeader chIco;
        private ColumnHeader chType;
        private Button btnOk;
        private Button btnCancel;
    }
}
