using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    /// <summary>
    /// The network links: RTU frames over TCP (TcpData) and Modbus TCP for ARTU100 (Modbus_Tcp).
    /// </summary>
    public class NetworkTests
    {
        private static Form Link(string model, int port)
        {
            var login = new Login_interface();
            login.Show();
            var form = Ui.Open(login, 1, model, "buttonX1");
            login.Hide();
            // The network window fills the host box itself; only the port is typed, and it goes
            // into comboBox_baud.
            Assert.Equal("127.0.0.1", Ui.Find<ComboBox>(form, "comboBox_port").Text);
            Ui.Find<ComboBox>(form, "comboBox_baud").Text = port.ToString();
            Ui.Find<Button>(form, "buttonX_open").PerformClick();
            return form;
        }

        [Fact]
        public void Network_window_reads_and_writes_the_meter()
        {
            using (var meter = new Meter("141 10\n142 20\n"))
            {
                var form = Link("ADL400", meter.Rtu_port);
                Assert.Equal("Statue:Tcp Link Success", Ui.Status(form));
                // The ?. and == true treat a row not yet filled as not ready instead of throwing.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADL400_basic_system")?.StartsWith("10 20 ") == true, 15000), Ui.Status(form));
                Assert.Equal("Write registers success ", Ui.Command(form, "Write registers", "142 21"));
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ADL400_basic_system").StartsWith("10 21 "), 15000), Ui.Status(form));
                form.Close();
            }
        }

        /// <summary>
        /// A reply with a bad CRC is a failed read, and so is each read once the meter has gone:
        /// the status counts them and stops at 6 with "Read Failed".
        /// </summary>
        [Theory]
        [InlineData("crc")]
        [InlineData(null)]
        public void Network_link_counts_failed_reads_then_stops(string fault)
        {
            using (var meter = new Meter("141 10\n", fault))
            {
                var form = Link("ADL400", meter.Rtu_port);
                // With no fault the reads succeed at first; killing the meter then makes each
                // later read fail.
                if (fault == null)
                {
                    Assert.True(Ui.Wait(() => Ui.Status(form) == "Statue:normal", 15000), Ui.Status(form));
                    // The using block disposes again at its end, and that call returns at once
                    // since the process has exited.
                    meter.Dispose();
                }
                Assert.True(Ui.Wait(() => Ui.Status(form) == "Statue:Read Failed", 30000), Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void Refused_network_link_shows_its_failure()
        {
            using (var meter = new Meter(""))
            {
                // The test relies on nothing listening at the port plus 1000, so opening fails
                // with a SocketException shown in the status.
                var form = Link("ADL400", meter.Rtu_port + 1000);
                Assert.StartsWith("Statue:System.Net.Sockets.SocketException", Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void ARTU100_reads_a_page_over_Modbus_TCP()
        {
            using (var meter = new Meter("0x5000 3\n0x5003 4\n"))
            {
                var form = Ui.Open_window(3, "ARTU100", "127.0.0.1:" + meter.Mbap_port);
                Assert.Equal("Statue:Open success", Ui.Status(form));
                Ui.Find<ComboBox>(form, "comboBox_page").SelectedItem = "DO page";
                // Registers 0x5000 to 0x5003 read as 3, 0, 0, 4, since registers not in the file
                // read as 0.
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ARTU100_DO_statue") == "3 0 0 4", 15000), Ui.Status(form));
                Assert.Equal("Write registers success ", Ui.Command(form, "Write registers", "0x5001 9"));
                Assert.True(Ui.Wait(() => Ui.Cell(form, "buffer_ARTU100_DO_statue") == "3 9 0 4", 15000), Ui.Status(form));
                // One-shot reads and frames go over the IP link too, not to the closed serial port.
                Assert.Equal("Read registers success 3 9", Ui.Command(form, "Read registers", "0x5000 2"));
                // Writes 7 to register 0x5000 with a function 6 frame, which the next read
                // confirms.
                Assert.Equal("Send frame (mb_writecheck) success ", Ui.Command(form, "Send frame (mb_writecheck)", "01 06 50 00 00 07"));
                Assert.Equal("Read registers success 7", Ui.Command(form, "Read registers", "0x5000 1"));
                form.Close();
            }
        }

        [Fact]
        public void Refused_ARTU100_IP_link_shows_its_failure()
        {
            // Port 1 is taken as having no listener, so the open is refused.
            var form = Ui.Open_window(3, "ARTU100", "127.0.0.1:1");
            Assert.StartsWith("Statue:Open failed", Ui.Status(form));
            form.Close();
        }
    }
}
