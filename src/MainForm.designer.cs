using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    partial class MainForm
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            pnTopBar = new Panel();
            pnLogin = new Panel();
            btnLogin = new Button();
            tbPassword = new TextBox();
            tbUserName = new TextBox();
            label2 = new Label();
            label8 = new Label();
            pictureBox1 = new PictureBox();
            pnUserInfo = new Panel();
            lbLoginUserFirm = new Label();
            lbLoginUserName = new Label();
            btnLogout = new Button();
            pnStatusBar = new Panel();
            btnAbout = new Button();
            btnSend = new Button();
            btnExit = new Button();
            pnContent = new Panel();
            btnSelectAttachment = new Button();
            tbAttachment = new TextBox();
            label1 = new Label();
            btnSearch = new Button();
            tbRecipient = new TextBox();
            tbTextAttachment = new TextBox();
            tbRecipientIdent = new TextBox();
            tbRecipientRefNumber = new TextBox();
            tbSenderIdent = new TextBox();
            tbSenderRefNumber = new TextBox();
            tbAnnotation = new TextBox();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            LB_Subject = new Label();
            lbTo = new Label();
            pnTopBar.SuspendLayout();
            pnLogin.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            pnUserInfo.SuspendLayout();
            pnStatusBar.SuspendLayout();
            pnContent.SuspendLayout();
            SuspendLayout();
            // 
            // pnTopBar
            // 
            pnTopBar.BackColor = Color.FromArgb(0, 63, 125);
            pnTopBar.Controls.Add(pnUserInfo);
            pnTopBar.Controls.Add(pnLogin);
            pnTopBar.Controls.Add(pictureBox1);
            pnTopBar.Dock = DockStyle.Top;
            pnTopBar.Location = new Point(0, 0);
            pnTopBar.Margin = new Padding(0);
            pnTopBar.Name = "pnTopBar";
            pnTopBar.Size = new Size(697, 139);
            pnTopBar.TabIndex = 0;
            // 
            // pnLogin
            // 
            pnLogin.BackColor = Color.Transparent;
            pnLogin.Controls.Add(btnLogin);
            pnLogin.Controls.Add(tbPassword);
            pnLogin.Controls.Add(tbUserName);
            pnLogin.Controls.Add(label2);
            pnLogin.Controls.Add(label8);
            pnLogin.Dock = DockStyle.Right;
            pnLogin.Location = new Point(359, 0);
            pnLogin.Margin = new Padding(5);
            pnLogin.Name = "pnLogin";
            pnLogin.Size = new Size(338, 139);
            pnLogin.TabIndex = 0;
            // 
            // btnLogin
            // 
            btnLogin.Location = new Point(206, 88);
            btnLogin.Margin = new Padding(5);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(113, 37);
            btnLogin.TabIndex = 4;
            btnLogin.Text = "&Přihlásit";
            btnLogin.UseVisualStyleBackColor = true;
            btnLogin.Click += btnLogin_Click;
            // 
            // tbPassword
            // 
            tbPassword.Location = new Point(156, 49);
            tbPassword.Margin = new Padding(5);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new Size(160, 29);
            tbPassword.TabIndex = 3;
            // 
            // tbUserName
            // 
            tbUserName.Location = new Point(156, 10);
            tbUserName.Margin = new Padding(5);
            tbUserName.Name = "tbUserName";
            tbUserName.Size = new Size(160, 29);
            tbUserName.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.White;
            label2.Location = new Point(94, 52);
            label2.Margin = new Padding(5, 0, 5, 0);
            label2.Name = "label2";
            label2.Size = new Size(52, 21);
            label2.TabIndex = 1;
            label2.Text = "Heslo:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = Color.White;
            label8.Location = new Point(7, 14);
            label8.Margin = new Padding(5, 0, 5, 0);
            label8.Name = "label8";
            label8.Size = new Size(139, 21);
            label8.TabIndex = 0;
            label8.Text = "Uživatelské jméno:";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Margin = new Padding(5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(384, 139);
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // pnUserInfo
            // 
            pnUserInfo.BackColor = Color.Transparent;
            pnUserInfo.Controls.Add(lbLoginUserFirm);
            pnUserInfo.Controls.Add(lbLoginUserName);
            pnUserInfo.Controls.Add(btnLogout);
            pnUserInfo.Dock = DockStyle.Right;
            pnUserInfo.Location = new Point(59, 0);
            pnUserInfo.Margin = new Padding(5);
            pnUserInfo.Name = "pnUserInfo";
            pnUserInfo.Size = new Size(300, 139);
            pnUserInfo.TabIndex = 1;
            // 
            // lbLoginUserFirm
            // 
            lbLoginUserFirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbLoginUserFirm.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbLoginUserFirm.ForeColor = Color.White;
            lbLoginUserFirm.Location = new Point(8, 52);
            lbLoginUserFirm.Margin = new Padding(5, 0, 5, 0);
            lbLoginUserFirm.Name = "lbLoginUserFirm";
            lbLoginUserFirm.Size = new Size(275, 21);
            lbLoginUserFirm.TabIndex = 3;
            lbLoginUserFirm.Text = "lbLoginUserFirm";
            lbLoginUserFirm.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbLoginUserName
            // 
            lbLoginUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbLoginUserName.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbLoginUserName.ForeColor = Color.White;
            lbLoginUserName.Location = new Point(8, 13);
            lbLoginUserName.Margin = new Padding(5, 0, 5, 0);
            lbLoginUserName.Name = "lbLoginUserName";
            lbLoginUserName.Size = new Size(275, 21);
            lbLoginUserName.TabIndex = 2;
            lbLoginUserName.Text = "lbLoginUserName";
            lbLoginUserName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnLogout
            // 
            btnLogout.Location = new Point(169, 88);
            btnLogout.Margin = new Padding(5);
            btnLogout.Name = "btnLogout";
            btnLogout.Size = new Size(113, 37);
            btnLogout.TabIndex = 0;
            btnLogout.Text = "O&dhlásit";
            btnLogout.UseVisualStyleBackColor = true;
            btnLogout.Click += btnLogout_Click;
            // 
            // pnStatusBar
            // 
            pnStatusBar.BackColor = Color.FromArgb(192, 4, 24);
            pnStatusBar.Controls.Add(btnAbout);
            pnStatusBar.Controls.Add(btnSend);
            pnStatusBar.Controls.Add(btnExit);
            pnStatusBar.Dock = DockStyle.Bottom;
            pnStatusBar.Location = new Point(0, 596);
            pnStatusBar.Margin = new Padding(0);
            pnStatusBar.Name = "pnStatusBar";
            pnStatusBar.Size = new Size(697, 74);
            pnStatusBar.TabIndex = 2;
            // 
            // btnAbout
            // 
            btnAbout.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAbout.Location = new Point(566, 19);
            btnAbout.Margin = new Padding(5);
            btnAbout.Name = "btnAbout";
            btnAbout.Size = new Size(113, 37);
            btnAbout.TabIndex = 2;
            btnAbout.Text = "O &aplikaci";
            btnAbout.UseVisualStyleBackColor = true;
            btnAbout.Click += btnAbout_Click;
            // 
            // btnSend
            // 
            btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSend.Location = new Point(322, 19);
            btnSend.Margin = new Padding(5);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(113, 37);
            btnSend.TabIndex = 0;
            btnSend.Text = "&Odeslat";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += btnSend_Click;
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Location = new Point(445, 19);
            btnExit.Margin = new Padding(5);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(113, 37);
            btnExit.TabIndex = 1;
            btnExit.Text = "&Konec";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // pnContent
            // 
            pnContent.Controls.Add(btnSelectAttachment);
            pnContent.Controls.Add(tbAttachment);
            pnContent.Controls.Add(label1);
            pnContent.Controls.Add(btnSearch);
            pnContent.Controls.Add(tbRecipient);
            pnContent.Controls.Add(tbTextAttachment);
            pnContent.Controls.Add(tbRecipientIdent);
            pnContent.Controls.Add(tbRecipientRefNumber);
            pnContent.Controls.Add(tbSenderIdent);
            pnContent.Controls.Add(tbSenderRefNumber);
            pnContent.Controls.Add(tbAnnotation);
            pnContent.Controls.Add(label7);
            pnContent.Controls.Add(label6);
            pnContent.Controls.Add(label5);
            pnContent.Controls.Add(label4);
            pnContent.Controls.Add(label3);
            pnContent.Controls.Add(LB_Subject);
            pnContent.Controls.Add(lbTo);
            pnContent.Dock = DockStyle.Fill;
            pnContent.Location = new Point(0, 139);
            pnContent.Margin = new Padding(5);
            pnContent.Name = "pnContent";
            pnContent.Size = new Size(697, 457);
            pnContent.TabIndex = 1;
            // 
            // btnSelectAttachment
            // 
            btnSelectAttachment.Location = new Point(640, 166);
            btnSelectAttachment.Margin = new Padding(5);
            btnSelectAttachment.Name = "btnSelectAttachment";
            btnSelectAttachment.Size = new Size(38, 37);
            btnSelectAttachment.TabIndex = 15;
            btnSelectAttachment.Text = "...";
            btnSelectAttachment.UseVisualStyleBackColor = true;
            btnSelectAttachment.Click += btnSelectAttachment_Click;
            // 
            // tbAttachment
            // 
            tbAttachment.Location = new Point(161, 171);
            tbAttachment.Margin = new Padding(5);
            tbAttachment.Name = "tbAttachment";
            tbAttachment.Size = new Size(470, 29);
            tbAttachment.TabIndex = 14;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ImageAlign = ContentAlignment.MiddleRight;
            label1.Location = new Point(89, 174);
            label1.Margin = new Padding(5, 0, 5, 0);
            label1.Name = "label1";
            label1.Size = new Size(62, 21);
            label1.TabIndex = 13;
            label1.Text = "Příloha:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            btnSearch.Location = new Point(566, 10);
            btnSearch.Margin = new Padding(5);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(113, 37);
            btnSearch.TabIndex = 2;
            btnSearch.Text = "&Hledat";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            // 
            // tbRecipient
            // 
            tbRecipient.Location = new Point(160, 15);
            tbRecipient.Margin = new Padding(5);
            tbRecipient.Name = "tbRecipient";
            tbRecipient.Size = new Size(396, 29);
            tbRecipient.TabIndex = 1;
            // 
            // tbTextAttachment
            // 
            tbTextAttachment.Location = new Point(161, 213);
            tbTextAttachment.Margin = new Padding(5);
            tbTextAttachment.Multiline = true;
            tbTextAttachment.Name = "tbTextAttachment";
            tbTextAttachment.ScrollBars = ScrollBars.Both;
            tbTextAttachment.Size = new Size(517, 230);
            tbTextAttachment.TabIndex = 17;
            // 
            // tbRecipientIdent
            // 
            tbRecipientIdent.Location = new Point(514, 132);
            tbRecipientIdent.Margin = new Padding(5);
            tbRecipientIdent.Name = "tbRecipientIdent";
            tbRecipientIdent.Size = new Size(164, 29);
            tbRecipientIdent.TabIndex = 12;
            // 
            // tbRecipientRefNumber
            // 
            tbRecipientRefNumber.Location = new Point(161, 132);
            tbRecipientRefNumber.Margin = new Padding(5);
            tbRecipientRefNumber.Name = "tbRecipientRefNumber";
            tbRecipientRefNumber.Size = new Size(164, 29);
            tbRecipientRefNumber.TabIndex = 10;
            // 
            // tbSenderIdent
            // 
            tbSenderIdent.Location = new Point(514, 93);
            tbSenderIdent.Margin = new Padding(5);
            tbSenderIdent.Name = "tbSenderIdent";
            tbSenderIdent.Size = new Size(164, 29);
            tbSenderIdent.TabIndex = 8;
            // 
            // tbSenderRefNumber
            // 
            tbSenderRefNumber.Location = new Point(161, 93);
            tbSenderRefNumber.Margin = new Padding(5);
            tbSenderRefNumber.Name = "tbSenderRefNumber";
            tbSenderRefNumber.Size = new Size(164, 29);
            tbSenderRefNumber.TabIndex = 6;
            // 
            // tbAnnotation
            // 
            tbAnnotation.Location = new Point(161, 54);
            tbAnnotation.Margin = new Padding(5);
            tbAnnotation.Name = "tbAnnotation";
            tbAnnotation.Size = new Size(517, 29);
            tbAnnotation.TabIndex = 4;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ImageAlign = ContentAlignment.MiddleRight;
            label7.Location = new Point(34, 216);
            label7.Margin = new Padding(5, 0, 5, 0);
            label7.Name = "label7";
            label7.Size = new Size(117, 21);
            label7.TabIndex = 16;
            label7.Text = "Textová příloha:";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ImageAlign = ContentAlignment.MiddleRight;
            label6.Location = new Point(351, 135);
            label6.Margin = new Padding(5, 0, 5, 0);
            label6.Name = "label6";
            label6.Size = new Size(152, 21);
            label6.TabIndex = 11;
            label6.Text = "Vaše spisová značka:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ImageAlign = ContentAlignment.MiddleRight;
            label5.Location = new Point(18, 135);
            label5.Margin = new Padding(5, 0, 5, 0);
            label5.Name = "label5";
            label5.Size = new Size(133, 21);
            label5.TabIndex = 9;
            label5.Text = "Vaše číslo jednací:";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ImageAlign = ContentAlignment.MiddleRight;
            label4.Location = new Point(348, 96);
            label4.Margin = new Padding(5, 0, 5, 0);
            label4.Name = "label4";
            label4.Size = new Size(155, 21);
            label4.TabIndex = 7;
            label4.Text = "Naše spisová značka:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ImageAlign = ContentAlignment.MiddleRight;
            label3.Location = new Point(15, 96);
            label3.Margin = new Padding(5, 0, 5, 0);
            label3.Name = "label3";
            label3.Size = new Size(136, 21);
            label3.TabIndex = 5;
            label3.Text = "Naše číslo jednací:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LB_Subject
            // 
            LB_Subject.AutoSize = true;
            LB_Subject.ImageAlign = ContentAlignment.MiddleRight;
            LB_Subject.Location = new Point(79, 57);
            LB_Subject.Margin = new Padding(5, 0, 5, 0);
            LB_Subject.Name = "LB_Subject";
            LB_Subject.Size = new Size(72, 21);
            LB_Subject.TabIndex = 3;
            LB_Subject.Text = "Předmět:";
            LB_Subject.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbTo
            // 
            lbTo.AutoSize = true;
            lbTo.ImageAlign = ContentAlignment.MiddleRight;
            lbTo.Location = new Point(97, 18);
            lbTo.Margin = new Padding(5, 0, 5, 0);
            lbTo.Name = "lbTo";
            lbTo.Size = new Size(54, 21);
            lbTo.TabIndex = 0;
            lbTo.Text = "Komu:";
            lbTo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            AcceptButton = btnLogin;
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(697, 670);
            Controls.Add(pnContent);
            Controls.Add(pnStatusBar);
            Controls.Add(pnTopBar);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5);
            MaximizeBox = false;
            Name = "MainForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BravadexISDS";
            pnTopBar.ResumeLayout(false);
            pnLogin.ResumeLayout(false);
            pnLogin.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            pnUserInfo.ResumeLayout(false);
            pnStatusBar.ResumeLayout(false);
            pnContent.ResumeLayout(false);
            pnContent.PerformLayout();
            ResumeLayout(false);
        }

        private Panel pnTopBar;
        private Panel pnStatusBar;
        private Button btnAbout;
        private Button btnSend;
        private Button btnExit;
        private Panel pnLogin;
        private Button btnLogin;
        private TextBox tbPassword;
        private TextBox tbUserName;
        private Label label2;
        private Label label8;
        private Panel pnContent;
        private Button btnSelectAttachment;
        private TextBox tbAttachment;
        private Label label1;
        private Button btnSearch;
        private TextBox tbRecipient;
        private TextBox tbTextAttachment;
        private TextBox tbRecipientIdent;
        private TextBox tbRecipientRefNumber;
        private TextBox tbSenderIdent;
        private TextBox tbSenderRefNumber;
        private TextBox tbAnnotation;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label LB_Subject;
        private Label lbTo;
        private Panel pnUserInfo;
        private Button btnLogout;
        private Label lbLoginUserFirm;
        private Label lbLoginUserName;
        private PictureBox pictureBox1;
    }
}
