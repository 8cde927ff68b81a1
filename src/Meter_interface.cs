using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace multiple_meter
{
    /// <summary>
    /// 通用设置界面. Each model window derives from it and gives its own table: the opener, the
    /// parity labels, the buffers, the pages and the commands.
    /// </summary>
    public partial class Meter_interface : Form
    {
        protected Thread_auto _Thread_auto;
        protected TcpData _TcpData;
        protected int Meter_style;
        protected int Com_style;
        /// <summary>
        /// The rows of the grid: names of the buffer fields on the link object.
        /// </summary>
        protected string[] Buffers = new string[0];
        private AS_Function _AS_Function = new AS_Function();
        protected static readonly string[] Parity_APM = { "None, 1 stop bit", "None, 2 stop bits", "Odd", "Even" };
        protected static readonly string[] Parity_Mb_open = { "None", "Even", "Odd", "Mark" };
        protected static readonly string[] Parity_ADW300 = { "None", "Even", "Odd" };
        protected static readonly string[] Parity_AMC = { "None", "Odd", "Even" };
        protected static readonly string[] Parity_ADL10 = { "None", "Even" };
        protected static readonly string[] Stop_bits = { "One", "Two" };
        private bool Link_open = false;
        private Dictionary<string, Action> Pages = new Dictionary<string, Action>();
        /// <summary>
        /// Each command parses the input on the UI thread and gives back the work that runs off
        /// it (null when it has nothing more to do). An exception from the parse refuses the
        /// input.
        /// </summary>
        private Dictionary<string, Func<string, Func<bool>>> Commands = new Dictionary<string, Func<string, Func<bool>>>();
        /// <summary>
        /// Text a command leaves for the status strip, such as the values it read.
        /// </summary>
        protected string Command_text = "";

        public Meter_interface(int Meter_style, int Com_style) : this(Meter_style, Meter_style, Com_style)
        {
        }

        /// <summary>
        /// Thread_style picks the poll loop of Thread_auto, where it is not the model's own.
        /// </summary>
        protected Meter_interface(int Meter_style, int Thread_style, int Com_style)
        {
            InitializeComponent();
            this.Meter_style = Meter_style;
            this.Com_style = Com_style;
            if (Com_style == 1) _TcpData = new TcpData(Meter_style);
            else _Thread_auto = new Thread_auto(Thread_style);
            comboBox_baud.SelectedIndex = 3;//9600
            comboBox_format.SelectedIndex = 0;
            Set_link(Parity_Mb_open, null, null);
            comboBox_port.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox_port.Items.Count > 0) comboBox_port.SelectedIndex = 0;
            if (Com_style == 0) Add_command("Read registers", Read_registers);
            Add_command("Write registers", Write_registers);
            if (Com_style == 1) return;
            Add_command("Send frame (mb_writecheck)", input => { byte[] frame = Parse_hex(input); return () => Send_frame(frame, _Thread_auto.mb_writecheck); });
            Add_command("Send frame (mb_write_pri)", input => { byte[] frame = Parse_hex(input); return () => Send_frame(frame, _Thread_auto.mb_write_pri); });
            Add_command("Send frame (mb_write_only)", input => { byte[] frame = Parse_hex(input); return () => Send_frame(frame, _Thread_auto.mb_write_only); });
        }

        /// <summary>
        /// Sets the link lists: the opener's parity labels, and its stop bits and data bits where
        /// it takes them (null hides the list).
        /// </summary>
        protected void Set_link(string[] parity, string[] stopBits, string[] dataBits)
        {
            Fill(comboBox_parity, labelX_parity, parity);
            Fill(comboBox_stop, labelX_stop, stopBits);
            Fill(comboBox_data, labelX_data, dataBits);
        }

        private static void Fill(ComboBox box, Control label, string[] items)
        {
            box.Items.Clear();
            box.Visible = label.Visible = items != null;
            if (items == null) return;
            box.Items.AddRange(items);
            box.SelectedIndex = 0;
        }

        /// <summary>
        /// The buffer fields of Thread_auto whose names start with one of the prefixes, in the
        /// order they are declared.
        /// </summary>
        protected static string[] Buffers_of(params string[] prefixes)
        {
            return typeof(Thread_auto).GetFields().Select(f => f.Name).Where(name => prefixes.Any(p => name.StartsWith(p))).ToArray();
        }

        /// <summary>
        /// Opens the serial port through the model's opener. The lists that the opener does not
        /// take give -1.
        /// </summary>
        protected virtual bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open(portName, baudRate, parity);
        }

        /// <summary>
        /// The object that holds the buffers, read_failed and the poll switch.
        /// </summary>
        protected virtual object Link_object => (object)_TcpData ?? _Thread_auto;

        /// <summary>
        /// Pauses (true) or resumes (false) the poll loop.
        /// </summary>
        protected virtual void Set_single(bool value)
        {
            if (_TcpData != null) _TcpData.IsSingleSet = value;
            else _Thread_auto.IsSingleSet = value;
        }

        /// <summary>
        /// The count of failed reads that the status judges by.
        /// </summary>
        protected virtual int Read_failed => (int)Link_object.GetType().GetField("read_failed").GetValue(Link_object);

        /// <summary>
        /// Added to the status after "normal", for models that count their exchanges.
        /// </summary>
        protected virtual string Status_extra => "";

        protected void Add_page(string name, Action select)
        {
            Pages.Add(name, select);
            comboBox_page.Items.Add(name);
        }

        protected void Add_command(string name, Func<string, Func<bool>> command)
        {
            Commands.Add(name, command);
            comboBox_command.Items.Add(name);
            if (comboBox_command.SelectedIndex == -1) comboBox_command.SelectedIndex = 0;
        }

        /// <summary>
        /// A one-shot read of Thread_auto, which reports through SignThreadReadFailed.
        /// </summary>
        protected void Add_read(string name, Action read)
        {
            Add_command(name, input => () => { read(); return !_Thread_auto.SignThreadReadFailed; });
        }

        /// <summary>
        /// The Export template and Import template commands, with the file named in the input.
        /// build gives the model's template rows.
        /// </summary>
        private protected void Add_template(Func<Message_Style.Save_Template_Import_export> build)
        {
            Add_command("Export template", input =>
            {
                if (input == "") throw new FormatException("Name the file in the input.");
                var template = build();
                return () => template.Export_template(_Thread_auto, input);
            });
            Add_command("Import template", input =>
            {
                if (input == "") throw new FormatException("Name the file in the input.");
                return () => new Message_Style.Save_Template_Import_export().Import_template(_Thread_auto, input);
            });
        }

        private void Meter_interface_Load(object sender, EventArgs e)
        {
            labelX_page.Visible = comboBox_page.Visible = Pages.Count > 0;
            // The first page sets the selectors the poll loop starts with.
            if (Pages.Count > 0) comboBox_page.SelectedIndex = 0;
            if (Com_style == 1)
            {
                // Network link: the port and baud rate boxes take the IP address and TCP port.
                labelX_port.Text = "IP";
                labelX_baud.Text = "TCP port";
                comboBox_port.Items.Clear();
                comboBox_port.Text = "127.0.0.1";
                comboBox_baud.Items.Clear();
                comboBox_baud.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_baud.Text = "502";
                Set_link(null, null, null);
                buttonX_open.Text = "Link";
            }
            Draw_Datagridview();
        }

        private void buttonX_open_Click(object sender, EventArgs e)
        {
            if (!byte.TryParse(textBox_addr.Text, out byte address))
            {
                MessageBox.Show("Please enter a device address from 0 to 255.");
                return;
            }
            if (Com_style == 1)
            {
                if (!IPAddress.TryParse(comboBox_port.Text, out IPAddress ip) || !int.TryParse(comboBox_baud.Text, out int port))
                {
                    MessageBox.Show("Please enter an IP address and a TCP port.");
                    return;
                }
                string text = _TcpData.LinkTcp(ip.GetAddressBytes(), port, Meter_style);
                if (text != "Tcp Link Success")
                {
                    Show_status("Statue:" + text, Color.Red);
                    return;
                }
                _TcpData.addr = address;
                _TcpData.read_failed = 1;
                Start_polling("Statue:" + text);
                return;
            }
            if (!Open_port(comboBox_port.Text, int.Parse(comboBox_baud.Text), comboBox_parity.SelectedIndex, comboBox_stop.SelectedIndex, comboBox_data.SelectedIndex))
            {
                Show_status("Statue:Open failed, please check the port " + comboBox_port.Text, Color.Red);
                return;
            }
            _Thread_auto.addr = address;
            // Back to its starting value: nothing reads as normal before the first reply, and a
            // stale count of 6 or more does not stop the new link at the first tick.
            _Thread_auto.read_failed = 1;
            Opened(address);
            Start_polling("Statue:Open success");
        }

        /// <summary>
        /// Called after the serial port opens, for models that keep the link settings.
        /// </summary>
        protected virtual void Opened(byte address)
        {
        }

        protected string Port_name => comboBox_port.Text;
        protected int Baud_rate => int.Parse(comboBox_baud.Text);
        protected int Parity_index => comboBox_parity.SelectedIndex;
        protected string Input_text => textBox_input.Text.Trim();

        private void Start_polling(string text)
        {
            Link_open = true;
            Set_single(false);
            timer1.Enabled = true;
            Show_status(text, Color.Green);
            // The page shown is the one read, also after a Close and a new Open.
            if (comboBox_page.SelectedIndex >= 0) Pages[comboBox_page.Text]();
        }

        private void buttonX_close_Click(object sender, EventArgs e)
        {
            Close_link();
            Show_status("Statue:Closed", Color.Black);
        }

        /// <summary>
        /// Pauses and ends the loops, and closes the port or the socket.
        /// </summary>
        protected virtual void Close_link()
        {
            Link_open = false;
            timer1.Enabled = false;
            Set_single(true);
            if (_TcpData != null)
            {
                _TcpData.sock?.Close();
                return;
            }
            _Thread_auto.Sign_ADW_Read = false;
            _Thread_auto.Mb_close();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            Close_link();
            // Ends the loops that run while Readalltime.
            if (_Thread_auto != null) _Thread_auto.Readalltime = false;
        }

        private void Show_status(string text, Color color)
        {
            toolStripStatusLabel1.ForeColor = color;
            toolStripStatusLabel1.Text = text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            int read_failed = Read_failed;
            // As in Demand: at six or more failures the polling stops until the next Open.
            if (read_failed >= 6)
            {
                timer1.Enabled = false;
                Set_single(true);
                Show_status("Statue:Read Failed", Color.Red);
                return;
            }
            else if (read_failed != 0)
            {
                Show_status("Statue:Read exception! Time: " + read_failed.ToString(), Color.Red);
            }
            else
            {
                Draw_values();
                Show_status("Statue:normal" + Status_extra, Color.Green);
            }
        }

        /// <summary>
        /// The rows of the grid with their words, read from the link object.
        /// </summary>
        protected virtual List<KeyValuePair<string, Array>> Buffer_rows()
        {
            object link = Link_object;
            return Buffers.Select(name => new KeyValuePair<string, Array>(name, (Array)link.GetType().GetField(name).GetValue(link))).ToList();
        }

        private void Draw_Datagridview()
        {
            dataGridViewX1.Rows.Clear();
            foreach (var row in Buffer_rows())
            {
                int i = dataGridViewX1.Rows.Add();
                dataGridViewX1.Rows[i].HeaderCell.Value = row.Key;
                dataGridViewX1.Rows[i].DefaultCellStyle.BackColor = i % 2 == 0 ? Color.White : Color.AliceBlue;
            }
        }

        private void Draw_values()
        {
            var rows = Buffer_rows();
            if (rows.Count != dataGridViewX1.Rows.Count) Draw_Datagridview();
            for (int i = 0; i < rows.Count; i++)
                dataGridViewX1.Rows[i].Cells[0].Value = Format_words(rows[i].Value);
        }

        /// <summary>
        /// Shows the words as the format list says: decimal, hex, or two words as one float or
        /// uint32.
        /// </summary>
        private string Format_words(Array buffer)
        {
            ushort[] words = buffer.Cast<object>().Select(v => unchecked((ushort)Convert.ToInt32(v))).ToArray();
            int format = comboBox_format.SelectedIndex;
            if (format == 0) return string.Join(" ", buffer.Cast<object>());
            if (format == 1) return string.Join(" ", words.Select(v => v.ToString("X4")));
            var values = new List<string>();
            for (int i = 0; i + 1 < words.Length; i += 2)
            {
                switch (format)
                {
                    case 2: values.Add(_AS_Function.Fun_UshortToFloat_Reversal(words[i], words[i + 1]).ToString()); break;
                    case 3: values.Add(_AS_Function.Fun_UshortToFloat(words[i], words[i + 1]).ToString()); break;
                    case 4: values.Add(_AS_Function.Fun_UshortToFloat_Reversal_1(words[i], words[i + 1]).ToString()); break;
                    case 5: values.Add(_AS_Function.Fun_UshortToFloat_1(words[i], words[i + 1]).ToString()); break;
                    default: values.Add(_AS_Function.Utouint2(words[i], words[i + 1]).ToString()); break;
                }
            }
            return string.Join(" ", values);
        }

        private void comboBox_page_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pages[comboBox_page.Text]();
        }

        private void buttonX_send_Click(object sender, EventArgs e)
        {
            string name = comboBox_command.Text;
            Func<bool> work;
            try
            {
                work = Commands[name](textBox_input.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("\"" + name + "\" cannot run with the input \"" + textBox_input.Text + "\": " + ex.Message);
                return;
            }
            // A command that opens a window has done its work on the UI thread.
            if (work == null) return;
            buttonX_send.Enabled = false;
            Command_text = "";
            Set_single(true);
            Thread ThreadCommand = new Thread(() =>
            {
                // Lets a poll read that is under way finish before the command goes out.
                Thread.Sleep(300);
                bool success;
                try { success = work(); }
                catch (Exception) { success = false; }
                BeginInvoke(new Action(() =>
                {
                    if (Link_open) Set_single(false);
                    buttonX_send.Enabled = true;
                    // The command's outcome has a label of its own, beside the polling status.
                    toolStripStatusLabel2.ForeColor = success ? Color.Green : Color.Red;
                    toolStripStatusLabel2.Text = name + (success ? " success " : " failed ") + Command_text;
                }));
            });
            ThreadCommand.IsBackground = true;
            ThreadCommand.Start();
        }

        /// <summary>
        /// Reads numbers separated by spaces, each decimal or 0x hex.
        /// </summary>
        protected static ushort[] Parse_words(string input)
        {
            string[] parts = input.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) throw new FormatException();
            return parts.Select(p => p.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt16(p.Substring(2), 16) : ushort.Parse(p)).ToArray();
        }

        /// <summary>
        /// Reads hex bytes separated by spaces.
        /// </summary>
        protected static byte[] Parse_hex(string input)
        {
            string[] parts = input.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) throw new FormatException();
            return parts.Select(p => Convert.ToByte(p, 16)).ToArray();
        }

        private Func<bool> Read_registers(string input)
        {
            ushort[] words = Parse_words(input);
            if (words.Length != 2 || words[1] == 0) throw new FormatException();
            return () =>
            {
                ushort[] values = Read(words[0], words[1]);
                Command_text = string.Join(" ", values);
                // Mb_read_pri marks a failed read with 0x00FF in its first word.
                return values[0] != 0x00FF;
            };
        }

        private Func<bool> Write_registers(string input)
        {
            string[] parts = input.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) throw new FormatException();
            ushort address = Parse_words(parts[0])[0];
            ushort[] values;
            int format = comboBox_format.SelectedIndex;
            if (format == 2 || format == 3)
            {
                // A float is written as two words, in the word order of the format shown.
                values = parts.Skip(1).SelectMany(p => format == 2 ? _AS_Function.Fun_FloatToUshort_Reversal(float.Parse(p)) : _AS_Function.Fun_FloatToUshort(float.Parse(p))).ToArray();
            }
            else values = Parse_words(string.Join(" ", parts.Skip(1)));
            return () => Write(address, values);
        }

        /// <summary>
        /// Reads registers through the model's read; a failed read has 0x00FF in its first word.
        /// </summary>
        protected virtual ushort[] Read(ushort registerAddr, ushort count)
        {
            return _Thread_auto.Mb_read_pri(registerAddr, count);
        }

        /// <summary>
        /// Sends a frame command's bytes through the given serial send.
        /// </summary>
        protected virtual bool Send_frame(byte[] frame, Func<byte[], bool> serial)
        {
            return serial(frame);
        }

        /// <summary>
        /// Writes registers through the model's write.
        /// </summary>
        protected virtual bool Write(ushort registerAddr, ushort[] values)
        {
            if (_TcpData != null) return _TcpData.SendReceive_Write(_TcpData.addr, registerAddr, (ushort)values.Length, values);
            return _Thread_auto.Mb_write(_Thread_auto.addr, registerAddr, (ushort)values.Length, values);
        }

        /// <summary>
        /// Pages of the ADW windows: stops the running sub-loop, then starts the given one on its
        /// own thread with the poll loop paused, or resumes the poll loop when loop is null.
        /// </summary>
        protected void Start_sub_loop(ThreadStart loop)
        {
            _Thread_auto.Sign_ADW_Read = false;
            Thread.Sleep(400);
            if (loop == null)
            {
                if (Link_open) Set_single(false);
                return;
            }
            Set_single(true);
            _Thread_auto.Sign_ADW_Read = true;
            Thread ThreadReadMessage = new Thread(loop);
            ThreadReadMessage.IsBackground = true;
            ThreadReadMessage.Start();
        }
    }
}
