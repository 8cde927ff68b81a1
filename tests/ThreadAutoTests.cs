/*
 * Checks that the model windows' Thread_auto poll loops fill their buffers. The loops must read on
 * after the link is closed and opened again, and stop once the window closes; for ACR10R,
 * ADL3000-ET and ADW300_FULL they must get through their whole cycle of buffers. Each test seeds
 * one or two registers in the simulator and waits for a value in the named grid row.
 */
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    /// <summary>
    /// The poll loops of Thread_auto keep refreshing every buffer of their cycle.
    /// </summary>
    public class ThreadAutoTests
    {
        [Theory]
        [InlineData("ADL10", 104, "buffer_ADL10_energy2")]
        [InlineData("ADL100", 104, "buffer_ADL100_parameter_3")]
        [InlineData("ADL200", 208, "buffer_ADL_TimeTable2")]
        public void ADL_loops_poll_from_the_start_and_end_on_close(string model, int register, string buffer)
        {
            // One register holds 7, and the theory's buffer row must start with it.
            using (var meter = new Meter(register + " 7\n"))
            {
                var form = Ui.Open_window(1, model, meter.Link);
                Assert.True(Ui.Wait(() => Ui.Cell(form, buffer)?.StartsWith("7 ") == true, 15000), Ui.Status(form));
                // Close and Open again: the loop reads on.
                Ui.Find<Button>(form, "buttonX_close").PerformClick();
                // The value is changed while the link is closed, so the 8 can only appear once the
                // reopened loop reads again.
                meter.Set(register, 8);
                Ui.Find<Button>(form, "buttonX_open").PerformClick();
                Assert.True(Ui.Wait(() => Ui.Cell(form, buffer).StartsWith("8 "), 15000), Ui.Status(form));
                // Taken before Close so the thread can still be checked after the window is gone.
                var thread_auto = (Thread_auto)Ui.Field(form, "_Thread_auto");
                form.Close();
                Assert.True(Ui.Wait(() => !thread_auto.ThreadR.IsAlive, 3000));
            }
        }

        [Fact]
        public void ACR10R_loop_reads()
        {
            using (var meter = new Meter("373 7\n"))
            {
                var form = Ui.Open_window(7, "ACR10R", meter.Link);
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ACR_Thread_1")?.StartsWith("7 ") == true), Ui.Status(form));
                // The status shows b, the time the loop last read buffer_ACR_Thread_1.
                Assert.True(Ui.Wait(() => Ui.Status(form).Length > "Statue:normal ".Length), Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void ADL3000_loop_goes_past_the_time_table()
        {
            using (var meter = new Meter("96 5\n578 9\n"))
            {
                var form = Ui.Open_window(1, "ADL3000-ET", meter.Link);
                // Seeing register 578's 9 shows the loop got past the time table, and register
                // 96's 5 must be the last value of the time table row.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADL3000_Power_Extremum2")?.StartsWith("9 ") == true, 20000), Ui.Status(form));
                Assert.EndsWith(" 5", Ui.Cell(form, "buffer_ADL3000_time_table"));
                form.Close();
            }
        }

        [Fact]
        public void ADW300_FULL_cycle_goes_on_after_41()
        {
            using (var meter = new Meter("18688 5\n"))
            {
                var form = Ui.Open_window(5, "ADW300_FULL", meter.Link);
                Ui.Find<ComboBox>(form, "comboBox_page").SelectedIndex = 3;
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADW_ELE_ADD_8")?.StartsWith("5 ") == true, 15000), Ui.Status(form));
                // After a whole round (42 to 52, then 41) the loop reads 42 again.
                meter.Set(18688, 6);
                // The new 6 can only show once the loop has come back round to that buffer.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADW_ELE_ADD_8").StartsWith("6 "), 15000), Ui.Status(form));
                form.Close();
            }
        }
    }
}
