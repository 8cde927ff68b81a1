/*
 * Exchanges Modbus RTU style requests and replies with power meters over one shared SerialPort.
 * One of the Open methods configures and opens the port for a meter family. The read and write
 * methods then build a frame, append a CRC-16 from GetCRC, discard both driver buffers, send, and
 * wait for the reply. Waiting works through DataReceived: each exchange sets
 * ReceivedBytesThreshold to the reply length it expects, the handler raises the shared Isreceived
 * flag, and the exchange polls that flag until a deadline, then clears it before reading the
 * bytes. Every reply is CRC checked before its payload is decoded, and failures return false or
 * "fail" with a reason left in SpStatus.
 */
using System;
using System.IO.Ports;

namespace multiple_meter
{
    /// <summary>
    /// All members share the one port, its threshold setting and the one flag, so each exchange
    /// assumes no other exchange is running on the same instance at the same time.
    /// </summary>
    class modbus
    {
        /// <summary>
        /// Holds the last status or error text. It is set from exception messages and from fixed
        /// messages on timeout, CRC failure or closed port, and some writes also set a success
        /// text. Reads never reset it, so after a successful read it may still hold an older
        /// message.
        /// </summary>
        public String SpStatus;

        /// <summary>
        /// Every Open method reconfigures this same object. A setting that an Open method leaves
        /// untouched keeps the value from an earlier call, or the SerialPort default if nothing
        /// changed it.
        /// </summary>
        public SerialPort sp = new SerialPort();

        byte FunReadDI = 0x02; //数字量读取功能码
        byte FunRead = 0x03; //寄存器读取功能码
        byte FunWrite = 0x10; //写功能码
        /// <summary>
        /// Sent as the function byte only by ADL100_Write.
        /// </summary>
        byte FunWrite1 = 0xAA;//AMC功能码
        /// <summary>
        /// Used only by AMC16Z_DETT_Write, and it has the same value as FunWrite.
        /// </summary>
        byte AMC16_DETT_FunWrite = 0x10; //写功能码

        /// <summary>
        /// Set by the DataReceived handler and cleared by an exchange once its wait succeeds. It is
        /// the only signal the wait loops poll.
        /// </summary>
        bool Isreceived = false; //消息是否收到

        /// <summary>
        /// Subscribes the handler once for the object's lifetime. The port is not opened here, so
        /// an Open method must run before any exchange, or the exchange fails.
        /// </summary>
        public modbus()
        {
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
        }

        //接收数据事件
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread when the buffered byte count
            // reaches the threshold the exchange set. Only the flag is set here, and the waiting
            // method reads the bytes itself.
            Isreceived = true;
        }


        //打开APM系列多功能电力仪表串口
        public bool Open_APM(string protName, int bauRate, int Paritynum)
        {
            // PortName cannot be changed while the port is open, so an open port is closed first.
            // This also lets any Open method be called again to switch settings.
            if (sp.IsOpen) sp.Close();

            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Paritynum picks a parity and stop-bit pair: 0 gives none with one stop bit, 1 none
            // with two, 2 odd with one, and 3 even with one. Any other value sets no parity but
            // leaves StopBits at its previous value.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.Two;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    sp.StopBits = StopBits.One;
                    break;
                case 3:
                    sp.Parity = Parity.Even;
                    sp.StopBits = StopBits.One;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            // Each ReadByte in the read helpers waits at most 1000 ms before throwing
            // TimeoutException, which the exchange methods catch and turn into a false result.
            sp.ReadTimeout = 1000;
            // Open failures, such as a missing or busy port name, are caught here. The message
            // goes to SpStatus and the method returns false instead of throwing.
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        //打开串口
        public bool AMC16Z_DETT_Open(string portName, int baudRate, int Paritynum, int StopBit, int DataBit)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = portName;
            sp.BaudRate = baudRate;
            // Paritynum 0 to 4 maps to None, Odd, Even, Mark and Space. This switch has no
            // default, so any other value keeps the parity the port already had.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Odd;
                    break;
                case 2:
                    sp.Parity = Parity.Even;
                    break;
                case 3:
                    sp.Parity = Parity.Mark;
                    break;
                case 4:
                    sp.Parity = Parity.Space;
                    break;
            }
            // StopBit 0, 1 and 2 map to One, Two and OnePointFive. Any other value keeps the
            // previous StopBits.
            switch (StopBit)
            {
                case 0:
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.StopBits = StopBits.Two;
                    break;
                case 2:
                    sp.StopBits = StopBits.OnePointFive;
                    break;
            }
            // Nine data bits are refused by the port, so this setting is inside the try.
            try
            {
                // DataBit 0 to 3 gives 6 to 9 data bits, and any other value keeps the previous
                // DataBits. A setting that the port refuses ends in the catch below, so the method
                // returns false with the message.
                switch (DataBit)
                {
                    case 0:
                        sp.DataBits = 6;
                        break;
                    case 1:
                        sp.DataBits = 7;
                        break;
                    case 2:
                        sp.DataBits = 8;
                        break;
                    case 3:
                        sp.DataBits = 9;
                        break;
                }
                sp.ReadTimeout = 1000;
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        //打开串口
        public bool Open(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // In this table 1 is Even, 2 is Odd and 3 is Mark, which differs from Open_APM and
            // Open_AMC. The index passed must follow this method's own list, and other values give
            // no parity. Stop bits are always one.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    break;
                case 3:
                    sp.Parity = Parity.Mark;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        //打开串口
        public bool AGF_AE_D_Open(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Uses the same table as Open_APM, but the default also sets one stop bit, so every
            // Paritynum value leaves a complete parity and stop-bit setting.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.Two;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    sp.StopBits = StopBits.One;
                    break;
                case 3:
                    sp.Parity = Parity.Even;
                    sp.StopBits = StopBits.One;
                    break;
                default:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.One;
                    break;
            }            
            sp.DataBits = 8;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }
        //打开ADL10电表串口
        public bool ADL10_Open(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Only 1 is distinguished here: it selects even parity, and every other value gives no
            // parity. The frame is fixed at 8 data bits and one stop bit.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }
        //打开ADL100电表串口
        public bool ADL100_Open(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Gives the same settings as ADL10_Open for the same arguments.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }
        //打开AMC
        public bool Open_AMC(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Here 1 is odd and 2 is even, the reverse of Open and Open_ADW300. Any other value
            // gives no parity.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Odd;
                    break;
                case 2:
                    sp.Parity = Parity.Even;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }
        //ADW300 open com
        public bool Open_ADW300(string protName, int bauRate, int Paritynum, int stopbit)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Parity 1 is even and 2 is odd, and other values give none. Then stopbit 1 gives two
            // stop bits and any other value gives one.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            switch (stopbit)
            {
                case 0:
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.StopBits = StopBits.Two;
                    break;
                default:
                    sp.StopBits = StopBits.One;
                    break;
            }
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Produces the same port settings as Open_ADW300 for the same arguments. It sets StopBits
        /// before parity, and every parity branch sets 8 data bits.
        /// </summary>
        public bool Open_ADW300_FULL(string protName, int bauRate, int Paritynum, int stopBits)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            switch (stopBits)
            {
                case 0:
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.StopBits = StopBits.Two;
                    break;
                default:
                    sp.StopBits = StopBits.One;
                    break;
            }

            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    sp.DataBits = 8;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    sp.DataBits = 8;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    sp.DataBits = 8;
                    break;
                default:
                    sp.Parity = Parity.None;
                    sp.DataBits = 8;
                    break;
            }
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }



