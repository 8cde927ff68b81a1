/*
 * Sets up the ACR10R window on the shared meter form: a title, four parity choices, the buffers
 * from Buffers_of with the buffer_ACR_ prefix, two pages that switch the loop's ACR10R_Sel, and
 * three one-off reads. The link opens through Mb_open_ACR10R, and the status line also shows
 * ACR10R_read_time.
 */
namespace multiple_meter
{
    /// <summary>
    /// ACR10R 设置界面.
    /// </summary>
    public class ACR10R : Meter_interface
    {
        public ACR10R(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ACR10R";
            Set_link(new[] { "None", "Odd", "Even", "None, 2 stop bits" }, null, null);
            Buffers = Buffers_of("buffer_ACR_");
            // Both pages clear state before the selector changes, and the number in each label is
            // the value given to ACR10R_Sel.
            Add_page("Page 1 (buffer_ACR_Thread_1 to 10)", () => { _Thread_auto.state = false; _Thread_auto.ACR10R_Sel = 1; });
            Add_page("Page 21 (buffer_ACR_Thread_11 to 14)", () => { _Thread_auto.state = false; _Thread_auto.ACR10R_Sel = 21; });
            Add_read("Read buffer_ACR_10", _Thread_auto.ACR10R_ThreadReadMessage_10);
            Add_read("Read buffer_ACR_3", _Thread_auto.ACR10R_ThreadReadMessage_3);
            Add_read("Read buffer_ACR_5", _Thread_auto.ACR10R_ThreadReadMessage_5);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ACR10R(portName, baudRate, parity);
        }

        protected override string Status_extra => " " + _Thread_auto.ACR10R_read_time;
    }
}
