using System.Data;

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
    }
}
