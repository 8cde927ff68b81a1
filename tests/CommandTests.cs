using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    /// <summary>
    /// Pages and commands of the model windows, against the meter stand-in.
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void Page_changes_the_registers_the_loop_reads()
        {
            using (var meter = new Meter("2000 4\n2070 5\n2140 6\n"))
            {
                var form = Ui.Open_window(9, "DJSF1352-RN", meter.Link);
                var page = Ui.Find<ComboBox>(form, "comboBox_page");
                // Page 2 reads from register 2140, that is 2000 plus two blocks of 70, so
                // buffer_DJSF1352_Thread_5 shows 6.
                page.SelectedItem = "Page 2 (buffer_DJSF1352_Thread_5, 6)";
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_DJSF1352_Thread_5")?.StartsWith("6 ") == true), Ui.Status(form));
                // While page 2 is chosen, the page 0 buffer still starts with 0 rather than the 4
                // held at register 2000, so the loop reads only the chosen page.
                Assert.StartsWith("0 ", Ui.Cell(form, "buffer_DJSF1352_Thread_3"));
                page.SelectedItem = "Page 0 (buffer_DJSF1352_Thread_3, 4)";
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_DJSF1352_Thread_3").StartsWith("4 ")), Ui.Status(form));
                // The second block starts where the first 70 registers end.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_DJSF1352_Thread_4").StartsWith("5 ")), Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void AMC100_page_shows_the_channels_read()
        {
            using (var meter = new Meter("144 3\n161 8\n1008 9\n"))
            {
                var form = Ui.Open_window(6, "AMC100_FAK", meter.Link);
                Assert.True(Ui.Wait(() => Ui.Find<DataGridView>(form, "dataGridViewX1").Rows.Count > 30 && Ui.Cell(form, "Channel 1") != null), Ui.Status(form));
                // Channel 1 holds registers 144 through 161: the 3, sixteen unset registers as 0,
                // and the 8, followed by the 9 from register 1008.
                Assert.Equal("3 " + string.Concat(Enumerable.Repeat("0 ", 16)) + "8 9", Ui.Cell(form, "Channel 1"));
                form.Close();
            }
        }

        [Fact]
        public void AMC100_page_chosen_before_the_first_round_ends_is_read()
        {
            using (var meter = new Meter("144 3\n4096 7\n"))
            {
                var form = Ui.Open_window(6, "AMC100_FAK", meter.Link);
                // Reads the window's private _Thread_auto field so the test can wait until the
                // first round has put something in _AMC_FAK48 before changing the page.
                var thread_auto = (Thread_auto)Ui.Field(form, "_Thread_auto");
                Assert.True(Ui.Wait(() => thread_auto._AMC_FAK48.Count > 0), Ui.Status(form));
                Ui.Find<ComboBox>(form, "comboBox_page").SelectedItem = "Old meter, 30 channels (11)";
                // The old 30-channel page takes Channel 1 from register 4096, so its 7 shows that
                // the new page was read after the round had started.
                Assert.True(Ui.Wait(() => Ui.Find<DataGridView>(form, "dataGridViewX1").Rows.Count > 26 && Ui.Cell(form, "Channel 1")?.StartsWith("7 ") == true), Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void One_shot_read_fills_its_buffer()
        {
            using (var meter = new Meter("73 1200\n74 2\n75 3\n"))
            {
                var form = Ui.Open_window(1, "ADL10", meter.Link);
                // The status ends with a space and no values; the result goes to
                // buffer_ADL10_form, which gathers registers 73 to 75 as 1200 2 3.
                Assert.Equal("Read pulse constant success ", Ui.Command(form, "Read pulse constant", ""));
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADL10_form") == "1200 2 3"), Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void ADL100_time_table_read_asks_for_each_block_size()
        {
            using (var meter = new Meter("208 4\n"))
            {
                var form = Ui.Open_window(1, "ADL100", meter.Link);
                Assert.Equal("Read time table success ", Ui.Command(form, "Read time table", ""));
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADL100_TimeTable2")?.StartsWith("4 ") == true), Ui.Status(form));
                lock (meter.Requests)
                {
                    // In these Modbus frames 01 is the device address and 03 the read function. 00
                    // 7c 00 30 asks for 48 registers from 124, and 00 d0 00 2a asks for 42 from
                    // 208, the block whose first value 4 lands in buffer_ADL100_TimeTable2.
                    Assert.Contains(meter.Requests, r => r.StartsWith("request 01 03 00 7c 00 30"));
                    Assert.Contains(meter.Requests, r => r.StartsWith("request 01 03 00 d0 00 2a"));
                }
                form.Close();
            }
        }

        /// <summary>
        /// The AMC100 read chains 26 reads: each fills its block, and a failed one fails it all.
        /// </summary>
        [Fact]
        public void AMC100_chained_read_fills_each_block_and_reports_a_failure()
        {
            using (var meter = new Meter("1424 4\n1504 5\n1584 6\n"))
            {
                var form = Ui.Open_window(6, "AMC100_FAK", meter.Link);
                Assert.Equal("Read THD, voltage and current success ", Ui.Command(form, "Read THD, voltage and current", ""));
                // The blocks start 80 registers apart, at 1424, 1504 and 1584, and the first value
                // of each opens its own buffer.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_AMC_FAK_Vol5_8").StartsWith("4 ")), Ui.Status(form));
                Assert.StartsWith("5 ", Ui.Cell(form, "buffer_AMC_FAK_Vol9_12"));
                Assert.StartsWith("6 ", Ui.Cell(form, "buffer_AMC_FAK_Vol13_16"));
                form.Close();
            }
            using (var meter = new Meter("", "crc"))
            {
                // With the meter in its "crc" mode, the same chained command ends with the failed
                // status.
                var form = Ui.Open_window(6, "AMC100_FAK", meter.Link);
                Assert.Equal("Read THD, voltage and current failed ", Ui.Command(form, "Read THD, voltage and current", ""));
                form.Close();
            }
        }

        [Fact]
        public void One_shot_read_fails_when_the_meter_does_not_answer()
        {
            // Register 73 has a value, but the meter is mute, so the one-shot read reports
            // failure.
            using (var meter = new Meter("73 1200\n", "mute"))
            {
                var form = Ui.Open_window(1, "ADL10", meter.Link);
                Assert.Equal("Read pulse constant failed ", Ui.Command(form, "Read pulse constant", ""));
                form.Close();
            }
        }

        [Fact]
        public void Written_registers_read_back()
        {
            using (var meter = new Meter(""))
            {
                var form = Ui.Open_window(0, "APM800", meter.Link);
                // The input is the start register followed by the values, and hex is accepted: 5
                // goes to 100 and 0x10, that is 16, goes to 101, while 102, never written, reads
                // 0.
                Assert.Equal("Write registers success ", Ui.Command(form, "Write registers", "100 5 0x10"));
                Assert.Equal("Read registers success 5 16 0", Ui.Command(form, "Read registers", "100 3"));
                // In a float format the value goes out as two words, high word first here.
                Ui.Find<ComboBox>(form, "comboBox_format").SelectedItem = "Float (high word first)";
                Assert.Equal("Write registers success ", Ui.Command(form, "Write registers", "100 1.5"));
                // 1.5 as an IEEE 754 single is 0x3FC00000, so register 100 gets the high word
                // 16320 and 101 gets 0; the read shows the raw words.
                Assert.Equal("Read registers success 16320 0", Ui.Command(form, "Read registers", "100 2"));
                form.Close();
            }
        }

        /// <summary>
        /// Each frame writes 7 to register 100 with function 06; only mb_write_only is given the
        /// two CRC bytes, and the two other commands are given the frame without them.
        /// </summary>
        [Theory]
        [InlineData("Send frame (mb_writecheck)", "01 06 00 64 00 07")]
        [InlineData("Send frame (mb_write_pri)", "01 06 00 64 00 07")]
        [InlineData("Send frame (mb_write_only)", "01 06 00 64 00 07 89 D7")]
        public void Frame_reaches_the_meter(string command, string frame)
        {
            using (var meter = new Meter(""))
            {
                var form = Ui.Open_window(0, "APM800", meter.Link);
                Assert.Equal("" + command + " success ", Ui.Command(form, command, frame));
                Assert.Equal("Read registers success 7", Ui.Command(form, "Read registers", "100 1"));
                form.Close();
            }
        }

        [Fact]
        public void Calibration_and_relay_read_reach_the_meter()
        {
            using (var meter = new Meter("0x11 5\n"))
            {
                var form = Ui.Open_window(2, "AMC16_DETT", meter.Link);
                Assert.Equal("Read relay output success 5", Ui.Command(form, "Read relay output", ""));
                Assert.Equal("Calibrate success ", Ui.Command(form, "Calibrate", "3"));
                Assert.Equal("Calibrate 2 success ", Ui.Command(form, "Calibrate 2", "4"));
                lock (meter.Requests)
                {
                    // The calibration input appears as the fourth byte of each request frame, 03
                    // for Calibrate and 04 for Calibrate 2.
                    Assert.Contains(meter.Requests, r => r.StartsWith("request 01 bb 55 03"));
                    Assert.Contains(meter.Requests, r => r.StartsWith("request 01 bb 55 04"));
                }
                form.Close();
            }
        }

        [Fact]
        public void Unreadable_input_is_refused_and_sends_nothing()
        {
            using (var meter = new Meter(""))
            {
                var form = Ui.Open_window(0, "APM800", meter.Link);
                Ui.Find<Button>(form, "buttonX_close").PerformClick();
                // The request count is taken after the close button is clicked, so the comparison
                // covers only what the send click might add.
                int sent = meter.Requests.Count;
                Ui.Find<ComboBox>(form, "comboBox_command").SelectedItem = "Write registers";
                Ui.Find<TextBox>(form, "textBox_input").Text = "100 five";
                string message = Ui.Message(() => Ui.Find<Button>(form, "buttonX_send").PerformClick());
                Assert.Contains("cannot run with the input", message);
                // The condition never holds, so this is a one-second pause in which any frame sent
                // by mistake would reach the meter.
                Ui.Wait(() => false, 1000);
                Assert.Equal(sent, meter.Requests.Count);
                form.Close();
            }
        }
    }
}
