/*
 * Checks the serial windows against the simulator's link path. APM800 and AMC16_DETT must show
 * register values in their grid, failed reads must be counted until the loop stops, and a
 * Thread_auto with no open port must count its failures.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    public class SerialTests
    {
        [Fact]
        public void APM800_window_shows_the_meter_registers()
        {
            using (var meter = new Meter("0 1\n1 100\n8 12\n120 800\n"))
            {
                var form = Ui.Open_window(0, "APM800", meter.Link);
                // Row 1 begins with register 120. Row 0 holds registers 0 to 8, so it reads 1,
                // 100, six zeros, then 12.
                Assert.True(Ui.Wait(() => Ui.Cell(form, 1) == "800 0 0 0 0 0 0 0 0"), Ui.Cell(form, 1) + " / " + Ui.Status(form));
                Assert.Equal("1 100 0 0 0 0 0 0 12", Ui.Cell(form, 0));
                Assert.Equal("Statue:normal", Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void AMC16_DETT_window_shows_the_bytes_its_loop_reads()
        {
            using (var meter = new Meter("48 0x0102\n49 0x0304\n"))
            {
                var form = Ui.Open_window(2, "AMC16_DETT", meter.Link);
                // Each register shows as two bytes, high byte first: 0x0102 and 0x0304 give 1 2 3
                // 4.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_I")?.StartsWith("1 2 3 4 0 ") == true), Ui.Status(form));
                Assert.StartsWith("Statue:normal send_time: ", Ui.Status(form));
                Assert.Equal("Write registers success ", Ui.Command(form, "Write registers", "48 0x0506"));
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_I").StartsWith("5 6 3 4 0 ")), Ui.Status(form));
                form.Close();
            }
        }

        /// <summary>
        /// A reply with a bad CRC and no reply at all are each a failed read: the status counts
        /// them, stops at 6 with "Read Failed", and the grid keeps no value.
        /// </summary>
        [Theory]
        [InlineData("crc")]
        [InlineData("mute")]
        public void Failed_reads_are_counted_then_stop(string fault)
        {
            using (var meter = new Meter("0 1\n", fault))
            {
                var form = Ui.Open_window(0, "APM800", meter.Link);
                var seen = new HashSet<string>();
                // seen.Add runs on every poll to record each status shown. It returns true only
                // when the text is new, so the condition holds on the poll where "Read Failed"
                // first appears.
                Assert.True(Ui.Wait(() => seen.Add(Ui.Status(form)) && Ui.Status(form) == "Statue:Read Failed", 30000), string.Join(",", seen));
                Assert.Contains(seen, text => text.StartsWith("Statue:Read exception! Time: "));
                // A failed read leaves row 0 empty, so the cell is null.
                Assert.Null(Ui.Cell(form, 0));
                form.Close();
            }
        }

        [Fact]
        public void Reads_on_a_closed_port_fail()
        {
            var thread_auto = new Thread_auto(1);
            thread_auto.read_failed = 0;
            thread_auto.IsSingleSet = false;
            // With read_failed zeroed and IsSingleSet false, the count must reach 6 within 5
            // seconds while buffer_tran[0] stays 0.
            Assert.True(Ui.Wait(() => thread_auto.read_failed >= 6, 5000));
            Assert.Equal(0, thread_auto.buffer_tran[0]);
            thread_auto.IsSingleSet = true;
        }
    }
}
