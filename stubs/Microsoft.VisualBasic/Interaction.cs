// Stand-in for the Microsoft.VisualBasic runtime (Debian's Mono has no VB runtime): only the members the project calls.
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum MsgBoxStyle
    {
        OkOnly = 0, OkCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5,
        Critical = 16, Question = 32, Exclamation = 48, Information = 64
    }

    public enum MsgBoxResult { Ok = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }

    public static class Interaction
    {
        // MsgBoxStyle's button and icon bits have the values of MessageBoxButtons/MessageBoxIcon, MsgBoxResult those of DialogResult.
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            string title = Title == null ? (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Name : Title.ToString();
            return (MsgBoxResult)MessageBox.Show(System.Convert.ToString(Prompt), title,
                (MessageBoxButtons)((int)Buttons & 0xF), (MessageBoxIcon)((int)Buttons & 0x70));
        }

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
