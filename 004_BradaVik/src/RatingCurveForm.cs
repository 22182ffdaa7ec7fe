using System.Windows.Forms;

namespace BradaVik
{
    public partial class RatingCurveForm : Form
    {
        public RatingCurveForm()
        {
            InitializeComponent();
        }
    }
}
