/*
 * Sets up the ADL200 window with a fixed list of eight buffers and a settings template, and calls
 * neither Set_link nor an Open_port of its own. The template callback builds a Message_ADL200,
 * fills it with Save_Message_ADL200 and returns its template holder.
 */
using multiple_meter.Message_Style;

namespace multiple_meter
{
    /// <summary>
    /// ADL200 设置界面.
    /// </summary>
    public class ADL200 : Meter_interface
    {
        public ADL200(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADL200";
            Buffers = new[] { "buffer_ADL_basic", "buffer_ADL_tran_bklight", "buffer_ADL_123_month", "buffer_ADL_meter_and_statue", "buffer_ADL_Active", "buffer_ADL_TimeTable", "buffer_ADL_Reactive", "buffer_ADL_TimeTable2" };
            Add_template(() =>
            {
                var message = new Message_ADL200();
                message.Save_Message_ADL200();
                return message._Save_Template_Import_export;
            });
        }
    }
}
