using System.Windows.Forms;

namespace BradaVik.Forms
{
    public partial class DisclaimerWindow : Form
    {
        public DisclaimerWindow()
        {
            InitializeComponent();
        }
    }
}
