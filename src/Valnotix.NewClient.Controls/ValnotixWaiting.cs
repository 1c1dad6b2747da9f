/*
 * A single shared, non-modal "please wait" popup. WaitShow builds a borderless, topmost form with
 * one label the first time, or again after that form was disposed. It then sets the message,
 * centres the form over the owner's form and shows it. WaitClose only hides it, so the same form
 * is reused on the next call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// “请稍候”提示框（单例，不阻塞），显示在调用控件所在窗体的中央
    /// </summary>
    public class ValnotixWaiting
    {
        private static readonly ValnotixWaiting _instance = new ValnotixWaiting();

        public static ValnotixWaiting Instance
        {
            get { return _instance; }
        }

        private Form _form;
        private Label _label;

        private ValnotixWaiting()
        {
        }

        public void WaitShow(Control owner, string message)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new Form();
                _form.FormBorderStyle = FormBorderStyle.None;
                _form.StartPosition = FormStartPosition.Manual;
                _form.ShowInTaskbar = false;
                _form.TopMost = true;
                _form.Size = new Size(280, 60);
                _label = new Label();
                _label.Dock = DockStyle.Fill;
                _label.BorderStyle = BorderStyle.FixedSingle;
                _label.BackColor = Color.White;
                _label.ForeColor = Color.FromArgb(36, 103, 142);
                _label.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                _label.TextAlign = ContentAlignment.MiddleCenter;
                _form.Controls.Add(_label);
            }
            _label.Text = message;
            // Centres on the owner's form if it has one, otherwise on the control itself, in
            // screen coordinates. For example, an 800x600 client area at screen (100,100) puts the
            // 280x60 popup at (360,370).
            Control host = owner.FindForm() ?? owner;
            Rectangle r = host.RectangleToScreen(host.ClientRectangle);
            _form.Location = new Point(r.Left + (r.Width - _form.Width) / 2, r.Top + (r.Height - _form.Height) / 2);
            _form.Show();
            // Paints immediately instead of waiting for the message loop, so the text appears even
            // if the caller keeps the UI thread busy right afterwards.
            _form.Refresh();
        }

        public void WaitClose()
        {
            if (_form != null && !_form.IsDisposed)
                _form.Hide();
        }
    }
}
