/*
 * Adds a ThreeState designer property, defaulting to false, to ValnotixButtonCaption; the class
 * keeps the flag in a field and returns it as set.
 */
using System.ComponentModel;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 三态背景图片按钮（图片横向三等分：正常、鼠标经过、按下）
    /// </summary>
    public class ValnotixButtonDefault : ValnotixButtonCaption
    {
        private bool _threeState;
        /// <summary>
        /// 是否三态
        /// </summary>
        [Category("自定义属性"), Description("是否三态"), DefaultValue(false)]
        public bool ThreeState
        {
            get { return _threeState; }
            set { _threeState = value; }
        }
    }
}
