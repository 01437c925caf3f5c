using System;
using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    public partial class ConfirmRecipientIdForm : Form
    {
        private string m_boxId;
        private string m_boxName;
        private string m_boxAddress;
        private string m_boxIco;
        private string m_boxType;

        public ConfirmRecipientIdForm()
        {
            InitializeComponent();
            IsConfirmMode = false;
        }

        #region VLASTNOSTI
        public string BoxId { set { m_boxId = value; UpdateInfo(); } }

        public string BoxName { set { m_boxName = value; UpdateInfo(); } }

        public string BoxAddress { set { m_boxAddress = value; UpdateInfo(); } }

        public string BoxIco { set { m_boxIco = value; UpdateInfo(); } }

        public string BoxType { set { m_boxType = value; UpdateInfo(); } }

        /// <summary>
        /// True před odesláním (dotaz na potvrzení), false po pouhém hledání.
        /// </summary>
        public bool IsConfirmMode
        {
            set
            {
                Text = value ? "Potvrzení příjemce" : "Datová schránka příjemce";
                lbHeading.Text = value
                    ? "Opravdu chcete odeslat datovou zprávu do této datové schránky?"
                    : "Nalezená datová schránka";
                btnOk.Text = value ? "&Odeslat" : "&OK";
            }
        }
        #endregion

        private void UpdateInfo()
        {
            tbInfo.Text = string.Join(Environment.NewLine,
                                      "ID schránky: " + m_boxId,
                                      "Název: " + m_boxName,
                                      "Adresa: " + m_boxAddress,
                                      "IČO: " + m_boxIco,
                                      "Typ schránky: " + m_boxType);
        }
    }
}
