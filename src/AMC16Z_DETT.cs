/*
 * Sets up the AMC16_DETT window with five parity, three stop-bit and three data-bit choices, the
 * buffer_I buffer and four commands that take their arguments from the input box. Each command
 * parses its input at once and returns a delegate that makes the meter call later and reports
 * success. Reads and writes all use _Thread_auto.addr.
 */
namespace multiple_meter
{
    /// <summary>
    /// AMC16_DETT 设置界面.
    /// </summary>
    public class AMC16Z_DETT : Meter_interface
    {
        public AMC16Z_DETT(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "AMC16_DETT";
            Set_link(new[] { "None", "Odd", "Even", "Mark", "Space" }, new[] { "One", "Two", "OnePointFive" }, new[] { "6", "7", "8" });
            Buffers = new[] { "buffer_I" };
            Add_command("Read bytes", input =>
            {
                ushort[] words = Parse_words(input);
                // The input must give exactly two words, the start register and the byte count.
                // Anything else throws FormatException before any link call is made.
                if (words.Length != 2) throw new System.FormatException();
                return () =>
                {
                    // The buffer is sized from the count word. For example, a count of 4 gives
                    // four bytes, shown space-separated such as 0 12 0 7.
                    byte[] values = new byte[words[1]];
                    _Thread_auto.AMC16Z_DETT_mb_read(_Thread_auto.addr, words[0], words[1], ref values);
                    Command_text = string.Join(" ", values);
                    // The result of the read call is ignored, and success is taken from read_CT
                    // instead.
                    return _Thread_auto.read_CT;
                };
            });
            Add_command("Read relay output", input => () =>
            {
                Command_text = _Thread_auto.AMC16Z_DETT_mb_readdo(_Thread_auto.addr);
                // The reply text itself marks failure when it equals fail.
                return Command_text != "fail";
            });
            Add_command("Calibrate", input =>
            {
                // checked makes a first word above 255 throw OverflowException instead of
                // wrapping, and only the first word is used.
                byte[] values = { checked((byte)Parse_words(input)[0]) };
                return () => _Thread_auto.AMC16Z_DETT_Mb_write_JZ(_Thread_auto.addr, ref values);
            });
            Add_command("Calibrate 2", input =>
            {
                byte[] values = { checked((byte)Parse_words(input)[0]) };
                return () => _Thread_auto.AMC16Z_DETT_mb_write_JZ2(_Thread_auto.addr, ref values);
            });
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_AMC16Z_DETT(portName, baudRate, parity, stopBits, dataBits);
        }

        protected override bool Write(ushort registerAddr, ushort[] values)
        {
            return _Thread_auto.AMC16Z_DETTMb_write(_Thread_auto.addr, registerAddr, (ushort)values.Length, values);
        }

        protected override void Opened(byte address)
        {
            // Nothing reads as normal before the new link's first reply.
            _Thread_auto.read_success_R = false;
        }

        // Its loop reports each read through read_success_R, not read_failed.
        protected override int Read_failed => _Thread_auto.read_success_R ? 0 : 1;

        protected override string Status_extra => " send_time: " + _Thread_auto.send_time + " receive_time: " + _Thread_auto.receive_time + " read_success_R: " + _Thread_auto.read_success_R;
    }
}
