/*
 * Main window for logging in to the ISDS service, finding a recipient box and sending it a message
 * with a file attachment and an optional text attachment. Login stores the credentials in fields
 * only after CheckLogin succeeds, and those fields decide which panels are shown and are copied
 * into every later search and send request. Search and Send both go through CheckRecipientId,
 * which sets m_selectedItem from the search result or the user's choice; CreateRequest reads that
 * item, so it must run only after a successful check. The public setters let a caller fill the
 * inputs before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WelreNex.Gov.Isds;

namespace WelreNex.ISDSGuiSender
{
    public partial class MainForm : Form
    {
        // --- Objekty ---
        private readonly IsdsService m_isdsService;

        // --- Proměnné - vstupní argumenty ---
        private string m_attachment;
        /// <summary>
        /// Read each time a request is built, because the login, search and send request
        /// constructors all take this flag.
        /// </summary>
        private bool m_isTestEnvironment;

        // --- Proměnné - ostatní ---
        private string m_userName;
        /// <summary>
        /// Together with m_userName, set only after a successful login and cleared on logout, so
        /// searches and sends use the checked credentials rather than the current text box
        /// contents.
        /// </summary>
        private string m_password;
        /// <summary>
        /// Recipient chosen by the last CheckRecipientId call. It stays null until the first
        /// search, and CreateRequest reads its Id.
        /// </summary>
        private IsdsSearchItemResponse m_selectedItem;

        /// <summary>
        /// The fields start empty, so IsUserLogged is false and the first layout update shows only
        /// the login panel, with the content panel and Send disabled.
        /// </summary>
        public MainForm()
        {
            // Inicializace - Komponenty
            InitializeComponent();
            
            // Inicializace - Proměnné
            m_isdsService = new IsdsService();

            // Aktualizace vzhledu
            UpdateEnvironmentAfterLoginState();
        }

        #region VLASTNOSTI
        public string AttachmentName
        {
            // The path is always stored in m_attachment, even when the file does not exist. Only
            // an existing file is shown in the text box, and CreateRequest still attaches whatever
            // path is stored.
            set
            {
                m_attachment = value;
                if (IsAttachmentExists())
                {
                    tbAttachment.Text = m_attachment;
                }
            }
        }

        public bool IsTestEnvironment
        {
            // The title marker is appended on every set to true, so setting it twice shows it
            // twice.
            set
            {
                m_isTestEnvironment = value;
                if (m_isTestEnvironment)
                {
                    Text += " == TESTOVACÍ REŽIM ==";
                }
            }
        }

        public string UserName
        {
            // Only prefills the box; the user still has to press the login button.
            set
            {
                tbUserName.Text = value;
            }
        }

        public string RecipientId
        {
            set { tbRecipient.Text = value; }
        }

        public string SenderRefNumber
        {
            set { tbSenderRefNumber.Text = value; }
        }

        public string SenderIdent
        {
            set { tbSenderIdent.Text = value; }
        }

        public string RecipientRefNumber
        {
            set { tbRecipientRefNumber.Text = value; }
        }

        public string RecipientIdent
        {
            set { tbRecipientIdent.Text = value; }
        }

        public string Annotation
        {
            set { tbAnnotation.Text = value; }
        }

        /// <summary>
        /// Logout sets both values to empty strings, which makes this false again.
        /// </summary>
        private bool IsUserLogged => !string.IsNullOrEmpty(m_userName) && !string.IsNullOrEmpty(m_password);
        #endregion
        
        #region OVLADANI OKNA A KOMPONENT

        /// <summary>
        /// Search without confirm mode. On OK the search text is replaced by the chosen box Id, so
        /// a later Send searches by that exact Id.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (CheckRecipientId(false))
            {
                tbRecipient.Text = m_selectedItem.Id;
                tbAnnotation.Focus();
            }
        }

        /// <summary>
        /// Sending searches and confirms the recipient again, and stops if the user does not
        /// confirm or nothing is found.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!CheckRecipientId(true))
            {
                return;
            }

            IsdsServiceCreateMessageRequest serviceRequest = CreateRequest();
            IsdsServiceCreateMessageResponse serviceResponse = m_isdsService.CreateMessage(serviceRequest);

            // Success needs a status code starting with "0" and an empty error message. A null
            // status code makes the comparison false, so it is treated as an error. For example,
            // "0000" with no error message passes, while "1214" fails.
            if (!(serviceResponse.StatusCode?.StartsWith("0") == true) || !string.IsNullOrEmpty(serviceResponse.ErrorMessage))
            {
                // When the service gives no error message, the caption text is used as the
                // message.
                ShowError("Chyba při odeslání datové zprávy",
                          string.IsNullOrEmpty(serviceResponse.ErrorMessage)
                              ? "Chyba při odeslání datové zprávy"
                              : serviceResponse.ErrorMessage,
                          serviceResponse.ErrorDescription, serviceResponse.StatusCode, serviceResponse.StatusMessage);
            }
            else
            {
                var infosb = new StringBuilder().AppendLine("Datová zpráva se odeslala").AppendLine()
                                                .AppendLine("ID zprávy: " + serviceResponse.MessageId)
                                                .AppendLine("Stavový kód: " + serviceResponse.StatusCode)
                                                .AppendLine("Stavová zpráva: " + serviceResponse.StatusMessage);

                MessageBox.Show(infosb.ToString(), "Odeslaná datová zpráva", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Inputs are cleared only after a successful send, so a failed message can be
                // corrected and sent again.
                ClearInputs();
            }
        }
        
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void btnAbout_Click(object sender, EventArgs e)
        {
            using (var aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// This dialog, the AttachmentName setter and ClearInputs are what set m_attachment; text
        /// typed into tbAttachment does not change it.
        /// </summary>
        private void btnSelectAttachment_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog
                {
                    Filter = @"Všechny soubory (*.*)|*.*",
                    CheckFileExists = true,
                    Title = @"Vyberte přílohu pro datovou zprávu",
                })
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    tbAttachment.Text = dialog.FileName;
                    m_attachment = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The password box is cleared but the user name is kept, for the next login.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            m_userName = string.Empty;
            m_password = string.Empty;
            tbPassword.Text = string.Empty;
            
            // Aktualizace vzhledu
            UpdateEnvironmentAfterLoginState();
        }

        /// <summary>
        /// The request uses the text boxes directly. On an error the stored credentials are left
        /// unchanged and the panels are refreshed as before.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            var serviceRequest = new IsdsServiceCheckLoginRequest(m_isTestEnvironment)
                                  {
                                      UserPassword = tbPassword.Text,
                                      UserName = tbUserName.Text,
                                  };
            IsdsServiceCheckLoginResponse serviceResponse = m_isdsService.CheckLogin(serviceRequest);

            // obsluha vysledku
            if (string.IsNullOrEmpty(serviceResponse.ErrorMessage))
            {
                m_userName = tbUserName.Text;
                m_password = tbPassword.Text;
                FillLoginUserInfo(serviceResponse);
            }
            else
            {
                ShowError("Chyba přihlášení do ISDS", serviceResponse.ErrorMessage, serviceResponse.ErrorDescription, string.Empty, string.Empty);
            }

            // Aktualizace vzhledu
            UpdateEnvironmentAfterLoginState();
            UpdateUserInfo();

            tbRecipient.Focus();
        }
        #endregion

        /// <summary>
        /// m_selectedItem must already be set. The file attachment is always added, described by
        /// its file name only, so "C:\docs\a.pdf" becomes "a.pdf". A text attachment is added only
        /// when the text box is not empty.
        /// </summary>
        private IsdsServiceCreateMessageRequest CreateRequest()
        {
            var isdsServiceRequest = new IsdsServiceCreateMessageRequest(m_isTestEnvironment)
                {
                    UserName = m_userName,
                    UserPassword = m_password,
                    RecipientId = m_selectedItem.Id,
                    Annotation = tbAnnotation.Text,
                    RecipientRefNumber = tbRecipientRefNumber.Text,
                    RecipientIdent = tbRecipientIdent.Text,
                    SenderRefNumber = tbSenderRefNumber.Text,
                    SenderIdent = tbSenderIdent.Text,
                };

            var attachmentFile = new IsdsServiceAttachment
                {
                    FileName = m_attachment,
                    FileDescription = Path.GetFileName(m_attachment)
                };
            isdsServiceRequest.AddAttachment(attachmentFile);

            if (!string.IsNullOrEmpty(tbTextAttachment.Text))
            {
                var textAttachmentBuilder = new IsdsTextBodyAttachmentBuilder(tbTextAttachment.Text);
                IsdsServiceAttachment textAttachment = textAttachmentBuilder.Build();
                isdsServiceRequest.AddAttachment(textAttachment);
            }

            return isdsServiceRequest;
        }
        
        /// <summary>
        /// An error is shown here, but the items are still copied and returned, so the caller
        /// decides what to do from the count.
        /// </summary>
        private List<IsdsSearchItemResponse> Search()
        {
            var isdsServiceRequest = new IsdsServiceSearchRequest(m_isTestEnvironment)
                {
                    SearchText = tbRecipient.Text,
                    UserPassword = m_password,
                    UserName = m_userName,
                };
            IsdsServiceSearchResponse isdsServiceResponse = m_isdsService.Search(isdsServiceRequest);
            if (!string.IsNullOrEmpty(isdsServiceResponse.ErrorMessage))
            {
                ShowError("Chyba při hledání v datových schránkách", isdsServiceResponse.ErrorMessage, isdsServiceResponse.ErrorDescription, isdsServiceResponse.StatusCode, isdsServiceResponse.StatusMessage);
            }
            return new List<IsdsSearchItemResponse>(isdsServiceResponse.Items);
        }
        
        /// <summary>
        /// A description containing "401: Unauthorized" is replaced with a wrong-credentials
        /// message. The description, status code and status message sections are left out when
        /// empty.
        /// </summary>
        private void ShowError(string caption, string errorMessage, string errorDescription, string statusCode, string statusMessage)
        {
            if (errorDescription?.Contains("401: Unauthorized") ?? false)
            {
                errorDescription = "Zadané přihlašovací údaje nejsou správné. Zadejte je prosím znovu.";
            }

            var errb = new StringBuilder().AppendLine(errorMessage).AppendLine();
            if (!string.IsNullOrEmpty(errorDescription))
            {
                errb.AppendLine("Podrobný popis chyby:").AppendLine(errorDescription).AppendLine();
            }
            if (!string.IsNullOrEmpty(statusCode))
            {
                errb.AppendLine("Stavový kód: " + statusCode);
            }
            if (!string.IsNullOrEmpty(statusMessage))
            {
                errb.AppendLine("Stavová zpráva: " + statusMessage);
            }

            MessageBox.Show(errb.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private bool IsAttachmentExists()
        {
            return File.Exists(m_attachment);
        }

        /// <summary>
        /// Resets the message inputs and attachment but keeps the login state and stored
        /// credentials.
        /// </summary>
        private void ClearInputs()
        {
            tbRecipient.Text = string.Empty;
            tbAnnotation.Text = string.Empty;
            tbSenderRefNumber.Text = string.Empty;
            tbSenderIdent.Text = string.Empty;
            tbRecipientRefNumber.Text = string.Empty;
            tbRecipientIdent.Text = string.Empty;
            tbAttachment.Text = string.Empty;
            m_attachment = string.Empty;
            tbTextAttachment.Text = string.Empty;

            tbRecipient.Focus();
        }

        /// <summary>
        /// While logged out, Enter triggers the login button. After login, no accept button is set,
        /// so Enter does not send a message.
        /// </summary>
        private void UpdateEnvironmentAfterLoginState()
        {
            pnLogin.Visible = !IsUserLogged;
            pnUserInfo.Visible = IsUserLogged;

            pnContent.Enabled = IsUserLogged;
            btnSend.Enabled = IsUserLogged;

            AcceptButton = IsUserLogged ? null : btnLogin;
        }

        private void UpdateUserInfo()
        {
        }

        /// <summary>
        /// No result shows an error and returns false. One result opens the confirm dialog and
        /// stores the item whatever the user answers. Several results open the list form, which
        /// sets the item itself. The result is true only when a dialog returns OK.
        /// </summary>
        private bool CheckRecipientId(bool isConfirmSend)
        {
            DialogResult dlgresult;

            List<IsdsSearchItemResponse> foundItems = Search();
            if (foundItems.Count == 0)
            {
                MessageBox.Show("Nepodařilo se najít žádného příjemce datové zprávy.", "Chyba příjemce datové zprávy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbRecipient.Focus();
                return false;
            }
            else if (1 == foundItems.Count)
            {
                dlgresult = ShowBoxRecipientInfo(foundItems[0], isConfirmSend);
                m_selectedItem = foundItems[0];
                return DialogResult.OK == dlgresult;
            }

            dlgresult = ShowBoxListRecipientInfo(foundItems, isConfirmSend);
            return DialogResult.OK == dlgresult;
        }

        /// <summary>
        /// Whatever is selected when the form closes is stored. With no selection, the method
        /// returns No even if the dialog returned OK.
        /// </summary>
        private DialogResult ShowBoxListRecipientInfo(List<IsdsSearchItemResponse> searchItems, bool isConfirmSend = false)
        {
            using (var getListIdForm = new SearchResultForm
            {
                IsdsItems = searchItems
            })
            {
                DialogResult result = getListIdForm.ShowDialog(this);
                m_selectedItem = getListIdForm.SelectedIsdsItem;
                if (m_selectedItem == null)
                {
                    return DialogResult.No;
                }

                return result;
            }
        }


        /// <summary>
        /// isConfirmMode tells the dialog whether it confirms a send or only shows the box found by
        /// Search.
        /// </summary>
        private DialogResult ShowBoxRecipientInfo(IsdsSearchItemResponse boxItem, bool isConfirmMode = false)
        {
            using (var boxInfoForm = new ConfirmRecipientIdForm
            {
                BoxId = boxItem.Id, 
                BoxAddress = boxItem.Address, 
                BoxName = boxItem.Name, 
                BoxIco = boxItem.Ico, 
                BoxType = boxItem.Type, 
                IsConfirmMode = isConfirmMode,
            })
            {
                return boxInfoForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Non-empty name parts are joined with spaces. For example, first "A", no middle, last "C"
        /// gives "A C". With no first name the result starts with a space.
        /// </summary>
        private void FillLoginUserInfo(IsdsServiceCheckLoginResponse loginResponse)
        {
            string userName = "";
            if (!string.IsNullOrEmpty(loginResponse.OwnerFirstName))
            {
                userName += loginResponse.OwnerFirstName;
            }
            if (!string.IsNullOrEmpty(loginResponse.OwnerMiddleName))
            {
                userName = userName + " " + loginResponse.OwnerMiddleName;
            }
            if (!string.IsNullOrEmpty(loginResponse.OwnerLastName))
            {
                userName = userName + " " + loginResponse.OwnerLastName;
            }
            lbLoginUserName.Text = userName;
            // The label treats "&" as a mnemonic prefix, so it is doubled to show it literally: "A
            // & B" becomes "A && B" and is displayed as "A & B".
            lbLoginUserFirm.Text = loginResponse.OwnerFirmName.Replace("&", "&&");
        }

    }
}
