using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    public class BaseForm : Form
    {
        public string Title { get; set; }
        public Color TitleColor { get; set; }
    }
    public class ValnotixLabel : Label { }
    public class ValnotixPanel : Panel { public bool ShowBorder { get; set; } }
    public class ValnotixPictureBox : PictureBox { }
    public class ValnotixButtonDefault : Button
    {
        public Bitmap BackImage { get; set; }
        public Rectangle BacklightLTRB { get; set; }
        public bool ThreeState { get; set; }
    }
    public class ValnotixCheckBox : CheckBox { }
    public class ValnotixBusy : Control
    {
        public enum StylePresets { MacOSX, Firefox, IE7, Custom }
        public bool Active { get; set; }
        public Color Color { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public int RotationSpeed { get; set; }
        public StylePresets StylePreset { get; set; }
    }
    public class ValnotixFlowLayoutPanel : FlowLayoutPanel { public ValnotixFlowLayoutPanel(IContainer container) { container.Add(this); } }
    public class ValnotixListBox : ListBox
    {
        public ValnotixListBox(IContainer container) { container.Add(this); }
        public ImageList ImageList { get; set; }
    }
    public class ListBoxItem
    {
        public ListBoxItem(string text, Brush brush) { Text = text; Brush = brush; }
        public string Text { get; set; }
        public Brush Brush { get; set; }
        public override string ToString() { return Text; }
    }
    public class ValnotixWaiting
    {
        private static readonly ValnotixWaiting _instance = new ValnotixWaiting();
        public static ValnotixWaiting Instance { get { return _instance; } }
        public void WaitShow(Control owner, string message) { }
        public void WaitClose() { }
    }
    public class DeviceCheck : UserControl
    {
        public delegate void DeviceCheckChanaged(object sender, EventArgs e);
        public event DeviceCheckChanaged OnDeviceCheckChanaged;
        public string BrandModelName { get; set; }
        public string ReleaseVer { get; set; }
        public bool IsSelected { get; set; }
    }
    public class frmImageNote : BaseForm
    {
        public frmImageNote(Image image, string note, bool canModify) { Discription = note; }
        public string Discription { get; set; }
    }
    public class frmShowImage : BaseForm
    {
        public frmShowImage(Control imagesParent, int stepId) { }
    }
}
namespace Valnotix.NewClient.Controls.Commons
{
    public class ScrollBarManager : IDisposable
    {
        public ScrollBarManager(Control control, SB bar) { }
        public void Dispose() { }
    }
}
namespace Valnotix.NewClient.Events
{
    public class DeviceStateChangeEvent : EventArgs
    {
        private DeviceOccupationState _state;
        public DeviceOccupationState DeviceState { get { return _state; } }
        public DeviceStateChangeEvent(DeviceOccupationState state) { _state = state; }
    }
}
namespace Valnotix.NewClient
{
    public class Global
    {
        public static string strNewVersionMsg = string.Empty;
    }
}
namespace aQSS7fFi4R2sm6MPls
{
    public static class rmoCFk73NInM98RqPB
    {
        public static string HBd7lfG1g(int id)
        {
            switch (id)
            {
                case 44820: return "Path";
                case 44832: return "Url";
                case 44842: return "LastVer";
                case 44860: return "Size";
                case 44872: return "NeedRestart";
            }
            return string.Empty;
        }
    }
}
