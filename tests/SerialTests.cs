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
    }
}
