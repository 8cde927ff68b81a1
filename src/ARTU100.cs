namespace multiple_meter
{
    /// <summary>
    /// ARTU100 设置界面.
    /// </summary>
    public class ARTU100 : Meter_interface
    {
        public ARTU100(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ARTU100";
            Buffers = Buffers_of("buffer_ARTU100_");
            foreach (var page in new[] { ("Module and network", 0), ("DO page", 1), ("DI page", 2), ("AO page", 3), ("AI page", 4), ("Transfer, time and network", 5), ("Debug info", 8), ("Event record (number in the input)", 9) })
                Add_page(page.Item1, () =>
                {
                    int.TryParse(Input_text, out int record);
                    _Thread_auto.record_num = record;
                    _Thread_auto.sel_num = page.Item2;
                    _Thread_auto.switch_read = true;
                });
        }
    }
}
