// Stand-in for the Microsoft.VisualBasic runtime (Debian's Mono has no VB runtime): only the members the project calls.
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            using (var form = new Form { Text = Title, Width = 400, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var label = new Label { Text = Prompt, Left = 10, Top = 10, Width = 370 };
                var box = new TextBox { Text = DefaultResponse, Left = 10, Top = 40, Width = 370 };
                var ok = new Button { Text = "OK", Left = 220, Top = 75, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 300, Top = 75, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok; form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? box.Text : "";
            }
        }
    }
}
