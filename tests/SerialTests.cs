using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// Opens a model window's serial link to the path as a user types it, and clicks Open.
        /// </summary>
        public static Form Open_window(int line, string model, string port)
        {
            var login = new Login_interface();
            login.Show();
            var form = Ui.Open(login, line, model);
            login.Hide();
            Ui.Find<ComboBox>(form, "comboBox_port").Text = port;
            Ui.Find<Button>(form, "buttonX_open").PerformClick();
            return form;
        }

        public static string Cell(Form form, int row)
        {
            return (string)Ui.Find<DataGridView>(form, "dataGridViewX1").Rows[row].Cells[0].Value;
        }

        public static string Status(Form form)
        {
            return ((StatusStrip)Ui.Find<StatusStrip>(form, "statusStrip1")).Items[0].Text;
        }

        [Fact]
        public void APM800_window_shows_the_meter_registers()
        {
            using (var meter = new Meter("0 1\n1 100\n8 12\n120 800\n"))
            {
                var form = Open_window(0, "APM800", meter.Link);
                Assert.True(Ui.Wait(() => Cell(form, 1) == "800 0 0 0 0 0 0 0 0"), Cell(form, 1) + " / " + Status(form));
                Assert.Equal("1 100 0 0 0 0 0 0 12", Cell(form, 0));
                Assert.Equal("Statue:normal", Status(form));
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
                var form = Open_window(0, "APM800", meter.Link);
                var seen = new HashSet<string>();
                Assert.True(Ui.Wait(() => seen.Add(Status(form)) && Status(form) == "Statue:Read Failed", 30000), string.Join(",", seen));
                Assert.Contains(seen, text => text.StartsWith("Statue:Read exception! Time: "));
                Assert.Null(Cell(form, 0));
                form.Close();
            }
        }

        [Fact]
        public void Reads_on_a_closed_port_fail()
        {
            var thread_auto = new Thread_auto(1);
            thread_auto.read_failed = 0;
            thread_auto.IsSingleSet = false;
            Assert.True(Ui.Wait(() => thread_auto.read_failed >= 6, 5000));
            Assert.Equal(0, thread_auto.buffer_tran[0]);
            thread_auto.IsSingleSet = true;
        }
    }
}
