using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace multiple_meter.Tests
{
    /// <summary>
    /// Drives the windows as a user would: shows them, clicks, and lets their timers run.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or the time is up.
        /// </summary>
        public static bool Wait(Func<bool> condition, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Picks a product line and a model in the selection window and clicks one of its debug
        /// buttons; gives back the window that opened.
        /// </summary>
        public static Form Open(Login_interface login, int line, string model, string button = "buttonX6")
        {
            Find<ComboBox>(login, "comboBox2").SelectedIndex = line;
            Find<ComboBox>(login, "comboBox1").SelectedItem = model;
            var before = Application.OpenForms.Cast<Form>().ToList();
            Find<Button>(login, button).PerformClick();
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault();
        }

        public static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Opens a model window's serial link to the path as a user types it, and clicks Open.
        /// </summary>
        public static Form Open_window(int line, string model, string port)
        {
            var login = new Login_interface();
            login.Show();
            var form = Open(login, line, model);
            login.Hide();
            Find<ComboBox>(form, "comboBox_port").Text = port;
            Find<Button>(form, "buttonX_open").PerformClick();
            return form;
        }

        public static string Cell(Form form, int row)
        {
            return (string)Find<DataGridView>(form, "dataGridViewX1").Rows[row].Cells[0].Value;
        }

        /// <summary>
        /// The values shown in the row of the named buffer.
        /// </summary>
        public static string Cell(Form form, string buffer)
        {
            return (string)Find<DataGridView>(form, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.HeaderCell.Value == buffer).Cells[0].Value;
        }

        public static string Status(Form form)
        {
            return Find<StatusStrip>(form, "statusStrip1").Items[0].Text;
        }

        /// <summary>
        /// Runs the action, closes the message box it shows, and gives back that box's text.
        /// </summary>
        public static string Message(Action action)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            var before = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().Except(before).FirstOrDefault();
                if (box == null) return;
                // Mono's message box draws its text; it keeps it in this field.
                text = (string)Field(box, "msgbox_text");
                box.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// Picks a command, types its input, clicks Send and waits for its outcome in the status.
        /// </summary>
        public static string Command(Form form, string command, string input)
        {
            Find<ComboBox>(form, "comboBox_command").SelectedItem = command;
            Find<TextBox>(form, "textBox_input").Text = input;
            Find<Button>(form, "buttonX_send").PerformClick();
            var label = Find<StatusStrip>(form, "statusStrip1").Items[1];
            label.Text = "";
            Wait(() => label.Text.StartsWith(command + " "), 20000);
            return label.Text;
        }
    }
}
