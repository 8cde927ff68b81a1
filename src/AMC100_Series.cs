/*
 * Sets up one window for four AMC100 models, chosen by Meter_style. Styles 14 and 15 share
 * buffers, six channel pages and a THD read, 16 gets two group pages, and any other style is
 * treated as ZD. A channel page stores the start address, the meter style and a fresh ReadList in
 * _Thread_auto, then raises SignReSel. Buffer_rows lists the channels held in _AMC_FAK48 ahead of
 * the base rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace multiple_meter
{
    /// <summary>
    /// AMC100 设置界面: FAK (14), FDK (15), ZA (16) and ZD (17).
    /// </summary>
    public class AMC100_Series : Meter_interface
    {
        /// <summary>
        /// The channels of _AMC_FAK48 at the last refresh.
        /// </summary>
        private List<KeyValuePair<string, Array>> Channels = new List<KeyValuePair<string, Array>>();

        public AMC100_Series(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Set_link(Parity_AMC, null, null);
            switch (Meter_style)
            {
                case 14:
                case 15:
                    Text = Meter_style == 14 ? "AMC100_FAK" : "AMC100_FDK";
                    Buffers = Buffers_of("buffer_AMC_FAK_");
                    // Page values below 20 are the 30-channel meters and values of 20 and up are
                    // the 48-channel ones, and Select_channels uses the same split.
                    foreach (var page in new[] { ("Old meter, 30 channels (10)", 10), ("Old meter, 30 channels (11)", 11), ("Old meter, 30 channels (12)", 12),
                        ("New meter, 48 channels (20)", 20), ("New meter, 48 channels (21)", 21), ("New meter, 48 channels (22)", 22) })
                        Add_page(page.Item1, () => Select_channels(page.Item2));
                    Add_read("Read THD, voltage and current", _Thread_auto.AMC100_ThreadReadMessage_1);
                    break;
                case 16:
                    Text = "AMC100_ZA";
                    Buffers = Buffers_of("buffer_AMC100_ZA_");
                    Add_page("Group A", () => _Thread_auto.sel_num = 0);
                    Add_page("Group B", () => _Thread_auto.sel_num = 161);
                    break;
                default:
                    Text = "AMC100_ZD";
                    Buffers = Buffers_of("buffer_AMC100_ZD_");
                    break;
            }
        }

        /// <summary>
        /// Reads every channel of the meter style from the start address in the input (0 when
        /// empty).
        /// </summary>
        private void Select_channels(int style)
        {
            // Text that is not a whole number leaves start at 0, because TryParse sets its out
            // value to 0 when it fails.
            int.TryParse(Input_text, out int start);
            _Thread_auto.AMC_FAK_StartAddr = start;
            _Thread_auto.SelMeterStyle = style;
            // Clearing first leaves only keys 0 to 29 for styles under 20, or 0 to 47 otherwise,
            // each mapped to true.
            _Thread_auto.ReadList.Clear();
            for (int i = 0; i < (style < 20 ? 30 : 48); i++) _Thread_auto.ReadList.Add(i, true);
            // SignReSel is raised last, after the start address, style and list are all in place.
            _Thread_auto.SignReSel = true;
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_AMC(portName, baudRate, parity);
        }

        protected override List<KeyValuePair<string, Array>> Buffer_rows()
        {
            try
            {
                // The poll loop adds channels while this copies them; a copy that fails keeps the
                // last one.
                Channels = _Thread_auto._AMC_FAK48.ToArray().OrderBy(c => c.Key).Select(c => new KeyValuePair<string, Array>("Channel " + (c.Key + 1), c.Value)).ToList();
            }
            catch (InvalidOperationException)
            {
            }
            // The channel rows come first, named from Channel 1 upward starting at key 0, and the
            // rows the base form builds follow them.
            return Channels.Concat(base.Buffer_rows()).ToList();
        }
    }
}
