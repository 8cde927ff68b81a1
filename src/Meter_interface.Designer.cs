namespace multiple_meter
{
    partial class Meter_interface
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX_port = new DevComponents.DotNetBar.LabelX();
            this.labelX_baud = new DevComponents.DotNetBar.LabelX();
            this.labelX_parity = new DevComponents.DotNetBar.LabelX();
            this.labelX_stop = new DevComponents.DotNetBar.LabelX();
            this.labelX_data = new DevComponents.DotNetBar.LabelX();
            this.labelX_addr = new DevComponents.DotNetBar.LabelX();
            this.labelX_page = new DevComponents.DotNetBar.LabelX();
            this.labelX_command = new DevComponents.DotNetBar.LabelX();
            this.labelX_input = new DevComponents.DotNetBar.LabelX();
            this.labelX_format = new DevComponents.DotNetBar.LabelX();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.comboBox_parity = new System.Windows.Forms.ComboBox();
            this.comboBox_stop = new System.Windows.Forms.ComboBox();
            this.comboBox_data = new System.Windows.Forms.ComboBox();
            this.comboBox_page = new System.Windows.Forms.ComboBox();
            this.comboBox_command = new System.Windows.Forms.ComboBox();
            this.comboBox_format = new System.Windows.Forms.ComboBox();
            this.textBox_addr = new System.Windows.Forms.TextBox();
            this.textBox_input = new System.Windows.Forms.TextBox();
            this.buttonX_open = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_close = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_send = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_port
            // 
            this.labelX_port.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_port.Location = new System.Drawing.Point(8, 12);
            this.labelX_port.Name = "labelX_port";
            this.labelX_port.Size = new System.Drawing.Size(40, 20);
            this.labelX_port.TabIndex = 0;
            this.labelX_port.Text = "Port";
            // 
            // labelX_baud
            // 
            this.labelX_baud.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_baud.Location = new System.Drawing.Point(178, 12);
            this.labelX_baud.Name = "labelX_baud";
            this.labelX_baud.Size = new System.Drawing.Size(55, 20);
            this.labelX_baud.TabIndex = 1;
            this.labelX_baud.Text = "Baud rate";
            // 
            // labelX_parity
            // 
            this.labelX_parity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_parity.Location = new System.Drawing.Point(313, 12);
            this.labelX_parity.Name = "labelX_parity";
            this.labelX_parity.Size = new System.Drawing.Size(40, 20);
            this.labelX_parity.TabIndex = 2;
            this.labelX_parity.Text = "Parity";
            // 
            // labelX_stop
            // 
            this.labelX_stop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_stop.Location = new System.Drawing.Point(473, 12);
            this.labelX_stop.Name = "labelX_stop";
            this.labelX_stop.Size = new System.Drawing.Size(55, 20);
            this.labelX_stop.TabIndex = 3;
            this.labelX_stop.Text = "Stop bits";
            // 
            // labelX_data
            // 
            this.labelX_data.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_data.Location = new System.Drawing.Point(588, 12);
            this.labelX_data.Name = "labelX_data";
            this.labelX_data.Size = new System.Drawing.Size(55, 20);
            this.labelX_data.TabIndex = 4;
            this.labelX_data.Text = "Data bits";
            // 
            // labelX_addr
            // 
            this.labelX_addr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_addr.Location = new System.Drawing.Point(698, 12);
            this.labelX_addr.Name = "labelX_addr";
            this.labelX_addr.Size = new System.Drawing.Size(50, 20);
            this.labelX_addr.TabIndex = 5;
            this.labelX_addr.Text = "Address";
            // 
            // labelX_page
            // 
            this.labelX_page.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_page.Location = new System.Drawing.Point(8, 46);
            this.labelX_page.Name = "labelX_page";
            this.labelX_page.Size = new System.Drawing.Size(40, 20);
            this.labelX_page.TabIndex = 6;
            this.labelX_page.Text = "Page";
            // 
            // labelX_command
            // 
            this.labelX_command.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_command.Location = new System.Drawing.Point(228, 46);
            this.labelX_command.Name = "labelX_command";
            this.labelX_command.Size = new System.Drawing.Size(55, 20);
            this.labelX_command.TabIndex = 7;
            this.labelX_command.Text = "Command";
            // 
            // labelX_input
            // 
            this.labelX_input.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_input.Location = new System.Drawing.Point(503, 46);
            this.labelX_input.Name = "labelX_input";
            this.labelX_input.Size = new System.Drawing.Size(35, 20);
            this.labelX_input.TabIndex = 8;
            this.labelX_input.Text = "Input";
            // 
            // labelX_format
            // 
            this.labelX_format.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_format.Location = new System.Drawing.Point(786, 46);
            this.labelX_format.Name = "labelX_format";
            this.labelX_format.Size = new System.Drawing.Size(45, 20);
            this.labelX_format.TabIndex = 9;
            this.labelX_format.Text = "Format";
            // 
            // comboBox_port
            // 
            this.comboBox_port.FormattingEnabled = true;
            this.comboBox_port.Location = new System.Drawing.Point(50, 10);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(120, 20);
            this.comboBox_port.TabIndex = 10;
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.FormattingEnabled = true;
            this.comboBox_baud.Location = new System.Drawing.Point(235, 10);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(70, 20);
            this.comboBox_baud.TabIndex = 11;
            this.comboBox_baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            // 
            // comboBox_parity
            // 
            this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity.FormattingEnabled = true;
            this.comboBox_parity.Location = new System.Drawing.Point(355, 10);
            this.comboBox_parity.Name = "comboBox_parity";
            this.comboBox_parity.Size = new System.Drawing.Size(110, 20);
            this.comboBox_parity.TabIndex = 12;
            // 
            // comboBox_stop
            // 
            this.comboBox_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop.FormattingEnabled = true;
            this.comboBox_stop.Location = new System.Drawing.Point(530, 10);
            this.comboBox_stop.Name = "comboBox_stop";
            this.comboBox_stop.Size = new System.Drawing.Size(50, 20);
            this.comboBox_stop.TabIndex = 13;
            // 
            // comboBox_data
            // 
            this.comboBox_data.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data.FormattingEnabled = true;
            this.comboBox_data.Location = new System.Drawing.Point(645, 10);
            this.comboBox_data.Name = "comboBox_data";
            this.comboBox_data.Size = new System.Drawing.Size(45, 20);
            this.comboBox_data.TabIndex = 14;
            // 
            // comboBox_page
            // 
            this.comboBox_page.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_page.FormattingEnabled = true;
            this.comboBox_page.Location = new System.Drawing.Point(50, 44);
            this.comboBox_page.Name = "comboBox_page";
            this.comboBox_page.Size = new System.Drawing.Size(170, 20);
            this.comboBox_page.TabIndex = 15;
            this.comboBox_page.SelectedIndexChanged += new System.EventHandler(this.comboBox_page_SelectedIndexChanged);
            // 
            // comboBox_command
            // 
            this.comboBox_command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_command.FormattingEnabled = true;
            this.comboBox_command.Location = new System.Drawing.Point(285, 44);
            this.comboBox_command.Name = "comboBox_command";
            this.comboBox_command.Size = new System.Drawing.Size(210, 20);
            this.comboBox_command.TabIndex = 16;
            // 
            // comboBox_format
            // 
            this.comboBox_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_format.FormattingEnabled = true;
            this.comboBox_format.Location = new System.Drawing.Point(833, 44);
            this.comboBox_format.Name = "comboBox_format";
            this.comboBox_format.Size = new System.Drawing.Size(135, 20);
            this.comboBox_format.TabIndex = 17;
            this.comboBox_format.Items.AddRange(new object[] {
            "Decimal",
            "Hex",
            "Float (high word first)",
            "Float (low word first)",
            "Float, bytes swapped (high word first)",
            "Float, bytes swapped (low word first)",
            "UInt32"});
            // 
            // textBox_addr
            // 
            this.textBox_addr.Location = new System.Drawing.Point(750, 10);
            this.textBox_addr.Name = "textBox_addr";
            this.textBox_addr.Size = new System.Drawing.Size(40, 21);
            this.textBox_addr.TabIndex = 18;
            this.textBox_addr.Text = "1";
            // 
            // textBox_input
            // 
            this.textBox_input.Location = new System.Drawing.Point(540, 44);
            this.textBox_input.Name = "textBox_input";
            this.textBox_input.Size = new System.Drawing.Size(170, 21);
            this.textBox_input.TabIndex = 19;
            // 
            // buttonX_open
            // 
            this.buttonX_open.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_open.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_open.Location = new System.Drawing.Point(800, 8);
            this.buttonX_open.Name = "buttonX_open";
            this.buttonX_open.Size = new System.Drawing.Size(80, 25);
            this.buttonX_open.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_open.TabIndex = 20;
            this.buttonX_open.Text = "Open";
            this.buttonX_open.Click += new System.EventHandler(this.buttonX_open_Click);
            // 
            // buttonX_close
            // 
            this.buttonX_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_close.Location = new System.Drawing.Point(888, 8);
            this.buttonX_close.Name = "buttonX_close";
            this.buttonX_close.Size = new System.Drawing.Size(80, 25);
            this.buttonX_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_close.TabIndex = 21;
            this.buttonX_close.Text = "Close";
            this.buttonX_close.Click += new System.EventHandler(this.buttonX_close_Click);
            // 
            // buttonX_send
            // 
            this.buttonX_send.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_send.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_send.Location = new System.Drawing.Point(718, 42);
            this.buttonX_send.Name = "buttonX_send";
            this.buttonX_send.Size = new System.Drawing.Size(60, 25);
            this.buttonX_send.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_send.TabIndex = 22;
            this.buttonX_send.Text = "Send";
            this.buttonX_send.Click += new System.EventHandler(this.buttonX_send_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(2, 76);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersWidth = 260;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(976, 500);
            this.dataGridViewX1.TabIndex = 23;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Values";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 3000;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 579);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(980, 22);
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusLabel1.Text = "Statue:";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Meter_interface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 601);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.labelX_port);
            this.Controls.Add(this.labelX_baud);
            this.Controls.Add(this.labelX_parity);
            this.Controls.Add(this.labelX_stop);
            this.Controls.Add(this.labelX_data);
            this.Controls.Add(this.labelX_addr);
            this.Controls.Add(this.labelX_page);
            this.Controls.Add(this.labelX_command);
            this.Controls.Add(this.labelX_input);
            this.Controls.Add(this.labelX_format);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.comboBox_baud);
            this.Controls.Add(this.comboBox_parity);
            this.Controls.Add(this.comboBox_stop);
            this.Controls.Add(this.comboBox_data);
            this.Controls.Add(this.comboBox_page);
            this.Controls.Add(this.comboBox_command);
            this.Controls.Add(this.comboBox_format);
            this.Controls.Add(this.textBox_addr);
            this.Controls.Add(this.textBox_input);
            this.Controls.Add(this.buttonX_open);
            this.Controls.Add(this.buttonX_close);
            this.Controls.Add(this.buttonX_send);
            this.Name = "Meter_interface";
            this.Text = "Meter_interface";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Meter_interface_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX labelX_port;
        private DevComponents.DotNetBar.LabelX labelX_baud;
        private DevComponents.DotNetBar.LabelX labelX_parity;
        private DevComponents.DotNetBar.LabelX labelX_stop;
        private DevComponents.DotNetBar.LabelX labelX_data;
        private DevComponents.DotNetBar.LabelX labelX_addr;
        private DevComponents.DotNetBar.LabelX labelX_page;
        private DevComponents.DotNetBar.LabelX labelX_command;
        private DevComponents.DotNetBar.LabelX labelX_input;
        private DevComponents.DotNetBar.LabelX labelX_format;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.ComboBox comboBox_parity;
        private System.Windows.Forms.ComboBox comboBox_stop;
        private System.Windows.Forms.ComboBox comboBox_data;
        private System.Windows.Forms.ComboBox comboBox_page;
        private System.Windows.Forms.ComboBox comboBox_command;
        private System.Windows.Forms.ComboBox comboBox_format;
        private System.Windows.Forms.TextBox textBox_addr;
        private System.Windows.Forms.TextBox textBox_input;
        private DevComponents.DotNetBar.ButtonX buttonX_open;
        private DevComponents.DotNetBar.ButtonX buttonX_close;
        private DevComponents.DotNetBar.ButtonX buttonX_send;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Timer timer1;
    }
}
