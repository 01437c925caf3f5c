using System.Windows.Forms;

namespace WelreNex.ISDSGuiSender
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            // Název a verze se čtou z atributů sestavení aplikace.
            lbProduct.Text = Application.ProductName;
            lbVersion.Text = "Verze: " + typeof(AboutForm).Assembly.GetName().Version;
        }
    }
}
