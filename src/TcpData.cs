/*
 * Polls energy meters over a TCP link using Modbus RTU framing (address, function code, payload,
 * CRC-16) and keeps the latest register values in public arrays. LinkTcp connects the socket and
 * starts one polling thread chosen by meter style. That thread loops without end: it builds a read
 * frame with Read, exchanges it through SendReceive, copies the returned words into the buffer for
 * the current register block, and then moves on to the next block. SendReceive and
 * SendReceive_Write share the single socket, so each first takes the _isUsing flag through Waiting
 * and clears it in finally. Each also drains stale bytes with GetWholeData before sending. Polling
 * sends only while IsSingleSet is false, and read_failed counts failed reads since the last good
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
namespace multiple_meter
{
    public class TcpData
    {

        

        /// <summary>
        /// Busy flag for the shared socket. Waiting sets it under a lock, and the finally blocks of
        /// SendReceive and SendReceive_Write clear it, so only one request and reply is on the wire
        /// at a time.
        /// </summary>
        protected bool _isUsing = false;
        #region 属性

        /// <summary>
        /// While true, which is the initial value, every polling thread skips its request and only
        /// sleeps, so polling starts only after a caller sets this to false.
        /// </summary>
        public bool IsSingleSet
        {
            get { return _isSingleSet;}
            set { _isSingleSet=value; }
        }
        public Socket Sock
        {
            get { return sock; }
            set { sock = value; }
        }

        public Thread ThreadG
        {
            get { return threadG; }
            set { threadG = value; }
        }

        public List<string> IdList
        {
            get { return _idList; }
            set { _idList = value; }
        }
        #endregion


        #region 成员变量

        private List<string> _idList = new List<string>();
        /// <summary>
        /// Stored by the constructor, but LinkTcp picks the polling thread from its own parameter
        /// of the same name, which hides this field inside that method.
        /// </summary>
        private int Meter_style = 0;
        public Socket sock;
        /// <summary>
        /// Modbus device address for every polled read. Each poll pass reads it again, so a change
        /// takes effect on the next request.
        /// </summary>
        public byte addr = 1;
        private Thread threadG;
        static TcpListener listenerEnergy;
        static Socket listener;
        private bool _isSingleSet = true;
        /// <summary>
        /// Modbus function codes: 3 reads holding registers and 16 writes multiple registers. The
        /// first is placed in frames by Read and the second by Write.
        /// </summary>
        private byte FunRead  = 3;
        private byte FunWrite  = 16;
        /// <summary>
        /// Assigned only on the first successful LinkTcp, so at most one polling thread exists per
        /// instance, whatever later links pass as meter style.
        /// </summary>
        Thread threadR; //数据接收线程
        /// <summary>
        /// Starts at 1, so it is non-zero until the first good read. The polling threads set it to
        /// 0 on each valid reply and add 1 on each failed or throwing exchange.
        /// </summary>
        public int read_failed = 1;
        /// <summary>
        /// APM block buffers. Each array's length equals the register count read for its block in
        /// RunReceive_APM, for example 84 words for the block at 0x44C.
        /// </summary>
        public UInt16[] buffer_modbel_1 = new UInt16[9];
        public UInt16[] buffer_tran = new UInt16[9];
        public UInt16[] buffer_time = new UInt16[6];
        public UInt16[] buffer_normal = new UInt16[2];
        public UInt16[] buffer_whd = new UInt16[21];
      
        public UInt16[] buffer_data = new UInt16[84];
        public UInt16[] buffer_p = new UInt16[8];
        public UInt16[] buffer_DIDO = new UInt16[4];

        /// <summary>
        /// ADL200 block buffers, each sized to the register count of the matching block in
        /// RunReceive_ADL200.
        /// </summary>
        public UInt16[] buffer_ADL_basic = new UInt16[18];
        public UInt16[] buffer_ADL_tran_bklight = new UInt16[5];
        public UInt16[] buffer_ADL_123_month = new UInt16[30];
        public UInt16[] buffer_ADL_meter_and_statue = new UInt16[7];
        public UInt16[] buffer_ADL_Active =new UInt16[20];
        public UInt16[] buffer_ADL_TimeTable = new UInt16[48];
        public UInt16[] buffer_ADL_Reactive = new UInt16[30];
        public UInt16[] buffer_ADL_TimeTable2 = new UInt16[42];

        /// <summary>
        /// ADL400 block buffers, each sized to the register count RunReceive_ADL400 copies into it.
        /// Several names do not match the block labels in that method; the copy targets in its
        /// second switch decide which buffer holds which block.
        /// </summary>
        public UInt16[] buffer_ADL400_Current_energy = new UInt16[60];
        public UInt16[] buffer_ADL400_tran_time = new UInt16[5];
        public UInt16[] buffer_ADL400_time_part = new UInt16[6];
        public UInt16[] buffer_ADL400_UIP = new UInt16[44];
        public UInt16[] buffer_ADL400_UIP_other = new UInt16[24];
        public UInt16[] buffer_ADL400_basic_system = new UInt16[62];
        public UInt16[] buffer_ADL400_time_table = new UInt16[46];
        public UInt16[] buffer_ADL400_inneed_info = new UInt16[28];
        public UInt16[] buffer_ADL400_time_table2 = new UInt16[42];
        public UInt16[] buffer_ADL400_maxmin_1 = new UInt16[66];
        public UInt16[] buffer_ADL400_maxmin_2 = new UInt16[66];
        public UInt16[] buffer_ADL400_THD_TOTAL = new UInt16[6];
        public UInt16[] buffer_ADL400_THD_U = new UInt16[90];
        public UInt16[] buffer_ADL400_THD_I = new UInt16[90];
        public UInt16[] buffer_ADL400_THD_FH = new UInt16[28];

        /// <summary>
        /// AMC block buffers, filled by fixed-length Array.Copy calls in RunReceive_AMC_1 with
        /// counts 4, 45 and 7.
        /// </summary>
        public UInt16[] buffer_AMC_1_tran = new UInt16[4];
        public UInt16[] buffer_AMC_1_data = new UInt16[45];
        public UInt16[] buffer_AMC_1_serial_number = new UInt16[7];
        #endregion


        #region 方法

        /// <summary>
        /// Only records the meter style; no connection is made until LinkTcp.
        /// </summary>
        public TcpData(int Meter_sel)
        {
            Meter_style = Meter_sel;
        }

        /// <summary>
        /// Tcp整定连接 
        /// </summary>
        /// <param name="buf">ip地址缓存</param>
        /// <returns></returns>
        public string LinkTcp(byte[] buf, int port,int Meter_style)
        {
            // Returns "Tcp Link Success" after a successful connect, or the exception's full text
            // when any step throws.
            string flag = string.Empty;
            
            try
            {
                // A new link closes the socket of the earlier one.
                sock?.Close();
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); //这两行代码创建了一个Socket用于通信
                // With four bytes in buf, most significant first, this builds an IPv4 address,
                // which matches the InterNetwork socket above.
                IPAddress ip = new IPAddress(buf); //由字节数组构造IP地址
                EndPoint point = new IPEndPoint(ip, port); // EndPoint是抽象类，IPEndPoint表示一个逻辑网络端点，包含了一个网络程序需要建立一个连接的所有信息
                // Blocks until the TCP connection is made or fails. A failure throws into the
                // catch below, which returns the error text instead of throwing.
                sock.Connect(point);

                flag = "Tcp Link Success";
                // The poll thread of an earlier link goes on with the new socket.
                if (threadR != null) return flag;
                // The value must be 1 to 4. For any other value threadR is never assigned, so
                // Start throws, the connected socket is closed and the exception text is returned.
                switch (Meter_style)
                {
                    case 1:
                        threadR = new Thread(RunReceive_APM);//开启APM线程
                        break;
                        case 2:
                        threadR = new Thread(RunReceive_ADL200);//开启ADL200线程
                        break;
                        case 3:
                        threadR = new Thread(RunReceive_ADL400);//开启ADL400线程
                        break;
                        case 4:
                        threadR = new Thread(RunReceive_AMC_1);//开启AMC16Z线程
                        break;
                    default:
                        break;

                }
                
                // The polling thread starts at once, but it sends nothing until IsSingleSet is set
                // to false.
                threadR.Start();   //线程开启
               
                return flag;
            }
            catch (Exception ex)
            {
                // The caller tells success from failure only by comparing this string with the
                // success text.
                flag = ex.ToString();
                sock.Close();
                
                return flag;
            }
        }
        /// <summary>
        /// 得到套接字全部数据再返回
        /// </summary>
        /// <returns></returns>
        public byte[] GetWholeData()
        {
            // Returns at once with an empty array when nothing is pending, so the usual case, a
            // clean socket, costs no sleep.
            if (sock.Available == 0) return new byte[0];
            List<byte> list = new List<byte>();
            while (true)
            {
                if (sock.Available == 0)
                {
                    break;
                }
                // Sizes each chunk to the bytes already buffered, so Receive returns without
                // waiting for more.
                byte[] buffer = new byte[sock.Available];
                int iNum = sock.Receive(buffer);
                if (iNum == 0)
                {
                    break;
                }
                for (int i = 0; i < buffer.Length; i++)
                {
                    list.Add(buffer[i]);
                }
                // The 100 ms pause lets a late reply that is still arriving be drained too. The
                // loop ends only after a pause with nothing new, or when Receive returns 0 because
                // the peer closed.
                Thread.Sleep(100);
            }
            return list.ToArray();
            
        }

        /// <summary>  
        /// 发送并接受响应  读功能函数
        /// </summary>  
        /// <param name="buffer">要传送的数据</param>  
        /// <returns>返回的数据</returns>  
        public virtual bool SendReceive(byte[] buffer, ref UInt16[] value, int num)
        {
            // Sends one Modbus read frame and parses the reply into num 16-bit words. It returns
            // false on a timeout or an invalid reply, and lets socket exceptions propagate to the
            // polling loop. The buffer argument's second byte must be the function code, since the
            // reply is checked against it.
            try
            {
                
                // Taking the flag before touching the socket keeps a concurrent SendReceive_Write
                // from interleaving its frame or stealing this reply.
                Waiting(); // exchange数据占用  tcp socket为again
                // Discards any bytes left over, such as a reply that arrived after an earlier
                // timeout, so they are not parsed as the answer to this request.
                GetWholeData(); //清除“脏数据”
                if (sock.Send(buffer) <= 0)
                {
                   
                    throw new Exception("未能正确发送命令！");
                }

                
                // A read reply is 2 × num + 5 bytes. The largest polled block, 90 registers, needs
                // 185 bytes, well within 1024.
                Byte[] backbuff = new Byte[1024];
                List<UInt16> list = new List<UInt16>();
                // Waits up to 20 × 100 ms = 2 s for the first reply byte and reports failure if
                // none comes. A Receive then takes whatever has arrived by that moment.
                for (int i = 0; i < 20; i++)
                {
                    Thread.Sleep(100);
                    if (sock.Available != 0) break;
                    // Returning here still runs the finally below, so the busy flag is cleared on
                    // a timeout.
                    if (i == 19) return false;
                }
                
                int iNum = sock.Receive(backbuff);
                // A reply that comes in several segments is taken whole, waiting up to 2 s more.
                for (int i = 0; i < 20 && iNum < 2 * num + 5; i++)
                {
                    Thread.Sleep(100);
                    // Appends each new segment after the bytes already held, so the frame stays
                    // contiguous in backbuff.
                    if (sock.Available != 0) iNum += sock.Receive(backbuff, iNum, backbuff.Length - iNum, SocketFlags.None);
                }
                // A short reply, an exception reply, or one with a wrong byte count or CRC fails.
                byte[] CRC = new byte[2];
                // Example: for num = 9 the reply is 23 bytes (address, function, byte count 18, 18
                // data bytes, CRC), so Take(23) is passed and GetCRC covers its first 21 bytes.
                // The expected CRC then sits at indexes 21 and 22, low byte first.
                GetCRC(ref CRC, backbuff.Take(2 * num + 5).ToArray());
                // A Modbus exception reply sets the top bit of the function code, so the
                // backbuff[1] comparison rejects it. backbuff[2] must be the data byte count,
                // which is 18 when num is 9.
                if (iNum < 2 * num + 5 || backbuff[1] != buffer[1] || backbuff[2] != 2 * num || backbuff[2 * num + 3] != CRC[0] || backbuff[2 * num + 4] != CRC[1]) return false;

                // Each register arrives high byte first, so bytes 0x12 then 0x34 become the word
                // 0x1234.
                for (int i = 0; i < num; i++)
                    list.Add((UInt16)(backbuff[2 * i + 3] << 8 | backbuff[2 * i + 4]));
               
                // value is replaced only on a valid reply; every false return leaves the caller's
                // array as it was.
                value = list.ToArray();
                return true;
            }
            finally
            {
                // Runs on every exit, including a throw from Send or Receive, so one failed
                // exchange cannot leave the socket locked for later requests.
                _isUsing = false;
            }
        }
        /// <summary>
        /// Polls every 50 ms until the other user releases the flag, then takes it; the test and
        /// the take are one step under a lock, so two users never hold it together.
        /// </summary>
        public void Waiting()
        {
            while (true)
            {
                // The lock is on this instance, so any other code that locks the same TcpData
                // object also contends with this loop.
                lock (this)
                {
                    if (!_isUsing)
                    {
                        _isUsing = true;
                        return;
                    }
                }
                Thread.Sleep(50);
            }
        }
        /// <summary>
        /// Computes the Modbus CRC-16 (initial value 0xFFFF, reflected polynomial 0xA001) over
        /// every byte of sendDate except the last two. Callers pass arrays whose final two bytes
        /// are the CRC slots. CRC[0] receives the low byte and CRC[1] the high byte, the order in
        /// which Modbus sends them.
        /// </summary>
        private void GetCRC(ref byte[] CRC, byte[] sendDate)
        {
            /*
          * 函数名：GetCRC
          * 输入：串口发送数据
          * 输出：发送数据的CRC校验
          * 说明：modbus CRC校验函数
          */
            byte flag;
            UInt16 reCRC = 0xFFFF;
            for(int i=0;i<(sendDate.Length - 2);i++)
            {
                reCRC ^= sendDate[i];
                for(int j=0;j<8;j++)
                {
                    // Checks the low bit before the shift, because that bit decides whether the
                    // polynomial is XORed in after shifting.
                    flag = (byte)(reCRC & 1);
                    reCRC >>= 1;
                    if (flag == 1)
                        reCRC ^= 0xA001;
                }
            }
            CRC[0] = (byte)(reCRC);
            CRC[1] = (byte)(reCRC >> 8);
        }

        /// <summary>
        /// Fills the common Modbus header in bytes 0 to 5 (address, function, register address and
        /// count, each 16-bit value high byte first) and writes the CRC into the last two bytes of
        /// the array.
        /// </summary>
        private void BuildSendDate(ref byte[] sendDate, byte deviceAddr, byte Funcode, UInt16 registerAddr, UInt16 numberOfRegister)
        {
             
            byte[] CRC = new byte[2];
            sendDate[0] = deviceAddr;
            sendDate[1] = Funcode;
            sendDate[2] = (byte)(registerAddr >> 8);
            sendDate[3] = (byte)registerAddr;
            sendDate[4] = (byte)(numberOfRegister >> 8);
            sendDate[5] = (byte)numberOfRegister;
            // The CRC covers everything in sendDate up to its last two bytes, so any payload a
            // caller adds, as Write does, must already be in place before this call.
            GetCRC(ref CRC, sendDate);
            sendDate[sendDate.Length - 2] = CRC[0];
            sendDate[sendDate.Length - 1] = CRC[1];
            
        }

        /// <summary>
        /// Builds an 8-byte read request: six header bytes plus the CRC. For example, address 1,
        /// register 0x0078 and count 9 give 01 03 00 78 00 09 followed by the two CRC bytes.
        /// </summary>
        private byte[] Read(byte deviceAddr, UInt16 registerAddr, UInt16 numberToRead)
        {
            byte[] sendDate = new byte[8];
            BuildSendDate(ref sendDate, deviceAddr, FunRead, registerAddr, numberToRead);
            return sendDate;
        }

        /// <summary>
        /// Builds a write-multiple-registers frame from the first numberToWrite entries of values,
        /// which must hold at least that many items.
        /// </summary>
        private byte[] Write(byte deviceAddr, UInt16 registerAddr, UInt16 numberToWrite, UInt16[] values)
        {
            // Seven bytes of header and byte count, two per register, and two bytes of CRC.
            // Writing 2 registers gives a 13-byte frame.
            byte[] sendDate = new byte[9 + 2 * numberToWrite];
            // The byte count and the data go in before BuildSendDate, so the CRC computed there
            // covers them.
            sendDate[6] = (byte)(2 * numberToWrite);
            /*写数据存放*/
            for (int i = 0; i < numberToWrite; i++)
            {
                sendDate[7 + 2 * i] = (byte)(values[i] >> 8);
                sendDate[8 + 2 * i] = (byte)(values[i]);
            }
            BuildSendDate(ref sendDate, deviceAddr, FunWrite, registerAddr, numberToWrite);
            return sendDate;
        }
        /// <summary>
        /// Sends a write frame and reports success when the first reply read is exactly 8 bytes,
        /// the size of a normal write response. It uses the same busy-flag and drain steps as
        /// SendReceive.
        /// </summary>
        public virtual bool SendReceive_Write( byte deviceAddr, UInt16 registerAddr, UInt16 numberToWrite, UInt16[] values)
        {
            try
            {
                
                Waiting(); // exchange数据占用  tcp socket为again
                GetWholeData(); //清除“脏数据”
                if (sock.Send(Write(deviceAddr,  registerAddr,  numberToWrite,  values)) <= 0)
                {

                    throw new Exception("未能正确发送命令！");
                }


                Byte[] backbuff = new Byte[1024];
                List<UInt16> list = new List<UInt16>();
                for (int i = 0; i < 20; i++)
                {
                    Thread.Sleep(100);
                    if (sock.Available != 0) break;
                    if (i == 19) return false;
                }

                int iNum = sock.Receive(backbuff);
                // Only the length of the first Receive is checked. The reply's content is not
                // compared with the request.
                if (iNum != 8) return false;
                return true;
            }
            finally
            {
                _isUsing = false;
            }
        }

        //线程函数
        private void RunReceive_APM()
        {
            // Index of the register block to read next, from 0 to 7. It advances only after a
            // valid reply, so a failed block is retried on the next pass instead of skipped.
            int sw = 0;
            while (true)
            {
                try
                {
                    
                    // The address is copied once, so the whole request of this pass uses one value
                    // even if addr is changed meanwhile.
                    byte addr1= this.addr;
                    if (!_isSingleSet)
                    {
                        int num = 0;
                        UInt16 start = 0;
                        // Maps the block index to its start register and register count; num also
                        // sets the expected reply length in SendReceive.
                        switch (sw)
                        {
                            case 0:
                                start = 0x0; num = 9;
                                break;
                            case 1:
                                start = 0x78; num = 9;
                                break;
                            case 2:
                                start = 0x14; num = 6;
                                break;
                            case 3:
                                start = 0x3D; num = 2;
                                break;
                            case 4:
                                start = 0x3E8; num = 21;
                                break;
                            case 5:
                                start = 0x44C; num = 84;
                                break;
                            case 6:
                                start = 0xBB8; num = 8;
                                break;
                            case 7:
                                start = 0xA14; num = 4;
                                break;
                            default:
                                break;
                        }
                        // Passed by ref, so on success SendReceive swaps in its own parsed array,
                        // which the second switch then copies into the block's buffer.
                        UInt16[] ts = new UInt16[num];
                        if (SendReceive(Read(addr1, start, (UInt16)ts.Length), ref ts, num))
                        {
                            read_failed = 0;

                            // Copies into the block's buffer and advances to the next block. Block
                            // 7 wraps to 0, so the eight blocks are read in a fixed cycle.
                            switch (sw)
                            {
                                case 0:
                                    for (int i = 0; i < num; i++)
                                        buffer_tran[i] = ts[i];
                                    sw = 1;
                                    break;
                                case 1:
                                    for (int i = 0; i < num; i++)
                                        buffer_modbel_1[i] = ts[i];
                                    sw = 2;
                                    break;
                                case 2:
                                    for (int i = 0; i < num; i++)
                                        buffer_time[i] = ts[i];
                                    sw = 3;
                                    break;
                                case 3:
                                    for (int i = 0; i < num; i++)
                                        buffer_normal[i] = ts[i];
                                    sw = 4;
                                    break;
                                case 4:
                                    for (int i = 0; i < num; i++)
                                        buffer_whd[i] = ts[i];
                                    sw = 5;
                                    break;
                                case 5:
                                    for (int i = 0; i < num; i++)
                                        buffer_data[i] = ts[i];
                                    sw = 6;
                                    break;
                                case 6:
                                    for (int i = 0; i < num; i++)
                                        buffer_p[i] = ts[i];
                                    sw = 7;
                                    break;
                                case 7:
                                    for (int i = 0; i < num; i++)
                                        buffer_DIDO[i] = ts[i];
                                    sw = 0;
                                    break;

                                default:
                                    break;
                            }
             



                        }
                        else
                        {
                            // A timeout or an invalid reply leaves sw unchanged, so the same block
                            // is requested again after the sleep.
                            read_failed++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A send or receive that throws, as on a dropped link, is a failed read.
                    read_failed++;
                }
                finally
                {
                    // The 200 ms pause runs after every pass, including passes where polling is
                    // paused or the exchange threw.
                    Thread.Sleep(200);
                }
                
            }
        }


        private void RunReceive_ADL200()
        {
            // Block index from 0 to 7 for the ADL200 register map, advanced only on a valid reply
            // in the same way as RunReceive_APM.
            int sw = 0;

            while (true)
            {
                try
                {

                    byte addr1 = this.addr;
                    if (!_isSingleSet)
                    {
                        int num = 0;
                        UInt16 start = 0;
                        switch (sw)
                        {
                            case 0:
                                start = 0x0; num = 18;//ADL200 一级菜单
                                break;
                            case 1:
                                start = 0x12; num = 5;//ADL200背光延时时间和背光时间
                                break;
                            case 2:
                                start = 0x22; num = 30;//ADL200 123月冻结数据
                                break;
                            case 3:
                                start = 0x45; num = 7;//ADL200 电表附加状态
                                break;
                            case 4:
                                start = 0x68; num = 20;//ADL200 当前有功电量数据
                                break;
                            case 5:
                                start = 0x7C; num = 48;//ADL200 费率时段数据
                                break;
                            case 6:
                                start = 0xB0; num = 30;//ADL200 当前无功电量数据
                                break;
                            case 7:
                                start = 0xD0; num = 42;//ADL200 时段数数据
                                break;
                            default:
                                break;
                        }
                        UInt16[] ts = new UInt16[num];
                        // Block 5 asks for 48 registers, so SendReceive waits for a 101-byte
                        // reply.
                        if (SendReceive(Read(addr1, start, (UInt16)ts.Length), ref ts, num))
                        {
                            read_failed = 0;

                            switch (sw)
                            {
                                case 0:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_basic[i] = ts[i];
                                    sw = 1;
                                    break;
                                case 1:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_tran_bklight[i] = ts[i];
                                    sw = 2;
                                    break;
                                case 2:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_123_month[i] = ts[i];
                                    sw = 3;
                                    break;
                                case 3:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_meter_and_statue[i] = ts[i];
                                    sw = 4;
                                    break;
                                case 4:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_Active[i] = ts[i];
                                    sw = 5;
                                    break;
                                case 5:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_TimeTable[i] = ts[i];
                                    sw = 6;
                                    break;
                                case 6:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_Reactive[i] = ts[i];
                                    sw = 7;
                                    break;
                                case 7:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL_TimeTable2[i] = ts[i];
                                    // Wrapping to block 0 makes one full ADL200 cycle eight
                                    // successful reads.
                                    sw = 0;
                                    break;

                                default:
                                    break;
                            }
      
                        }
                        else
                        {
                            read_failed++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A send or receive that throws, as on a dropped link, is a failed read.
                    read_failed++;
                }
                finally
                {
                    Thread.Sleep(200);
                }

            }
        }
        private void RunReceive_AMC_1()
        {
            // Cycles through three AMC blocks (0, 1, 2, then back to 0), advancing only after a
            // valid reply.
            int sw = 0;
            while (true)
            {
                try
                {

                    byte addr1 = this.addr;
                    if (!_isSingleSet)
                    {
                        int num = 0;
                        UInt16 start = 0;
                        switch (sw)
                        {
                            case 0:
                                start = 0x1; num = 4;
                                break;
                            case 1:
                                start = 0x22; num = 45;
                                break;
                            case 2:
                                start = 0x703; num = 7;
                                break;

                            

                            default:
                                break;
                        }
                        UInt16[] ts = new UInt16[num];
                        if (SendReceive(Read(addr1, start, (UInt16)ts.Length), ref ts, num))
                        {
                            read_failed = 0;
                            switch (sw)
                            {
                                case 0:
                                    // The copy count matches num for this block, so the full
                                    // parsed reply is stored.
                                    Array.Copy(ts, 0, buffer_AMC_1_tran, 0, 4);
                                    sw = 1;
                                    break;
                                case 1:
                                    Array.Copy(ts, 0, buffer_AMC_1_data, 0, 45);
                                    sw = 2;
                                    break;
                                case 2:
                                    Array.Copy(ts, 0, buffer_AMC_1_serial_number, 0, 7);
                                    sw = 0;
                                    break;
                                default:
                                    break;

                            }

                        }
                        else
                        {
                            read_failed++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A send or receive that throws, as on a dropped link, is a failed read.
                    read_failed++;
                }
                finally
                {
                    // Same 200 ms pacing as the other polling loops, applied after every pass.
                    Thread.Sleep(200);
                }

            }
        }


        private void RunReceive_ADL400()
        {
            // Block index for the ADL400 map. It takes values 0 to 14, but the order is not
            // numeric, as the second switch shows.
            int sw = 0;

            while (true)
            {
                try
                {

                    byte addr1 = this.addr;
                    if (!_isSingleSet)
                    {
                        int num = 0;
                        UInt16 start = 0;
                        // Fifteen blocks with start registers from 0x0 to 0x700. The largest,
                        // blocks 10 and 11, ask for 90 registers each, which expects a 185-byte
                        // reply.
                        switch (sw)
                        {
                            case 0:
                                start = 0x0; num = 60;//ADL400 系统基本信息
                                break;
                            case 1:
                                start = 0x3C; num = 5;//ADL400电压等级以及mbus协议通讯延时
                                break;
                            case 2:
                                start = 0x41; num = 6;//保留
                                break;
                            case 3:
                                start = 0x61; num = 44;//ADL400 电网相序数据
                                break;
                            case 4:
                                start = 0x8D; num = 62;//ADL400  分相电量以及时段加尖峰平谷有功无功电量
                                break;
                            case 5:
                                start = 0x121; num = 46;//ADL400 变压器容量,CT,PT以及背光时间
                                break;
                            case 6:
                                start = 0x180; num = 28;//ADL400 当前时间数据
                                break;
                            case 7:
                                start = 0x200; num = 66;//ADL400 用电数据-低级
                                break;
                            case 8:
                                start = 0x242; num = 66;//ADL400 用电数据-高级
                                break;
                            case 9:
                                start = 0x5DD; num = 6;//ADL400 THD启动数据
                                break;
                            case 10:
                                start = 0x5E3; num = 90;//ADL400  THD电压值-低级
                                break;
                            case 11:
                                start = 0x63D; num = 90;//ADL400  THD电流值-低级
                                break;
                            case 12:
                                start = 0x697; num = 28;//ADL400  基波和总畸变有效值数据
                                break;
                            case 13:
                                start = 0x700; num = 42;//ADL400 时段数数据 4月27日版本
                                break;
                            case 14:
                                start = 0x1A0; num = 24;//ADL400 附加状态数据  5月4日版本
                                break;
                            default:
                                break;
                        }
                        UInt16[] ts = new UInt16[num];
                        if (SendReceive(Read(addr1, start, (UInt16)ts.Length), ref ts, num))
                        {
                            read_failed = 0;

                            switch (sw)
                            {
                                case 0:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_Current_energy[i] = ts[i];


                                    sw = 1;
                                    break;
                                case 1:


                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_tran_time[i] = ts[i];


                                    sw = 2;
                                    break;

                                case 2:


                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_time_part[i] = ts[i];
                                    sw = 3;
                                    break;
                                case 3:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_UIP[i] = ts[i];
                                    // After block 3 the loop jumps to block 14 and then returns to
                                    // block 4, so the order is 0, 1, 2, 3, 14, 4, 5 and on through
                                    // 13.
                                    sw = 14;
                                    break;
                                case 14:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_UIP_other[i] = ts[i];
                                    // Block 4's 62 words fill buffer_ADL400_basic_system, whose
                                    // length is also 62.
                                    sw = 4;
                                    break;
                                case 4:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_basic_system[i] = ts[i];
                                    sw = 5;
                                    break;
                                case 5:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_time_table[i] = ts[i];
                                    sw = 6;
                                    break;
                                case 6:
                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_inneed_info[i] = ts[i];
                                    sw = 7;
                                    break;
                                case 7:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_maxmin_1[i] = ts[i];
                                    sw = 8;
                                    break;
                                case 8:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_maxmin_2[i] = ts[i];
                                    sw = 9;
                                    break;
                                case 9:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_THD_TOTAL[i] = ts[i];
                                    sw = 10;
                                    break;
                                case 10:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_THD_U[i] = ts[i];
                                    sw = 11;
                                    break;
                                case 11:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_THD_I[i] = ts[i];
                                    sw = 12;
                                    break;
                                case 12:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_THD_FH[i] = ts[i];
                                    sw = 13;
                                    break;
                                case 13:

                                    for (int i = 0; i < num; i++)
                                        buffer_ADL400_time_table2[i] = ts[i];
                                    // Block 13 closes the 15-block cycle and wraps back to block
                                    // 0.
                                    sw = 0;
                                    break;

                                default:
                                    break;
                            }

                        }
                        else
                        {
                            read_failed++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A send or receive that throws, as on a dropped link, is a failed read.
                    read_failed++;
                }
                finally
                {
                    // This loop pauses 100 ms per pass, half the pause of the other meter types,
                    // which shortens the longer 15-block cycle.
                    Thread.Sleep(100);
                }

            }
        }
        #endregion

    }
}
