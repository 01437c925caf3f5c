using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelreNex.Gov.Isds;

namespace WelreNex.ISDSGuiSender
{
    public partial class SearchResultForm : Form
    {
        public SearchResultForm()
        {
            InitializeComponent();
        }

        #region VLASTNOSTI
        public List<IsdsSearchItemResponse> IsdsItems
        {
            set
            {
                lvItems.Items.Clear();
                foreach (IsdsSearchItemResponse item in value)
                {
                    var row = new ListViewItem(new[] { item.Id, item.Name, item.Address, item.Ico, item.Type }) { Tag = item };
                    lvItems.Items.Add(row);
                }
            }
        }

        /// <summary>
        /// Vybraná schránka, null když není vybrán žádný řádek.
        /// </summary>
        public IsdsSearchItemResponse SelectedIsdsItem =>
            lvItems.SelectedItems.Count > 0 ? (IsdsSearchItemResponse)lvItems.SelectedItems[0].Tag : null;
        #endregion

        private void lvItems_DoubleClick(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
