/*
 * Sets up the AGF-AE-S window with its title and a single buffer, and adds no link choices, pages
 * or reads.
 */
namespace multiple_meter
{
    /// <summary>
    /// AGF-AE-S 设置界面.
    /// </summary>
    public class AGF_AE_S : Meter_interface
    {
        public AGF_AE_S(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "AGF-AE-S";
            Buffers = new[] { "buffer_AGF_AE_S" };
        }
    }
}
