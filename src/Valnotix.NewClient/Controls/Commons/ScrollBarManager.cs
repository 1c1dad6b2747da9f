/*
 * Keeps one of a control's built-in scroll bars hidden. The constructor uses reflection to find
 * the first non-public instance field holding an HScrollBar (for SB.SB_HORZ) or a VScrollBar (for
 * any other value). It hides that bar and hides it again whenever it becomes visible, and Dispose
 * detaches that handler.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls.Commons
{
    /// <summary>
    /// 让控件的某个滚动条一直隐藏（控件自带的滚动条子控件显示时立即把它隐藏）
    /// </summary>
    public class ScrollBarManager : IDisposable
    {
        private ScrollBar _bar;

        public ScrollBarManager(Control control, SB bar)
        {
            Type barType = bar == SB.SB_HORZ ? typeof(HScrollBar) : typeof(VScrollBar);
            // Fields are searched from the control's own type up through its base types, one level
            // at a time, stopping at the first match; if none is found, the manager does nothing.
            for (Type t = control.GetType(); t != null && _bar == null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (barType.IsAssignableFrom(f.FieldType))
                    {
                        _bar = (ScrollBar)f.GetValue(control);
                        break;
                    }
                }
            }
            if (_bar == null)
                return;
            _bar.VisibleChanged += Bar_VisibleChanged;
            _bar.Visible = false;
        }

        private void Bar_VisibleChanged(object sender, EventArgs e)
        {
            if (_bar.Visible)
                _bar.Visible = false;
        }

        public void Dispose()
        {
            if (_bar != null)
                _bar.VisibleChanged -= Bar_VisibleChanged;
            _bar = null;
        }
    }
}
