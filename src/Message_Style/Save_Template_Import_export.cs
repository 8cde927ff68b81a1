using System.Data;
using System.IO;

namespace multiple_meter.Message_Style
{
    /// <summary>
    /// Holds the rows of one settings template. Each row is a label, its value and the register it
    /// is read from and written to.
    /// </summary>
    class Save_Template_Import_export
    {
        public DataTable Template_table = new DataTable("Template");

        public Save_Template_Import_export()
        {
            Template_table.Columns.Add("Index", typeof(int));
            Template_table.Columns.Add("Name", typeof(string));
            Template_table.Columns.Add("Value", typeof(string));
            Template_table.Columns.Add("Length", typeof(int));
            Template_table.Columns.Add("Type", typeof(int));
            Template_table.Columns.Add("Register", typeof(int));
        }

        /// <summary>
        /// Adds one row to the template, in call order.
        /// </summary>
        public void Save_Template_Import_export_Message(int index, string name, string value, int length, int type, int register)
        {
            Template_table.Rows.Add(index, name, value, length, type, register);
        }

        /// <summary>
        /// Reads each row's register from the meter into its value, then saves the table to the
        /// file as XML. Stops at the first register that does not answer.
        /// </summary>
        public bool Export_template(Thread_auto thread_auto, string file)
        {
            foreach (DataRow row in Template_table.Rows)
            {
                ushort[] value = new ushort[1];
                if (!thread_auto.Mb_read((ushort)(int)row["Register"], ref value)) return false;
                row["Value"] = value[0].ToString();
            }
            Template_table.WriteXml(file, XmlWriteMode.WriteSchema);
            return true;
        }

        /// <summary>
        /// Loads the table from the file and writes each row's value to its register. Stops at
        /// the first write that fails.
        /// </summary>
        public bool Import_template(Thread_auto thread_auto, string file)
        {
            if (!File.Exists(file)) return false;
            Template_table.Clear();
            Template_table.ReadXml(file);
            foreach (DataRow row in Template_table.Rows)
            {
                ushort[] value = { ushort.Parse((string)row["Value"]) };
                if (!thread_auto.Mb_write(thread_auto.addr, (ushort)(int)row["Register"], 1, value)) return false;
            }
            return true;
        }
    }
}
