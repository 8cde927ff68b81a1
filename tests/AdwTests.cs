using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    /// <summary>
    /// The ADW windows: sub-loop pages and the Demand window.
    /// </summary>
    public class AdwTests
    {
        /// <summary>
        /// Snapshots the open forms, sends the Demand command and returns the one new form; Single
        /// throws if the click opened no window or more than one.
        /// </summary>
        private static Form Open_demand(Form adw)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Ui.Find<ComboBox>(adw, "comboBox_command").SelectedItem = "Demand";
            Ui.Find<Button>(adw, "buttonX_send").PerformClick();
            return Application.OpenForms.Cast<Form>().Except(before).Single();
        }

        /// <summary>
        /// Reads a Demand grid cell as a string; an empty cell gives null, which compares unequal
        /// to any expected text, so the waits treat it as not yet filled.
        /// </summary>
        private static string Cell(Form demand, int row, int cell)
        {
            return (string)Ui.Find<DataGridView>(demand, "dataGridViewX1").Rows[row].Cells[cell].Value;
        }

        [Fact]
        public void Demand_shows_values_and_times_in_their_cells()
        {
            using (var meter = new Meter("5632 0x3FC0\n5634 0x1803\n5635 0x0F0A\n5636 0x1E05\n5702 0x4000\n5772 0x4040\n5914 0x4080\n"))
            {
                var adw = Ui.Open_window(5, "ADW210", meter.Link);
                var demand = Open_demand(adw);
                // Only this cell is waited on, so the checks after it expect the other cells to be
                // filled by the time it shows 4; the status text becomes the failure message.
                Assert.True(Ui.Wait(() => Cell(demand, 1, 5) == "4", 15000), Ui.Status(demand));
                Assert.Equal("1.5", Cell(demand, 0, 1));
                // The expected time shows the seconds as 5, not 05.
                Assert.Equal("24/3/15   10:30:5", Cell(demand, 0, 2));
                Assert.Equal("2", Cell(demand, 14, 1));
                Assert.Equal("3", Cell(demand, 0, 3));
                Assert.Equal("Statue:normal", Ui.Status(demand));
                // Every column keeps its rows in place: none of them sorts.
                Assert.All(Ui.Find<DataGridView>(demand, "dataGridViewX1").Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(DataGridViewColumnSortMode.NotSortable, c.SortMode));
                demand.Close();
                // Closing Demand must take it out of the open forms without disposing the ADW
                // window it came from.
                Assert.True(Ui.Wait(() => !Application.OpenForms.Cast<Form>().Contains(demand), 3000));
                Assert.False(adw.IsDisposed);
                adw.Close();
            }
        }

        [Fact]
        public void Demand_without_answers_fails()
        {
            using (var meter = new Meter("", "mute"))
            {
                var adw = Ui.Open_window(5, "ADW210", meter.Link);
                var demand = Open_demand(adw);
                Assert.True(Ui.Wait(() => Ui.Status(demand) == "Statue:Read Failed,Please close and check link", 30000), Ui.Status(demand));
                demand.Close();
                adw.Close();
            }
        }

        [Fact]
        public void Sub_loop_page_fills_its_buffers()
        {
            // One meter serves both windows in turn: register 256 feeds the ADW210 Electric
            // parameters buffer and register 1024 feeds the ADW300 Extremum buffer.
            using (var meter = new Meter("256 7\n1024 8\n"))
            {
                var adw = Ui.Open_window(5, "ADW210", meter.Link);
                Ui.Find<ComboBox>(adw, "comboBox_page").SelectedItem = "Electric parameters";
                Assert.True(Ui.Wait(() => Ui.Cell(adw, "buffer_read_ADW2xx_Electric_parameters_1")?.StartsWith("7 ") == true, 15000), Ui.Status(adw));
                adw.Close();
                var adw300 = Ui.Open_window(5, "ADW300", meter.Link);
                Ui.Find<ComboBox>(adw300, "comboBox_page").SelectedItem = "Extremum";
                Assert.True(Ui.Wait(() => Ui.Cell(adw300, "buffer_ADW300_maximum_value_1")?.StartsWith("8 ") == true, 15000), Ui.Status(adw300));
                adw300.Close();
            }
        }
    }
}
