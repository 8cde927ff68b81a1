// Stand-in for DevComponents.DotNetBar, which is not served here. It gives the controls and
// enums that the windows use over the plain Windows Forms controls; the styling settings are
// kept but draw nothing of their own.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square, Rounded, Diagonal }

    public enum eButtonColor { OrangeWithBackground, BlueWithBackground, Orange, Blue }

    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Metro }

    /// <summary>The background settings of a LabelX.</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
    }

    /// <summary>A plain label with DotNetBar's background settings.</summary>
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>A plain button with DotNetBar's colour and style settings.</summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A plain DataGridView.</summary>
    public class DataGridViewX : DataGridView
    {
    }
}
