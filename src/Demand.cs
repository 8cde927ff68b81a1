/*
 * Shows a 28-row grid of demand readings for four circuits, L1 to L4, with seven rows each: three
 * phase currents, three phase powers and a total power. On load the form copies port settings from
 * static fields on ADW200, opens the link through the shared Thread_auto object, raises its
 * Sign_ADW_Read flag, starts RunReceive_ADW2xx_Demand on its own thread and lays out the grid. A
 * WinForms timer then checks Thread_auto.read_failed on the UI thread. At zero it calls
 * demand_num, which decodes the five buffer_read_Demand arrays into float values and packed-byte
 * timestamps and writes them into fixed rows and columns; otherwise it only updates the status
 * label, and at six or more it stops polling. Closing the form lowers the flag, waits, and closes
 * the link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace multiple_meter
{
    public partial class Demand : Form
    {

        /// <summary>
        /// Overwritten with ADW200.DeviceAddr in Demand_Load, so the initial 1 lasts only until the
        /// form loads.
        /// </summary>
        private byte DeviceAddr = 1;
        /// <summary>
        /// Port name copied from ADW200 in Demand_Load and passed to Mb_open_APM there.
        /// </summary>
        private String portname;
        /// <summary>
        /// Shared reader object handed in by whoever creates the form; it owns the link, the
        /// Sign_ADW_Read flag, the read_failed counter and the buffer_read_Demand arrays, so this
        /// form and the reader thread both work through it.
        /// </summary>
        private Thread_auto _Thread_auto;

        private bool electric_parameter_click = false;

        /// <summary>
        /// Zero until Demand_Load copies ADW200.portbaudrate and ADW200.Paritynum in; the copy
        /// happens before Mb_open_APM is called, so the port never opens with these defaults.
        /// </summary>
        private int portbaudrate = 0;
        private int Paritynum = 0;


        /// <summary>
        /// Reader thread started in Demand_Load; the form keeps the reference but never joins or
        /// aborts it, and closing only lowers Sign_ADW_Read.
        /// </summary>
        private Thread ThreadReadMessage;

        
        

        /// <summary>
        /// Creates the designer controls first, then stores the shared reader; nothing touches the
        /// port until the Load event, so constructing the form does not open the link.
        /// </summary>
        public Demand(Thread_auto thread_a)
        {
            InitializeComponent();
           
            _Thread_auto = thread_a;
        }

        /// <summary>
        /// Startup order: reset the failure count, copy the connection settings, open the link,
        /// pause, raise the read flag, start the reader thread, enable polling, then lay out the
        /// grid. Only the last two steps touch controls.
        /// </summary>
        private void Demand_Load(object sender, EventArgs e)
        {
            // Clears any failure count left on the same Thread_auto by an earlier session; a
            // leftover count of 6 or more would make the first timer tick stop polling at once.
            _Thread_auto.read_failed = 0;
            // The connection settings come from static fields on ADW200, so they have to be set
            // before this form is loaded.
            portname=ADW200.portname;
            Paritynum=ADW200.Paritynum;
            portbaudrate=ADW200.portbaudrate;
            DeviceAddr=ADW200.DeviceAddr;

            // Opens the link with the copied name, baud rate and parity before the reader thread
            // is created, so the thread starts with the port already open.
            _Thread_auto.Mb_open_APM(portname, portbaudrate, Paritynum);
            // Pauses 200 ms between opening the port and starting reads; because this runs on the
            // UI thread, the form does not respond during that time.
            System.Threading.Thread.Sleep(200);

            // Raised before the thread is started, so the flag is already true when
            // RunReceive_ADW2xx_Demand begins; Form_FormClosed and the failure branch of
            // timer1_Tick lower it.
            _Thread_auto.Sign_ADW_Read = true; //start read
            // The lambda runs the receive loop on a separate thread so serial reads stay off the
            // UI thread; its results reach the grid only through the shared buffers that
            // demand_num reads.
            ThreadReadMessage = new Thread(() => _Thread_auto.RunReceive_ADW2xx_Demand());
            ThreadReadMessage.Start();
            // Interval is not set in the designer, so it keeps the WinForms default of 100 ms.
            // Tick is raised through the UI message loop and cannot fire until this handler
            // returns, by which time Draw_Datagridview has added the 28 rows that demand_num
            // indexes.
            timer1.Enabled = true;
            Draw_Datagridview();
            
           

        }
        
        /// <summary>
        /// Lowers the read flag, waits 300 ms, then closes the link through Mb_close, so the port
        /// stays open for that interval after the flag drops.
        /// </summary>
        private void Form_FormClosed(object sender, EventArgs e)
        {
            _Thread_auto.Sign_ADW_Read = false;
            // The pause blocks the UI thread for 300 ms; nothing here checks whether
            // ThreadReadMessage has finished before the link is closed.
            System.Threading.Thread.Sleep(300);
            // Closes the link that Mb_open_APM opened in Demand_Load.
            _Thread_auto.Mb_close();
            this.Close();

        }

        /// <summary>
        /// Builds the fixed layout that demand_num writes into: 28 rows in blocks of seven, row
        /// i*7+k for circuit i+1 and quantity k, with alternating colours and sorting turned off.
        /// Sorting is off so row order stays fixed, which demand_num depends on because it writes
        /// by row index. It runs once per load; demand_num only sets cell values and never adds
        /// rows.
        /// </summary>
        private void Draw_Datagridview()
        {
            // The grid is made read-only two lines below, so every cell value is written from
            // code.
            dataGridViewX1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Centres cell text in all rows; RowsDefaultCellStyle takes precedence over the
            // MiddleLeft DefaultCellStyle set in the designer.
            dataGridViewX1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewX1.ReadOnly = true;
            dataGridViewX1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置列标题的格式，使其内容居中
            //插入28行
            dataGridViewX1.Rows.Add(28);  //4 loops x 7 rows

            // With i = 2, rows 14 to 20 get L3 A, B and C Phase current, L3 A, B and C Phase
            // power, and L3 Total Phase power. The seven-row pattern repeats for L1 to L4 and
            // covers rows 0 to 27 exactly.
            for (int i = 0; i < 4; i++)
            {
                // Row i*7 is the first row of circuit i+1: with i = 0 this labels row 0 "L1 A
                // Phase current", and with i = 3 it labels row 21 "L4 A Phase current".
                dataGridViewX1.Rows[i * 7].HeaderCell.Value = "L" + (i + 1).ToString() + " A Phase current";
                dataGridViewX1.Rows[i * 7 + 1].HeaderCell.Value = "L" + (i + 1).ToString() + " B Phase current";
                dataGridViewX1.Rows[i * 7 + 2].HeaderCell.Value = "L" + (i + 1).ToString() + " C Phase current";
                dataGridViewX1.Rows[i * 7 + 3].HeaderCell.Value = "L" + (i + 1).ToString() + " A Phase power";
                dataGridViewX1.Rows[i * 7 + 4].HeaderCell.Value = "L" + (i + 1).ToString() + " B Phase power";
                dataGridViewX1.Rows[i * 7 + 5].HeaderCell.Value = "L" + (i + 1).ToString() + " C Phase power";
                dataGridViewX1.Rows[i * 7 + 6].HeaderCell.Value = "L" + (i + 1).ToString() + " Total Phase power";
            }


            //设置行标头宽度
            dataGridViewX1.RowHeadersWidth = 180;

            // Even rows get White and odd rows AliceBlue, set per cell on columns 0 to 5,
            // including the hidden Column6 at index 0. Row 0 is white, row 1 AliceBlue and row 27
            // AliceBlue.
            for (int i = 0; i < 28; i++)
            {
                if (i % 2 == 0)
                {
                    // The inner bound of 6 matches the six designer columns; a seventh column
                    // would be left with the grid's default background.
                    for (int j = 0; j < 6; j++) dataGridViewX1.Rows[i].Cells[j].Style.BackColor = Color.White;
                }
                else
                {
                    for (int j = 0; j < 6; j++) dataGridViewX1.Rows[i].Cells[j].Style.BackColor = Color.AliceBlue;

                }
            }

            //禁用每列的排序
            for (int i = 0; i < 6; i++) dataGridViewX1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;


        }

        //combine two registers into a floating-point number
        private float Utofloat(UInt16 data, UInt16 data1)
        {
            // Assembles the four bytes of an IEEE 754 single from two 16-bit registers, taking
            // data as the high word and data1 as the low word.
            byte[] Databytes = new byte[4];
            // BitConverter uses the host byte order. On a little-endian host, such as a typical
            // Windows machine, dd[0] is the low byte of data and dd[1] its high byte.
            byte[] dd = BitConverter.GetBytes(data);
            byte[] dd1 = BitConverter.GetBytes(data1);
            // Low word first, low byte first: the array is the little-endian image of the 32-bit
            // value (data << 16) | data1, which ToSingle reads back in the same host order.
            Databytes[0] = dd1[0];
            Databytes[1] = dd1[1];
            Databytes[2] = dd[0];
            Databytes[3] = dd[1];
            // Example: data = 0x3F80 and data1 = 0x0000 give bytes 00 00 80 3F and return 1.0,
            // while data = 0x4120 and data1 = 0x0000 return 10.0. Any bit pattern is accepted, so
            // NaN or infinity can come back, and the callers show it as text.
            return BitConverter.ToSingle(Databytes, 0);
        }


        /// <summary>
        /// Rewrites the value cells from five Thread_auto buffers. buffer_read_Demand_0 and _1 fill
        /// columns 1 and 2 for rows 0–13 and 14–27, _2 and _3 fill columns 3 and 4 for the same
        /// ranges, and _4 fills column 5 for all 28 rows. Records are consumed strictly in order,
        /// so a value's row depends only on its position in its buffer.
        /// </summary>
        private void demand_num()
        {
            // Scratch strings reused for every timestamp; each record overwrites all six before
            // its cell text is built, so no value carries over from one row to the next.
            string str1;
            string str2;
            string str3;
            string str4;
            string str5;
            string str6;

            // Holds whichever of the five Thread_auto buffers is being decoded; it is reassigned
            // at the start of each section, while the row counter m either continues or restarts
            // at 0.
            ushort[] buffer2;//存放读数据缓冲区
            // Row cursor: each record writes row m and then advances it. After the first two
            // sections it stands at 28, and it is reset to 0 before the buffer_read_Demand_2 and
            // buffer_read_Demand_4 sections.
            int m = 0;

            // Each record in this buffer is five words: two for the float and three packed time
            // words. Fourteen records use words 0 to 69, so the array must hold at least 70
            // entries or indexing throws IndexOutOfRangeException.
            buffer2 = _Thread_auto.buffer_read_Demand_0;
            ushort m_value;

            //第一组数据
            int count = 0;
            // C# evaluates arguments left to right, so Utofloat(buffer2[count++], buffer2[count++])
            // passes word count as the high half and word count+1 as the low half, and leaves
            // count two words further on. Splitting this call into separate statements or swapping
            // the increments would swap the halves and change every value.
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            // High byte of the first time word. For ushort values, / 256 and the >> 8 used in
            // later sections give the same result: 0x1803 / 256 = 24 and 0x1803 >> 8 = 24.
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            // Low byte of the same word, which gives 3 for 0x1803; count advances only here, after
            // both bytes of the word have been taken.
            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            // Second time word, split the same way: 0x0F0A gives 15 here and 10 on the next step.
            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            // Third time word: 0x1E2D gives 30 here and 45 below. After this word, count is five
            // words past the start of the record.
            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            // Three bytes go before the slashes and three after the spaces, so the example words
            // 0x1803, 0x0F0A and 0x1E2D become "24/3/15   10:30:45". Each byte prints in decimal
            // without zero padding, so 5 shows as 5, not 05. m++ moves on only after both cells of
            // the row are set.
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第二组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            // The second record starts at word 5 and goes to row 1; each later block in this
            // section repeats the same five-word layout one row further down.
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第三组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第四组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第五组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第六组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第七组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第八组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第九组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十一组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十二组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十三组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十四组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[count++], buffer2[count++]).ToString();
            m_value = (ushort)(buffer2[count] / 256);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[count] / 256);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[count++] & 0xff);
            str6 = m_value.ToString();
            // Last record of buffer_read_Demand_0, words 65 to 69, written to row 13; m is now 14,
            // and the next buffer continues from there.
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            // m is not reset here, so this buffer fills rows 14 to 27 of columns 1 and 2, the L3
            // and L4 rows by the labels from Draw_Datagridview.
            buffer2 = _Thread_auto.buffer_read_Demand_1;
            // A separate index starting at 0 for the new buffer; the same 70-word minimum applies.
            int n = 0;

            //第一组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            // Uses >> 8 in place of / 256; for ushort values the two give identical results.
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第二组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第三组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第四组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第五组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第六组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第七组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第八组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第九组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十一组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十二组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十三组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十四组数据
            dataGridViewX1.Rows[m].Cells[1].Value = Utofloat(buffer2[n++], buffer2[n++]).ToString();
            m_value = (ushort)(buffer2[n] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[n] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[n++] & 0xff);
            str6 = m_value.ToString();
            // Row 27 is the last row, so m stands at 28 afterwards, one past the grid; the next
            // section must reset it before writing.
            dataGridViewX1.Rows[m++].Cells[2].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第二行

            m = 0;  //go back to row 1

            // With m back at 0, this buffer fills rows 0 to 13 of columns 3 and 4. Its first
            // record carries a separate heading, so with the thirteen numbered groups that makes
            // fourteen records and 70 words.
            buffer2 = _Thread_auto.buffer_read_Demand_2;
            int u = 0;

            //电流最大需量
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            // Decoded exactly like the columns 1 and 2 sections, with the float going to column 3
            // and the time text to column 4.
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            // Row 0 of columns 3 and 4 comes from words 0 to 4; the block headed as the first
            // group goes to row 1, so in this section the group headings run one behind the rows.
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第一组数据

            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第二组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第三组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第四组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第五组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第六组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第七组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第八组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第九组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十一组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十二组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十三组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[u++], buffer2[u++]).ToString();
            m_value = (ushort)(buffer2[u] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[u] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[u++] & 0xff);
            str6 = m_value.ToString();
            // Row 13 from words 65 to 69; m is now 14, and the next buffer continues from it.
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第三行

            buffer2 = _Thread_auto.buffer_read_Demand_3;
            // Index for buffer_read_Demand_3, which fills rows 14 to 27 of columns 3 and 4 with
            // another 14 records, so 70 words again.
            int g = 0;

            //总功率最大需量
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            // This first record of the buffer lands in row 14, L3 A Phase current.
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第一组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第二组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第三组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第四组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第五组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第六组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第七组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第八组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第九组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十一组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十二组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;

            //第十三组数据
            dataGridViewX1.Rows[m].Cells[3].Value = Utofloat(buffer2[g++], buffer2[g++]).ToString();
            m_value = (ushort)(buffer2[g] >> 8);
            str1 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str2 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str3 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str4 = m_value.ToString();

            m_value = (ushort)(buffer2[g] >> 8);
            str5 = m_value.ToString();

            m_value = (ushort)(buffer2[g++] & 0xff);
            str6 = m_value.ToString();
            // Row 27; m is 28 again after this write.
            dataGridViewX1.Rows[m++].Cells[4].Value = str1 + "/" + str2 + "/" + str3 + "   " + str4 + ":" + str5 + ":" + str6;



            //当前需量

            m = 0;  //go back to row 1

            // The present-demand buffer has no time words: each row takes two words, so 28 rows
            // use words 0 to 55 and the array must hold at least 56 entries.
            buffer2 = _Thread_auto.buffer_read_Demand_4;


            // t advances two words per row, so row r reads words 2r and 2r+1; row 10, for example,
            // reads words 20 and 21.
            int t = 0;

            //第一组数据
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            // Rows here follow the Draw_Datagridview labels directly: the line above wrote row 0
            // (L1 A Phase current), and this one writes row 1 (L1 B Phase current).
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
            // Row 27, L4 Total Phase power, from words 54 and 55. The number of these lines must
            // equal the 28 rows added in Draw_Datagridview, since one more would index row 28 and
            // throw.
            dataGridViewX1.Rows[m++].Cells[5].Value = Utofloat(buffer2[t++], buffer2[t++]).ToString();
        }




        

        /// <summary>
        /// Runs on the UI thread at each timer interval and chooses one of three outcomes from
        /// Thread_auto.read_failed: 6 or more stops polling, any other non-zero value only reports,
        /// and 0 refreshes the grid. The grid is updated only here, so the reader thread never
        /// writes to controls.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // At a count of 5 the exception message still shows and polling goes on; at 6 polling
            // ends for the life of this form, and nothing here restarts the timer or the reader.
            if (_Thread_auto.read_failed >= 6)
            {
                // The timer is stopped first so no later tick repeats this branch; the read flag
                // is then lowered as in Form_FormClosed, and the link stays open until the form
                // closes and Mb_close runs.
                timer1.Enabled = false;
                _Thread_auto.Sign_ADW_Read = false;
                toolStripStatusLabel1.ForeColor = Color.Red;
                toolStripStatusLabel1.Text = "Statue:Read Failed,Please close and check link";

                return;
            } else if (_Thread_auto.read_failed != 0) {  //记录总是重复读错误提示
                // Any non-zero count below six, including a negative one, lands here. The grid is
                // not refreshed, so it keeps the values decoded on the last tick when the count
                // was 0.
                toolStripStatusLabel1.ForeColor = Color.Red;
                // Shows the current count, for example "Statue:Read exception! Time: 3", and
                // rewrites the label on every tick while the count stays non-zero.
                toolStripStatusLabel1.Text = "Statue:Read exception! Time: " + _Thread_auto.read_failed.ToString();

            } else {    //正常刷新
                // Redecodes all five buffers into rows 0 to 27 of columns 1 to 5 on each tick
                // where the count is 0.
                demand_num();
                toolStripStatusLabel1.Text = "Statue:normal";
                // Resets the colour to green, since the two failure branches leave the label red.
                toolStripStatusLabel1.ForeColor = Color.Green;
            }


        }



    }





}