        public bool Open_DJSF1352_RN(string portName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = portName;
            sp.BaudRate = bauRate;
            // Uses the same table as AGF_AE_D_Open: 0 none with one stop bit, 1 none with two, 2
            // odd, 3 even, and anything else none with one.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    sp.DataBits = 8;
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.Parity = Parity.None;
                    sp.DataBits = 8;
                    sp.StopBits = StopBits.Two;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    sp.DataBits = 8;
                    sp.StopBits = StopBits.One;
                    break;
                case 3:
                    sp.Parity = Parity.Even;
                    sp.DataBits = 8;
                    sp.StopBits = StopBits.One;
                    break;
                default:
                    sp.Parity = Parity.None;
                    sp.DataBits = 8;
                    sp.StopBits = StopBits.One;
                    break;
            }
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        //ADL400 multi channel power meter open com
        public bool Open_ADL400(string protName, int bauRate, int Paritynum, int stopbit)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Uses the parity table of Open (1 even, 2 odd, 3 mark), with the stop-bit choice of
            // Open_ADW300 added.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    break;
                case 1:
                    sp.Parity = Parity.Even;
                    break;
                case 2:
                    sp.Parity = Parity.Odd;
                    break;
                case 3:
                    sp.Parity = Parity.Mark;
                    break;
                default:
                    sp.Parity = Parity.None;
                    break;
            }
            sp.DataBits = 8;
            switch (stopbit)
            {
                case 0:
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.StopBits = StopBits.Two;
                    break;
                default:
                    sp.StopBits = StopBits.One;
                    break;
            }
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        public bool ACR10R_Open(string protName, int bauRate, int Paritynum)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = protName;
            sp.BaudRate = bauRate;
            // Mapping is 0 none, 1 odd and 2 even, each with one stop bit, and 3 none with two.
            // There is no default and no DataBits assignment, so other values and the data bits
            // keep whatever the port already had.
            switch (Paritynum)
            {
                case 0:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.One;
                    break;
                case 1:
                    sp.Parity = Parity.Odd;
                    sp.StopBits = StopBits.One;
                    break;
                case 2:
                    sp.Parity = Parity.Even;
                    sp.StopBits = StopBits.One;
                    break;
                case 3:
                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.Two;
                    break;
            }
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Only name and baud rate vary: the frame is fixed at 8 data bits, no parity and one stop
        /// bit.
        /// </summary>
        public bool open_ARTM_Pn(string portName, int bauRate)
        {
            if (sp.IsOpen) sp.Close();
            sp.PortName = portName;
            sp.BaudRate = bauRate;
            sp.Parity = Parity.None;
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return false;
            }
        }



        //关闭串口
        public bool Close()
        {
            // A port that is already closed counts as success, so calling Close on a closed port
            // returns true.
            if (sp.IsOpen)
            {
                try
                {
                    sp.Close();
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
            }
            return true;
        }

        #region 加载CRC16校验值

        /// <summary>
        ///计算CRC-16校验值
        /// </summary>
        /// <param name="CRC">计算结果 </param>
        /// <param name="sendDate">待计算数组</param>
        private void GetCRC(ref byte[] CRC, byte[] sendDate)
        {
            byte shift;                                                         //循环移位
            ushort crc16 = 0xFFFF;                                              //CRC初值 
            // The loop stops two bytes short of the end because the last two slots of the array
            // are reserved for the CRC itself. Callers pass a frame already sized for it, and the
            // reply checks rely on the same skip to recompute a received CRC.
            for (int i = 0; i < sendDate.Length - 2; i++)
            {
                crc16 ^= sendDate[i];                                           //第i位和寄存器数据异或
                for (int j = 0; j < 8; j++)
                {
                    shift = (byte)(crc16 & 0x01);                               //循环右移，移出位
                    crc16 >>= 1;
                    // This is the reflected form of the Modbus polynomial. Shifting right and
                    // XORing 0xA001 when a 1 is shifted out processes each byte low bit first.
                    if (shift == 1) crc16 ^= 0xA001;                            //移出位为1
                }
            }
            // The low byte goes first, as Modbus RTU sends the CRC. Worked example: for 01 03 00
            // 00 00 01 the register ends as 0x0A84, so CRC[0] is 0x84 and CRC[1] is 0x0A, giving
            // the frame 01 03 00 00 00 01 84 0A.
            CRC[0] = (byte)crc16;
            CRC[1] = (byte)(crc16 >> 8);
        }

        #endregion

        #region 创建发送数据包（读）

        /// <summary>
        /// 创建待发送报文
        /// </summary>
        /// <param name="sendDate">待发送包</param>
        /// <param name="deviceAddr">地址</param>
        /// <param name="Funcode">功能码</param>
        /// <param name="registerAddr">寄存器首地址</param>
        /// <param name="numberOfRegister">寄存器个数</param>
        private void BuildSendDate(ref byte[] sendDate, byte deviceAddr, byte Funcode, ushort registerAddr, ushort numberOfRegister)
        {

            // Fills the first six bytes as address, function, start register and count, with both
            // 16-bit fields big-endian. For example, function 0x03 at register 0x0010 for 2
            // registers gives addr 03 00 10 00 02. The CRC covers every byte but the last two, so
            // write frames must put their byte count and data into the array before this call. The
            // CRC lands in the last two slots whatever the array length.
            byte[] CRC = new byte[2];
            sendDate[0] = deviceAddr;
            sendDate[1] = Funcode;
            sendDate[2] = (byte)(registerAddr >> 8);
            sendDate[3] = (byte)registerAddr;
            sendDate[4] = (byte)(numberOfRegister >> 8);
            sendDate[5] = (byte)numberOfRegister;
            GetCRC(ref CRC, sendDate);                                         //计算校验值
            sendDate[sendDate.Length - 2] = CRC[0];                             //校验值赋到待发送数据末位                             
            sendDate[sendDate.Length - 1] = CRC[1];
        }

        #endregion

        //创建发送数据包（AMC专用）
        private void BuildSendData(ref byte[] sendData, byte deviceAddr, byte FunCode, ushort registerAddr, ushort numberOfRegister)
        {
            // Builds exactly the same frame layout and CRC as BuildSendDate, so the two give
            // identical bytes for any array length.
            byte[] CRC = new byte[2];
            sendData[0] = deviceAddr;
            sendData[1] = FunCode;
            sendData[2] = (byte)(registerAddr >> 8);
            sendData[3] = (byte)registerAddr;
            sendData[4] = (byte)(numberOfRegister >> 8);
            sendData[5] = (byte)numberOfRegister;
            GetCRC(ref CRC, sendData);
            sendData[sendData.Length - 2] = CRC[0];
            sendData[sendData.Length - 1] = CRC[1];
        }

        //读取数据（用于APM及DJ）
        private void GetReceivedDate(ref byte[] receivedDate)
        {
            // Reads exactly as many bytes as the array holds, one ReadByte each, so the caller's
            // array size fixes the reply length. A byte that does not arrive within ReadTimeout
            // throws TimeoutException, which the calling exchange catches.
            for (int i = 0; i < receivedDate.Length; i++)
                receivedDate[i] = (byte)(sp.ReadByte());
        }
        //读取数据（AMC专用）
        private void GetReceviedData(ref byte[] receivedData)
        {
            // Behaves the same as GetReceivedDate.
            for (int i = 0; i < receivedData.Length; i++)
                receivedData[i] = (byte)(sp.ReadByte());
        }

        //CRCz校验
        private bool Checkcrc(byte[] receivdData)
        {
            byte[] CRC = new byte[2];                                           //存放校验值
            GetCRC(ref CRC, receivdData);                                       //生成校验值

            // GetCRC skips the final two bytes, so the recomputed value covers only the reply
            // body. It is compared with the two trailing bytes, low byte first.
            if ((CRC[0] == receivdData[receivdData.Length - 2]) && (CRC[1] == receivdData[receivdData.Length - 1]))
                return true;
            else
                return false;
        }

        private bool CheckCRC(byte[] receivedData)
        {
            // Performs the same check as Checkcrc.
            byte[] CRC = new byte[2];                                           //存放校验值
            GetCRC(ref CRC, receivedData);
            if ((CRC[0] == receivedData[receivedData.Length - 2]) && (CRC[1] == receivedData[receivedData.Length - 1]))
            {
                return true;
            }
            else return false;
        }

        #region 读数据函数
        /// <summary>
        /// 读保持寄存器(0x03)有符号读取
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <param name="registerAddr">寄存器首地址</param>
        /// <param name="numberToRead">寄存器个数</param>
        /// <param name="values">返回值</param>
        /// <returns>是否成功</returns>
        public bool Short_Read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref short[] values)
        {
            byte[] sendDate = new byte[8];
            // A 0x03 reply is address, function, byte count, two bytes per register and a two-byte
            // CRC, so it is 5 + 2n bytes; for n = 3 that is 11. The values array must hold at
            // least numberToRead items. With numberToRead 0 a 5-byte reply is expected and nothing
            // is written to values.
            byte[] datareceived = new byte[5 + 2 * numberToRead];
            // With the threshold equal to the full reply length, the flag normally means the whole
            // reply is already buffered when the wait ends.
            sp.ReceivedBytesThreshold = datareceived.Length;                   //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            if (sp.IsOpen)
            {
                // Discarding first drops leftover bytes from an earlier exchange, so they cannot
                // be read as the start of this reply.
                sp.DiscardInBuffer();                                           //丢弃来自串口驱动程序的接收缓冲区的数据   
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据

                BuildSendData(ref sendDate, deviceAddr, FunRead, registerAddr, numberToRead);                             //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    // The wait is a loop that re-reads the clock without sleeping until the flag
                    // is set or 1500 ms pass. On timeout the method returns before reading any
                    // bytes.
                    time = DateTime.Now.AddMilliseconds(1500);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时";
                            return false;
                        }
                    }
                    // Clearing the flag before reading readies it for the next exchange. The reply
                    // bytes are then pulled synchronously.
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);                     //读取数据 
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;//写数据时异常
                    return false;
                }
                // Acceptance rests on the CRC alone. The reply's address, function code and byte
                // count are not compared with the request.
                if (Checkcrc(datareceived))                                 //校验正确
                {
                    for (int i = 0; i < numberToRead; i++)
                    {
                        // Data starts at index 3, after address, function and byte count. Register
                        // i is byte 3+2i (high) and byte 4+2i (low). The shifted high byte is cast
                        // to short, so 0xFF and 0x38 give -256 + 56 = -200, the two's-complement
                        // value of 0xFF38.
                        values[i] = (short)(datareceived[2 * i + 3] << 8);
                        values[i] += (short)(datareceived[2 * i + 4]); //重组数据
                    }
                    return true;
                }
                else
                {
                    SpStatus = "数据接受错误";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开";
                return false;
            }
        }

        /// <summary>
        /// 读保持寄存器(0x03)
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <param name="registerAddr">寄存器地址</param>
        /// <param name="numberToRead">寄存器个数</param>
        /// <param name="values">返回值</param>
        public bool Read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref ushort[] values)
        {
            // Runs the same exchange as Short_Read with a 1500 ms wait, but keeps each register
            // unsigned, so bytes 0xFF 0x38 give 65336.
            byte[] sendDate = new byte[8];
            byte[] datareceived = new byte[5 + 2 * numberToRead];
            sp.ReceivedBytesThreshold = datareceived.Length;                   //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                                           //丢弃来自串口驱动程序的接收缓冲区的数据   
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据

                BuildSendDate(ref sendDate, deviceAddr, FunRead, registerAddr, numberToRead);                             //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    time = DateTime.Now.AddMilliseconds(1500);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);                     //读取数据 
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;//写数据时异常
                    return false;
                }
                if (Checkcrc(datareceived))                                 //校验正确
                {
                    for (int i = 0; i < numberToRead; i++)
                    {
                        // Register i is high byte 3+2i and low byte 4+2i. For n = 2, the 9-byte
                        // reply 01 03 04 00 0A 01 F4 followed by the CRC yields 10 and 500.
                        values[i] = (ushort)(datareceived[2 * i + 3] << 8);
                        values[i] += (ushort)(datareceived[2 * i + 4]); //重组数据
                    }
                    return true;
                }
                else
                {
                    SpStatus = "数据接受错误";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开";
                return false;
            }
        }

        /// <summary>
        /// 读保持寄存器(0x03h不变化接收字节个数) 
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <param name="registerAddr">寄存器地址</param>
        /// <param name="numberToRead">读取个数</param>
        /// <param name="values">返回值</param>
        public bool AMC16Z_DETT_Read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref byte[] values)
        {
            byte[] sendDate = new byte[8];
            // Here numberToRead counts bytes, not registers. The reply is 5 + numberToRead bytes
            // and the request asks for numberToRead / 2 registers, so for 4 bytes 2 registers are
            // requested and a 9-byte reply is expected.
            byte[] datareceived = new byte[5 + numberToRead];
            sp.ReceivedBytesThreshold = datareceived.Length;                   //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                                           //丢弃来自串口驱动程序的接收缓冲区的数据   
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据

                BuildSendData(ref sendDate, deviceAddr, FunRead, registerAddr, (ushort)(numberToRead / 2));                             //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    // Allows only 800 ms for the reply flag, less than the 1500 ms of Read.
                    time = DateTime.Now.AddMilliseconds(800);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时！";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceviedData(ref datareceived);                     //读取数据 
                }

                catch (Exception e)
                {
                    SpStatus = e.Message;//写数据时异常
                    return false;
                }
                if (CheckCRC(datareceived))                                 //校验正确
                {
                    for (int i = 0; i < numberToRead; i++)
                    {
                        // Payload bytes are copied raw in wire order from index 3. The values
                        // array must hold numberToRead bytes, and combining them into numbers is
                        // left to the caller.
                        values[i] = datareceived[i + 3];
                    }
                    return true;
                }
                else
                {
                    SpStatus = "数据接收错误！";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开！";
                return false;
            }
        }

        /// <summary>
        /// 读离散输入(0x02h)
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <param name="registerAddr">寄存器地址</param>
        /// <param name="numberToRead">寄存器个数</param>
        /// <param name="values">返回值</param>
        public bool Read_DI(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref ushort[] values)
        {
            byte[] sendDate = new byte[8];
            // Each ushort in values stands for 16 inputs: the request asks for numberToRead * 16
            // inputs and the reply is expected to carry 2 * numberToRead data bytes. For
            // numberToRead = 2, 32 inputs are requested and a 9-byte reply is awaited. The product
            // is cast to ushort, so counts above 4095 wrap.
            byte[] datareceived = new byte[5 + numberToRead * 2];
            sp.ReceivedBytesThreshold = datareceived.Length; //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer(); //丢弃来自串口驱动程序的接收缓冲区的数据   
                sp.DiscardOutBuffer(); //丢弃来自串口驱动程序的传输缓冲区的数据

                BuildSendDate(ref sendDate, deviceAddr, FunReadDI, registerAddr, (ushort)(numberToRead * 16));
                //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length); //写数据

                    time = DateTime.Now.AddMilliseconds(1500);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived); //读取数据 
                }
                catch (Exception e)
                {
                    SpStatus = e.Message; //写数据时异常
                    return false;
                }
                if (Checkcrc(datareceived)) //校验正确
                {
                    for (int i = 0; i < numberToRead; i++)
                    {
                        // Two reply bytes form one ushort with the earlier byte in the high half,
                        // so bytes 0x05 0x80 give 0x0580.
                        values[i] = (ushort)(datareceived[2 * i + 3] << 8);
                        values[i] += (ushort)(datareceived[2 * i + 4]); //重组数据
                    }
                    return true;
                }
                else
                {
                    SpStatus = "数据接受错误";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开";
                return false;
            }
        }
        #endregion

        #region 写数据函数
        /// <summary>
        /// 读取继电器状态(AMC特用)
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <returns>继电器状态，失败时为"fail"</returns>
        public string ReadDo(byte deviceAddr)
        {
            // Sends a 12-byte frame: address, function 0x11, eight fixed bytes, then the CRC in
            // the last two slots, which GetCRC leaves out, so the CRC covers the first ten. The
            // reply is expected to be exactly 15 bytes.
            byte[] sendDate = new byte[12];
            byte[] ctr = new byte[2];                                           
            byte[] datareceived = new byte[15]; 
            sp.ReceivedBytesThreshold = datareceived.Length;                    //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();                                      
            sendDate[0] = deviceAddr;
            sendDate[1] = 0x11;
            sendDate[2] = 0xfe;
            sendDate[3] = 0xdc;
            sendDate[4] = 0xba;
            sendDate[5] = 0x98;
            sendDate[6] = 0x76;
            sendDate[7] = 0x54;
            sendDate[8] = 0x32;
            sendDate[9] = 0x10;

            GetCRC(ref ctr, sendDate);                                          //计算校验值
            sendDate[10] = ctr[0];                                              //校验值赋到待发送数据末位
            sendDate[11] = ctr[1];

            // Unlike the other exchanges there is no IsOpen test. On a closed port the buffer
            // discard throws, and the catch returns "fail" with the exception message in SpStatus.
            try
            {
                sp.DiscardInBuffer();                                              //丢弃来自串口驱动程序的接收缓冲区的数据
                sp.DiscardOutBuffer();                                              //丢弃来自串口驱动程序的传输缓冲区的数据
                sp.Write(sendDate, 0, 12);                                      //写数据

                // Allows up to 1000 ms for the 15-byte reply.
                time = DateTime.Now.AddMilliseconds(1000);
                while (!Isreceived)
                {
                    if (DateTime.Now > time)
                    {
                        SpStatus = "数据写入超时";
                        return "fail";
                    }
                }
                Isreceived = false;
                GetReceviedData(ref datareceived);                                       //读取串口反馈数据       
            }
            catch (Exception e)
            {
                SpStatus = e.Message;
                return "fail";
            }
            if (CheckCRC(datareceived))                                         //校验正确
            {
                SpStatus = "写入成功";
                // Bytes 3 and 4 form a big-endian 16-bit value returned as decimal text, so 0x01
                // 0x02 gives "258". Callers tell failure from data by the literal "fail".
                return (Convert.ToUInt16(datareceived[3]) << 8 | Convert.ToUInt16(datareceived[4])).ToString();
            }
            else
            {
                SpStatus = "写入失败";
                return "fail";
            }
        }
        /// <summary>
        /// 读取无符号数据
        /// </summary>
        public bool ACR10R_read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref byte[] values)
        {
            byte[] sendDate = new byte[8];
            // Follows the same byte-count contract as AMC16Z_DETT_Read: a reply of 5 +
            // numberToRead bytes, numberToRead / 2 registers requested, raw bytes copied from
            // index 3, and an 800 ms wait.
            byte[] datareceived = new byte[5 + numberToRead];
            sp.ReceivedBytesThreshold = datareceived.Length;                   //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                                           //丢弃来自串口驱动程序的接收缓冲区的数据   
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据

                BuildSendDate(ref sendDate, deviceAddr, FunRead, registerAddr, (ushort)(numberToRead / 2));                             //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    time = DateTime.Now.AddMilliseconds(800);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时！";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);                     //读取数据 
                }

                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))                                 //校验正确
                {
                    for (int i = 0; i < numberToRead; i++)
                    {
                        values[i] = datareceived[i + 3];
                    }
                    return true;
                }
                else
                {
                    SpStatus = "数据接收错误！";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开！";
                return false;
            }
        }
        
        /// <summary>
        /// 可写入数据，写入单个值
        /// </summary>
        public bool ADL100_Write(byte deviceAddr, ushort registerAddr, ushort numberToWrite, ushort[] values)
        {
            if (sp.IsOpen)                                                      //端口已打开
            {
                sp.DiscardInBuffer();                                          //丢弃来自串口驱动程序的接收缓冲区的数据  
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据
                // A write frame is address, function, start register, register count, byte count,
                // data and CRC, so it is 9 + 2n bytes. For n = 2 that is 13 bytes, with data at 7
                // to 10 and the CRC at 11 and 12.
                byte[] sendDate = new byte[9 + 2 * numberToWrite];
                // The acknowledgement is taken as 8 bytes, and only its CRC is checked. The echoed
                // register and count are not compared with the request.
                byte[] datareceived = new byte[8];
                DateTime time = new DateTime();
                sp.ReceivedBytesThreshold = datareceived.Length;                //字节进入缓冲区前会引发DataReceived事件
                // The byte count is 2n cast to a byte, so n above 127 wraps; 128 registers would
                // send 0.
                sendDate[6] = (byte)(2 * numberToWrite);
                // Data must be placed before BuildSendDate runs, because the CRC it computes
                // covers these bytes. Each value goes high byte first, and values must hold at
                // least numberToWrite items.
                for (int i = 0; i < numberToWrite; i++)
                {
                    sendDate[7 + 2 * i] = (byte)(values[i] >> 8);
                    sendDate[8 + 2 * i] = (byte)values[i];
                }

                // The function byte here is FunWrite1. The header fields overwrite only bytes 0 to
                // 5, leaving the byte count and data in place.
                BuildSendDate(ref sendDate, deviceAddr, FunWrite1, registerAddr, numberToWrite); //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    // Allows up to 2000 ms for the acknowledgement.
                    time = DateTime.Now.AddMilliseconds(2000);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);                         //读取串口反馈数据       
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))                                 //校验正确
                {
                    SpStatus = "写入成功";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败";
                    return false;
                }
            }
            else
            {
                SpStatus = "串口未打开";
                return false;
            }
        }

        /// <summary>
        /// 可写入数据，写入单个值
        /// </summary>
        public bool Write(byte deviceAddr, ushort registerAddr, ushort numberToWrite, ushort[] values)
        {
            if (sp.IsOpen)                                                      //端口已打开
            {
                sp.DiscardInBuffer();                                          //丢弃来自串口驱动程序的接收缓冲区的数据  
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据
                // Uses the same frame and reply handling as ADL100_Write, but with function byte
                // FunWrite and a wait of up to 9000 ms for the 8-byte acknowledgement.
                byte[] sendDate = new byte[9 + 2 * numberToWrite];
                byte[] datareceived = new byte[8];
                DateTime time = new DateTime();
                sp.ReceivedBytesThreshold = datareceived.Length;                //字节进入缓冲区前会引发DataReceived事件
                sendDate[6] = (byte)(2 * numberToWrite);
                for (int i = 0; i < numberToWrite; i++)
                {
                    sendDate[7 + 2 * i] = (byte)(values[i] >> 8);
                    sendDate[8 + 2 * i] = (byte)values[i];
                }

                BuildSendDate(ref sendDate, deviceAddr, FunWrite, registerAddr, numberToWrite); //发送数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                    //写数据

                    time = DateTime.Now.AddMilliseconds(9000);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);                         //读取串口反馈数据       
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))                                 //校验正确
                {
                    SpStatus = "写入成功";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败";
                    return false;
                }
            }
            else
            {
                SpStatus = "串口未打开";
                return false;
            }
        }

        /// <summary>
        /// 可写入参数，写入单个值（用于AMC）
        /// </summary>
        /// <param name="deviceAddr">设备地址</param>
        /// <param name="registerAddr">寄存器地址</param>
        /// <param name="numberToWrite">待写数据长度</param>
        /// <param name="values">待写数组</param>
        /// <returns>成功与否</returns>
        public bool AMC16Z_DETT_Write(byte deviceAddr, ushort registerAddr, ushort numberToWrite, ushort[] values)
        {
            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                                           //丢弃来自串口驱动程序的接收缓冲区的数据  
                sp.DiscardOutBuffer();                                          //丢弃来自串口驱动程序的传输缓冲区的数据

                byte[] sendDate = new byte[9 + 2 * numberToWrite];              //总长度=设备地址+功能码+寄存器首地址+待写寄存器长度+待写寄存器值+校验值
                byte[] datareceived = new byte[8];                              //AMC返回数据长度
                DateTime time = new DateTime();

                sp.ReceivedBytesThreshold = datareceived.Length;                //字节进入缓冲区前会引发串口DataReceived事件

                sendDate[6] = (byte)(2 * numberToWrite);                        //AMC实际字节数=2*待写寄存器个数
                for (int i = 0; i < numberToWrite; i++)                         //逐个写数
                {
                    sendDate[7 + 2 * i] = (byte)(values[i] >> 8);
                    sendDate[8 + 2 * i] = (byte)values[i];
                }
                // Uses AMC16_DETT_FunWrite and BuildSendData, so the bytes sent match Write for
                // the same arguments. Only the wait differs, up to 1000 ms here.
                BuildSendData(ref sendDate, deviceAddr, AMC16_DETT_FunWrite, registerAddr, numberToWrite);             //发送ModBus数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);                     //发送数据

                    time = DateTime.Now.AddMilliseconds(1000);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时！";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceviedData(ref datareceived);                         //读取串口反馈数据       
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (CheckCRC(datareceived))                                 //校验正确
                {
                    SpStatus = "写入成功！";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败！";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开！";
                return false;
            }
        }


        //写预设(二次额定值)
        public bool WriteNbr2(byte deviceAddr, ref byte[] values)
        {
            byte[] ctr = new byte[2];
            byte[] sendData = new byte[6];
            byte[] datareceived = new byte[6];
            sp.ReceivedBytesThreshold = datareceived.Length;        //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
            DateTime time = new DateTime();

            // The frame is six bytes: a constant 0x01, the fixed bytes 0xBB and 0x55, one byte
            // taken from values[0], then the CRC. Beyond that first byte, values is only read,
            // never changed.
            sendData[0] = 0x01;
            sendData[1] = 0xBB;
            sendData[2] = 0x55;
            // This runs before the IsOpen test and outside any try, so an empty values array
            // throws here instead of returning false.
            sendData[3] = values[0];
            // GetCRC covers the first four bytes, skipping slots 4 and 5, which are still zero at
            // this point.
            GetCRC(ref ctr, sendData);
            sendData[4] = ctr[0];
            sendData[5] = ctr[1];

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                               //丢弃来自串口驱动程序的接收缓冲区的数据	    
                sp.DiscardOutBuffer();                              //丢弃来自串口驱动程序的传输缓冲区的数据

                try
                {
                    sp.Write(sendData, 0, sendData.Length);

                    // Allows up to 12000 ms for the reply, which is taken as 6 bytes and accepted
                    // on its CRC alone.
                    time = DateTime.Now.AddMilliseconds(12000);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时！";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceviedData(ref datareceived);
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (CheckCRC(datareceived))                         //校验正确
                {
                    return true;
                }
                else
                {
                    SpStatus = "数据接收错误！";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开！";
                return false;
            }
        }

        //写点表
        public bool Writecheck(byte[] values, ref ushort[] buff)
        {
            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                               //丢弃来自串口驱动程序的接收缓冲区的数据	    
                sp.DiscardOutBuffer();                              //丢弃来自串口驱动程序的传输缓冲区的数据

                byte[] ctr = new byte[2];
                // Here values is the complete frame without its CRC. It is copied into a buffer
                // two bytes longer, so the caller's array stays unchanged, and the CRC goes into
                // the two extra slots. For a 6-byte frame the buffer is 8 bytes, with the CRC at 6
                // and 7. An empty values array sends only the two CRC bytes of the initial
                // register value.
                byte[] SendBuff = new byte[values.Length + 2];
                byte[] datareceived = new byte[8];
                sp.ReceivedBytesThreshold = datareceived.Length;    //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
                DateTime time = new DateTime();

                for (int i = 0; i < values.Length; i++) SendBuff[i] = values[i];
                GetCRC(ref ctr, SendBuff);
                SendBuff[values.Length] = ctr[0];
                SendBuff[values.Length + 1] = ctr[1];

                try
                {
                    sp.Write(SendBuff, 0, SendBuff.Length);
                    // Allows up to 3000 ms for the 8-byte reply.
                    time = DateTime.Now.AddMilliseconds(3000);
                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))
                {
                    // The whole 8-byte reply, header and CRC included, is split into four
                    // big-endian words. For example, 01 06 00 20 00 05 c1 c2 gives 0x0106, 0x0020,
                    // 0x0005 and c1 c2 as the last word. The buff array must hold at least four
                    // items.
                    for (int i = 0; i < 4; i++)
                    {
                        buff[i] = datareceived[2 * i];
                        buff[i] <<= 8;
                        buff[i] += datareceived[2 * i + 1];
                    }
                    SpStatus = "写入成功";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败";
                    return false;
                }
            }
            else
            {
                SpStatus = "串口未打开";
                return false;
            }
        }

        //写预设(默认一次额定值)
        public bool WriteNbr(byte deviceAddr, ref byte[] values)
        {
            byte[] ctr = new byte[2];
            byte[] sendDate = new byte[6];
            byte[] datareceived = new byte[6];
            sp.ReceivedBytesThreshold = datareceived.Length;       //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数

            DateTime time = new DateTime();

            // Builds the same six-byte frame as WriteNbr2 and handles the reply the same way; only
            // the wait differs, up to 15000 ms.
            sendDate[0] = 0x01;
            sendDate[1] = 0xBB;
            sendDate[2] = 0x55;
            sendDate[3] = values[0];
            GetCRC(ref ctr, sendDate);
            sendDate[4] = ctr[0];
            sendDate[5] = ctr[1];

            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                               //丢弃来自串口驱动程序的接收缓冲区的数据	    
                sp.DiscardOutBuffer();                              //丢弃来自串口驱动程序的传输缓冲区的数据
                try
                {
                    sp.Write(sendDate, 0, sendDate.Length);

                    time = DateTime.Now.AddMilliseconds(15000);

                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据读取超时！";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceviedData(ref datareceived);
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (CheckCRC(datareceived))                         //校验正确
                {
                    return true;
                }
                else
                {
                    SpStatus = "数据接收错误！";
                    return false;
                }
            }
            else
            {
                SpStatus = "端口未打开！";
                return false;
            }
        }

        /// <summary>
        /// Works like Writecheck, appending the CRC and splitting the reply into four words, but
        /// waits only up to 800 ms.
        /// </summary>
        public bool Write_pri(byte[] values, ref ushort[] buff)
        {
            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                               //丢弃来自串口驱动程序的接收缓冲区的数据	    
                sp.DiscardOutBuffer();                              //丢弃来自串口驱动程序的传输缓冲区的数据

                byte[] ctr = new byte[2];
                byte[] SendBuff = new byte[values.Length + 2];
                byte[] datareceived = new byte[8];
                sp.ReceivedBytesThreshold = datareceived.Length;     //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
                DateTime time = new DateTime();
                for (int i = 0; i < values.Length; i++) SendBuff[i] = values[i];
                GetCRC(ref ctr, SendBuff);
                SendBuff[values.Length] = ctr[0];
                SendBuff[values.Length + 1] = ctr[1];

                try
                {
                    sp.Write(SendBuff, 0, SendBuff.Length);
                    time = DateTime.Now.AddMilliseconds(800);
                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        buff[i] = datareceived[2 * i];
                        buff[i] <<= 8;
                        buff[i] += datareceived[2 * i + 1];
                    }
                    SpStatus = "写入成功";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败";
                    return false;
                }
            }
            else
            {
                SpStatus = "串口未打开";
                return false;
            }
        }

        /// <summary>
        /// Sends values exactly as given with no CRC appended, so the caller's array must already
        /// end in its CRC. The 8-byte reply is checked and split into four words as in Writecheck,
        /// with an 800 ms wait.
        /// </summary>
        public bool Write_only(byte[] values, ref ushort[] buff)
        {
            if (sp.IsOpen)
            {
                sp.DiscardInBuffer();                               //丢弃来自串口驱动程序的接收缓冲区的数据	    
                sp.DiscardOutBuffer();                              //丢弃来自串口驱动程序的传输缓冲区的数据

                byte[] SendBuff = new byte[values.Length];
                byte[] datareceived = new byte[8];
                sp.ReceivedBytesThreshold = datareceived.Length;    //设置引发DataReceived事件的以字节为单位的进入缓冲区的字节数
                DateTime time = new DateTime();
                for (int i = 0; i < values.Length; i++) SendBuff[i] = values[i];
                try
                {
                    sp.Write(SendBuff, 0, SendBuff.Length);
                    time = DateTime.Now.AddMilliseconds(800);
                    while (!Isreceived)
                    {
                        if (DateTime.Now > time)
                        {
                            SpStatus = "数据写入超时";
                            return false;
                        }
                    }
                    Isreceived = false;
                    GetReceivedDate(ref datareceived);
                }
                catch (Exception e)
                {
                    SpStatus = e.Message;
                    return false;
                }
                if (Checkcrc(datareceived))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        buff[i] = datareceived[2 * i];
                        buff[i] <<= 8;
                        buff[i] += datareceived[2 * i + 1];
                    }
                    SpStatus = "写入成功";
                    return true;
                }
                else
                {
                    SpStatus = "写入失败";
                    return false;
                }
            }
            else
            {
                SpStatus = "串口未打开";
                return false;
            }
        }

        #endregion



    }
}
