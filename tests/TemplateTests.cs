/*
 * Checks template export and import for ADL400 and ADL200 against the simulator. Export writes a
 * DataTable as XML with Index, Name, Value and Register columns. The test edits a value, writes
 * the file back with its schema, imports it, and reads the register to see the change reach the
 * meter.
 */
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace multiple_meter.Tests
{
    /// <summary>
    /// Settings templates of ADL200 and ADL400: export from the meter, import to it.
    /// </summary>
    public class TemplateTests
    {
        private static DataTable Load(string file)
        {
            var table = new DataTable();
            table.ReadXml(file);
            return table;
        }

        [Fact]
        public void Export_then_edited_import_reaches_the_meter()
        {
            string file = Path.GetTempFileName();
            using (var meter = new Meter("141 10\n142 20\n"))
            {
                var form = Ui.Open_window(1, "ADL400", meter.Link);
                Assert.Equal("Export template success ", Ui.Command(form, "Export template", file));
                var table = Load(file);
                Assert.Equal(97, table.Rows.Count);
                Assert.Equal(Enumerable.Range(0, 97), table.Rows.Cast<DataRow>().Select(r => (int)r["Index"]));
                // Value holds text and Register holds an int.
                Assert.Equal(new object[] { "PT", "10", 141 }, new[] { table.Rows[0]["Name"], table.Rows[0]["Value"], table.Rows[0]["Register"] });
                Assert.Equal("20", table.Rows[1]["Value"]);
                table.Rows[0]["Value"] = "15";
                // WriteSchema keeps the column types, so Register still reads back as an int on
                // import.
                table.WriteXml(file, XmlWriteMode.WriteSchema);
                Assert.Equal("Import template success ", Ui.Command(form, "Import template", file));
                // Reading two registers from 141 gives the imported 15 and the untouched 20.
                Assert.Equal("Read registers success 15 20", Ui.Command(form, "Read registers", "141 2"));
                form.Close();
            }
        }

        [Fact]
        public void ADL200_export_reads_each_row_register()
        {
            string file = Path.GetTempFileName();
            using (var meter = new Meter("208 33\n"))
            {
                var form = Ui.Open_window(1, "ADL200", meter.Link);
                Assert.Equal("Export template success ", Ui.Command(form, "Export template", file));
                var row = Load(file).Rows[50];
                // Row 50 maps to register 208, whose value 33 comes from the simulator.
                Assert.Equal(new object[] { "Time table3 num1/minute1", "33", 208 }, new[] { row["Name"], row["Value"], row["Register"] });
                form.Close();
            }
        }

        [Fact]
        public void Import_of_a_missing_file_fails_and_writes_nothing()
        {
            using (var meter = new Meter(""))
            {
                var form = Ui.Open_window(1, "ADL400", meter.Link);
                Assert.Equal("Import template failed ", Ui.Command(form, "Import template", "/tmp/no_such_template.xml"));
                // Function 0x10 is the Modbus write of multiple registers, and no such request may
                // reach the meter. The lock matches the one the reader thread takes.
                lock (meter.Requests) Assert.DoesNotContain(meter.Requests, r => r.StartsWith("request 01 10"));
                form.Close();
            }
        }
    }
}
