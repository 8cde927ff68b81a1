using System;
using System.Linq;
using System.Threading;

namespace multiple_meter
{
    /// <summary>
    /// ADW210 设置界面, also DTSD1352-4S (Meter_style 27), both on the ADW2xx loop.
    /// </summary>
    public class ADW200 : Meter_interface
    {
        /// <summary>
        /// Link settings of the last Open, which the Demand window reads.
        /// </summary>
        public static string portname;
        public static int portbaudrate;
        public static int Paritynum;
        public static byte DeviceAddr = 1;

        public ADW200(int Meter_style, int Com_style) : base(Meter_style, 12, Com_style)
        {
            Text = Meter_style == 27 ? "DTSD1352-4S" : "ADW210";
            Set_link(Parity_APM, null, null);
            Buffers = new[] { "buffer_ADW2xx_1", "buffer_ADW2xx_2" }.Concat(Buffers_of("buffer_read_ADW2xx_Electric_parameters_", "buffer_read_harmonic_parameter_", "buffer_read_multiple_rate_")).ToArray();
            Add_page("Basic", () => Start_sub_loop(null));
            Add_page("Electric parameters", () => Start_sub_loop(_Thread_auto.RunReceive_ADW2xx_Electric_parameters));
            Add_page("Harmonic parameter", () => Start_sub_loop(_Thread_auto.RunReceive_ADW2xx_Harmonic_parameter));
            Add_page("Multiple rate", () => Start_sub_loop(_Thread_auto.RunReceive_ADW2xx_Multiple_rate));
            Add_command("Demand", input =>
            {
                if (portname == null) throw new InvalidOperationException("Open the port first.");
                // Demand reopens the port from the statics and reads on its own thread, so this
                // window ends its reading first and lets a running sub-loop see Sign_ADW_Read go
                // false.
                Close_link();
                Thread.Sleep(400);
                new Demand(_Thread_auto).Show();
                return null;
            });
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_APM(portName, baudRate, parity);
        }

        protected override void Opened(byte address)
        {
            portname = Port_name;
            portbaudrate = Baud_rate;
            Paritynum = Parity_index;
            DeviceAddr = address;
        }
    }
}
