/*
 * Talks Modbus TCP to one device over a single socket. The constructor connects and starts a
 * polling thread, and TcpReceive (function 03), TcpSend (function 16) and TcpSendCab build request
 * frames that all go through SendReceive. For each exchange, SendReceive takes the _isUsing flag
 * through Waiting, so the polling thread and other callers take turns on the socket. It then
 * flushes stale bytes with GetWholeData and waits for the reply. While TCPIsSingleSet is false,
 * RunReceive_ARTU100 walks a fixed cycle of register reads for the group chosen by sel_num and
 * copies each result into the matching public buffer_ARTU100_ array. In that thread, failures
 * surface as read_failed and modbus_tcp_link_error rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace multiple_meter
{
    public class Modbus_Tcp
    {
        /// <summary>
        /// The socket is shared by the polling thread and every caller of the send and receive
        /// methods; only the _isUsing flag taken in Waiting keeps their exchanges apart.
        /// </summary>
        public Socket sock;
        private Thread threadTCP;
        public Socket Sock
        {
            get { return sock; }
            set { sock = value; }
        }
        /// <summary>
        /// When true, which is the default, RunReceive_ARTU100 only sleeps and sends nothing; set
        /// it to false to start the polling cycle.
        /// </summary>
        public Boolean TCPIsSingleSet
        {
            get { return _isSingleSet; }
            set { _isSingleSet = value; }
        }

        /// <summary>
        /// Busy flag for the socket: Waiting sets it under lock(this) and SendReceive clears it in
        /// finally, so it stays set for exactly one request and reply.
        /// </summary>
        protected Boolean _isUsing = false;
        private Boolean _isSingleSet = true;
        /// <summary>
        /// Set when the constructor fails to connect or the polling thread gets a SocketException;
        /// nothing in this class clears it.
        /// </summary>
        public bool modbus_tcp_link_error = false;
        /// <summary>
        /// switch_read and sel_num together request a new group: the polling thread reads sel_num
        /// only while switch_read is true, then clears switch_read.
        /// </summary>
        public bool switch_read = false;
        public int sel_num = 0;
        /// <summary>
        /// Unit identifier written as byte 6 of every frame built by TcpReceive and TcpSend;
        /// TcpSendCab takes it from its caller's data instead.
        /// </summary>
        public byte TCPaddr = 1;
        /// <summary>
        /// Picks which 25-register block of the event area step 112 reads, starting at 0xD000 +
        /// record_num * 25.
        /// </summary>
        public int record_num = 0;
        /// <summary>
        /// Counts reply timeouts and socket errors while polling.
        /// </summary>
        public int read_failed = 0;
        //ARTU
        public UInt16[] buffer_ARTU100_tran = new UInt16[7];
        /// <summary>
        /// Each of these arrays, like buffer_ARTU100_tran above, is filled by one step of
        /// RunReceive_ARTU100 and sized to the count that step reads. buffer_ARTU100_module_style
        /// (12) is written by the last step of every group; group 0 writes only its first 8
        /// entries.
        /// </summary>
        public UInt16[] buffer_ARTU100_time = new UInt16[3];
        public UInt16[] buffer_ARTU100_internet = new UInt16[10];
        public UInt16[] buffer_ARTU100_DO_statue = new UInt16[4];
        public UInt16[] buffer_ARTU100_DO_continue_time = new UInt16[56];
        public UInt16[] buffer_ARTU100_DI_statue = new UInt16[6];
        public UInt16[] buffer_ARTU100_DI_Input_1 = new UInt16[86];
        public UInt16[] buffer_ARTU100_DI_Input_2 = new UInt16[76];
        public UInt16[] buffer_ARTU100_DI_other = new UInt16[1];
        public UInt16[] buffer_ARTU100_DI_Shake_off_1 = new UInt16[86];
        public UInt16[] buffer_ARTU100_DI_Shake_off_2 = new UInt16[86];
        public UInt16[] buffer_ARTU100_AI = new UInt16[32];
        public UInt16[] buffer_ARTU100_AI_set = new UInt16[96];
        public UInt16[] buffer_ARTU100_AI_Fact = new UInt16[32];
        public UInt16[] buffer_ARTU100_AO = new UInt16[12];
        public UInt16[] buffer_ARTU100_AO_set = new UInt16[36];
        public UInt16[] buffer_ARTU100_debug_info = new UInt16[40];
        public UInt16[] buffer_ARTU100_Event_record = new UInt16[25];
        public UInt16[] buffer_ARTU100_Event_record_count = new UInt16[1];
        public UInt16[] buffer_ARTU100_module_style = new UInt16[12];


        /// <summary>
        /// buf is the IPv4 address bytes. The polling thread is started only after Connect
        /// succeeds; on failure modbus_tcp_link_error is set and the socket closed.
        /// </summary>
        public Modbus_Tcp(byte[] buf, int port)
        {
            try
            {
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPAddress ipAddr = new IPAddress(buf);
                EndPoint endPoint = new IPEndPoint(ipAddr, port);
                sock.Connect(endPoint);

                // The thread is a foreground thread by default and its loop never ends, so it
                // keeps the process alive on its own.
                threadTCP = new Thread(RunReceive_ARTU100);
                threadTCP.Start();

            }
            catch (Exception)
            {
                modbus_tcp_link_error = true;
                sock.Close();
            }
        }
        /// <summary>
        /// Drains and returns every byte already queued on the socket, or an empty array when none
        /// is; it never waits for data to arrive first.
        /// </summary>
        public byte[] GetWholeData()
        {
            if (sock.Available == 0)
            {
                return new byte[0];
            }
            else
            {
                List<byte> lst_data = new List<byte>();
                while (true)
                {
                    if (sock.Available == 0) break;
                    byte[] buffer = new byte[sock.Available];
                    int iReceive = sock.Receive(buffer);
                    if (iReceive == 0)
                    {
                        break;
                    }
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        lst_data.Add(buffer[i]);
                    }
                    // Waiting 100 ms before checking Available again lets a reply that arrives in
                    // several segments be taken whole; the loop ends only after a 100 ms gap with
                    // nothing queued.
                    Thread.Sleep(100);
                }
                return lst_data.ToArray();
            }
        }
        /// <summary>
        /// Reads num holding registers (function 03) starting at addr. Returns an empty array when
        /// the reply is shorter than num registers, as a timeout or an exception reply is.
        /// </summary>
        public UInt16[] TcpReceive(UInt16 addr, int num)
        {
            // MBAP header: transaction id (bytes 0-1) and protocol id (2-3) are zero, and the
            // length (4-5) counts the 6 bytes that follow: unit id, function code, start address
            // and register count. Each 16-bit value is big-endian.
            byte[] bfCmd = new byte[12];
            bfCmd[0] = 0x00;//mdb header
            bfCmd[1] = 0x00;
            bfCmd[2] = 0x00;
            bfCmd[3] = 0x00;
            bfCmd[4] = 0x00;
            bfCmd[5] = 0x06;
            bfCmd[6] = TCPaddr;// device address
            bfCmd[7] = 0x03;//Receive 03

            bfCmd[8] = (byte)(addr >> 8);
            bfCmd[9] = (byte)(addr);
            bfCmd[10] = (byte)(num >> 8);
            bfCmd[11] = (byte)num;

            byte[] buf = SendReceive(bfCmd);
            // A normal reply is the 7-byte MBAP header, the function code, a byte count and 2
            // bytes per register; for num = 8 that is 9 + 16 = 25 bytes. An exception reply is 9
            // bytes and a timeout 0, both below this bound for num >= 1.
            if (buf.Length < 9 + 2 * num)
            {
                return new UInt16[0];
            }

            byte[] data = new byte[buf.Length - 9];
            Array.Copy(buf, 9, data, 0, data.Length);

            UInt16[] pData = new UInt16[num];
            for (int i = 0; i < num; i++)
            {
                // Registers are big-endian: bytes 0x12, 0x34 give 0x1234.
                pData[i] = (UInt16)(data[2 * i] << 8 | data[2 * i + 1]);
            }
            return pData;
        }
        public Boolean TcpSend(UInt16 addr, UInt16[] data, int num)
        {
            // The frame is the 7-byte MBAP header, the function code, the start address, the
            // register count, a byte count and 2 bytes per register: 13 + 2 * num bytes, so num =
            // 2 gives 17.
            byte[] bfCmd = new byte[13 + 2 * num];
            bfCmd[0] = 0x00;
            bfCmd[1] = 0x00;
            bfCmd[2] = 0x00;
            bfCmd[3] = 0x00;
            bfCmd[4] = 0x00;
            // The length counts unit id, function, address, count, byte count and data, 7 + 2 *
            // num. Byte 4 stays zero, so the field holds the full length only while num <= 124.
            bfCmd[5] = (byte)(2 * num + 7);
            bfCmd[6] = TCPaddr;
            bfCmd[7] = 0x10;

            bfCmd[8] = (byte)(addr >> 8);
            bfCmd[9] = (byte)(addr);
            bfCmd[10] = (byte)(num >> 8);
            bfCmd[11] = (byte)num;
            bfCmd[12] = (byte)(num * 2);

            for (int i = 0; i < num; i++)
            {
                bfCmd[13 + 2 * i] = (byte)(data[i] >> 8);
                bfCmd[14 + 2 * i] = (byte)(data[i]);
            }
            byte[] buf = SendReceive(bfCmd);
            // A function 16 reply echoes the address and count after the header, 12 bytes in all;
            // an exception reply (9 bytes) or a timeout (0 bytes) returns false.
            if (buf.Length != 12)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends a caller-built PDU wrapped in an MBAP header whose only length byte is
        /// data.Length, so data must be at most 255 bytes and must begin with the unit id. It
        /// reports success only for a 12-byte reply, the size of a write acknowledgement such as
        /// function 16's.
        /// </summary>
        public bool TcpSendCab(byte[] data)
        {
            byte[] bfCmd = new byte[6 + data.Length];
            bfCmd[0] = 0x00;
            bfCmd[1] = 0x00;
            bfCmd[2] = 0x00;
            bfCmd[3] = 0x00;
            bfCmd[4] = 0x00;
            bfCmd[5] = (byte)data.Length;
            for (int i = 0; i < data.Length; i++)
            {
                bfCmd[6 + i] = data[i];
            }
            byte[] buf = SendReceive(bfCmd);
            if (buf.Length != 12)
            {
                return false;
            }
            return true;
        }
        public byte[] SendReceive(byte[] buffer)
        {
            try
            {
                // Waiting sits inside the try so that the finally clears _isUsing on every exit,
                // including a failed Send.
                Waiting();
                // Every request uses transaction id 0, so replies can't be told apart by id.
                // Discarding bytes left from an earlier exchange, such as a reply that came after
                // its 5 s timeout, keeps them from being read as this reply.
                GetWholeData();
                if (sock.Send(buffer) <= 0)
                {
                    throw new Exception("未能正确发送命令！");
                }

                byte[] recBuffer = new byte[1024];
                List<byte> lst_data = new List<byte>();
                // Checks Available every 100 ms for up to 50 tries, about 5 s. The first check
                // comes only after one sleep, so each exchange takes at least 100 ms.
                for (int i = 0; i < 50; i++)
                {
                    Thread.Sleep(100);
                    if (sock.Available != 0) break;
                    else
                    {
                        if (i == 49)
                        {
                            read_failed++;
                            return new byte[0];
                        }
                    }
                }
                // A Receive of at most 1024 bytes, then the later segments of the reply, up to the
                // length its MBAP header gives, waiting up to 5 s more.
                int LenOfRec = sock.Receive(recBuffer);
                for (int i = 0; i < 50 && (LenOfRec < 6 || LenOfRec < 6 + (recBuffer[4] << 8 | recBuffer[5])); i++)
                {
                    Thread.Sleep(100);
                    if (sock.Available != 0) LenOfRec += sock.Receive(recBuffer, LenOfRec, recBuffer.Length - LenOfRec, SocketFlags.None);
                }
                for (int i = 0; i < LenOfRec; i++) lst_data.Add(recBuffer[i]);
                byte[] buf = lst_data.ToArray();
                return buf;
            }
            finally
            {
                _isUsing = false;
            }
        }
        /// <summary>
        /// Waits in steps of 50 ms for the other user to finish, then takes the flag; the test and
        /// the take are one step under a lock, so two users never hold it together.
        /// </summary>
        public void Waiting()
        {
            while (true)
            {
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
        /// Runs for the life of the thread; each pass does at most one register read and then
        /// sleeps 100 ms in finally. num holds the current step across passes. Each group is a
        /// cycle of steps whose last step rereads 12 registers at 0x2000 into
        /// buffer_ARTU100_module_style; for example, group 16 goes 16, 17, 18, then back to 16.
        /// </summary>
        private void RunReceive_ARTU100()
        {
            int num = 0;
            while (true)
            {
                try
                {
                    if (!_isSingleSet)
                    {
                        int rec_num = 0;
                        UInt16 start_addr = 0;
                        if (switch_read)
                        {
                            // sel_num picks the first step of a group: 3 maps to 64 and 4 to 48, 5
                            // to 7 all map to 80, and any other value leaves the current step in
                            // place.
                            switch (sel_num)
                            {
                                case 0: num = 0; break;
                                case 1: num = 16; break;
                                case 2: num = 32; break;
                                case 4: num = 48; break;
                                case 3: num = 64; break;
                                case 5: num = 80; break;
                                case 6: num = 80; break;
                                case 7: num = 80; break;
                                case 8: num = 96; break;
                                case 9: num = 112; break;
                                default: break;
                            }
                            switch_read = false;
                        }
                        // Maps the step to its start register and count; step 0 is a one-step
                        // group that reads 8 registers at 0x2000 and repeats.
                        switch (num)
                        {
                            case 0: start_addr = 0x2000; rec_num = 8; break;
                            case 16: start_addr = 0x5000; rec_num = 4; break;
                            case 17: start_addr = 0x5300; rec_num = 56; break;
                            case 18: start_addr = 0x2000; rec_num = 12; break;
                            case 32: start_addr = 0x5010; rec_num = 6; break;
                            case 33: start_addr = 0x5600; rec_num = 86; break;
                            case 34: start_addr = 0x501A; rec_num = 1; break;
                            case 35: start_addr = 0x5100; rec_num = 86; break;
                            case 36: start_addr = 0x5200; rec_num = 86; break;
                            case 37: start_addr = 0x2000; rec_num = 12; break;
                            case 48: start_addr = 0x5080; rec_num = 32; break;
                            case 49: start_addr = 0x5500; rec_num = 96; break;
                            case 50: start_addr = 0x50C0; rec_num = 32; break;
                            case 51: start_addr = 0x2000; rec_num = 12; break;
                            case 64: start_addr = 0x50B0; rec_num = 12; break;
                            case 65: start_addr = 0x5400; rec_num = 36; break;
                            case 66: start_addr = 0x2000; rec_num = 12; break;
                            case 80: start_addr = 0x1000; rec_num = 7; break;
                            case 81: start_addr = 0x102C; rec_num = 3; break;
                            case 82: start_addr = 0x1450; rec_num = 10; break;
                            case 83: start_addr = 0x2000; rec_num = 12; break;
                            case 96: start_addr = 0xFF00; rec_num = 40; break;
                            case 97: start_addr = 0x2000; rec_num = 12; break;
                            // record_num = 2 gives 0xD000 + 50 = 0xD032.
                            case 112: start_addr = (UInt16)(0xD000 + record_num * 25); rec_num = 25; break;
                            case 113: start_addr = 0xDE00; rec_num = 1; break;
                            case 114: start_addr = 0x2000; rec_num = 12; break;
                            default: break;
                        }
                        // An empty result from a timeout or exception reply makes the copy below
                        // throw IndexOutOfRangeException, which the general catch swallows. num is
                        // then not advanced, so the same step is retried on the next pass.
                        UInt16[] buffer_read = TcpReceive(start_addr, rec_num);
                        // Copies the reply into the step's buffer and sets num to the next step in
                        // the group's cycle.
                        switch (num)
                        {
                            case 0:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 0;
                                break;
                            case 16:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DO_statue[i] = buffer_read[i];
                                num = 17;
                                break;
                            case 17:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DO_continue_time[i] = buffer_read[i];
                                num = 18;
                                break;
                            case 18:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 16;
                                break;
                            case 32:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DI_statue[i] = buffer_read[i];
                                num = 33;
                                break;
                            case 33:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DI_Input_1[i] = buffer_read[i];
                                num = 34;
                                break;
                            case 34:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DI_other[i] = buffer_read[i];
                                num = 35;
                                break;
                            case 35:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DI_Shake_off_1[i] = buffer_read[i];
                                num = 36;
                                break;
                            case 36:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_DI_Shake_off_2[i] = buffer_read[i];
                                num = 37;
                                break;
                            case 37:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 32;
                                break;
                            case 48:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_AI[i] = buffer_read[i];
                                num = 49;
                                break;
                            case 49:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_AI_set[i] = buffer_read[i];
                                num = 50;
                                break;
                            case 50:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_AI_Fact[i] = buffer_read[i];
                                num = 51;
                                break;
                            case 51:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 48;
                                break;
                            case 64:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_AO[i] = buffer_read[i];
                                num = 65;
                                break;
                            case 65:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_AO_set[i] = buffer_read[i];
                                num = 66;
                                break;
                            case 66:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 64;
                                break;
                            case 80:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_tran[i] = buffer_read[i];
                                num = 81;
                                break;
                            case 81:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_time[i] = buffer_read[i];
                                num = 82;
                                break;
                            case 82:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_internet[i] = buffer_read[i];
                                num = 83;
                                break;
                            case 83:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 80;
                                break;
                            case 96:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_debug_info[i] = buffer_read[i];
                                num = 97;
                                break;
                            case 97:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 96;
                                break;
                            case 112:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_Event_record[i] = buffer_read[i];
                                num = 113;
                                break;
                            case 113:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_Event_record_count[i] = buffer_read[i];
                                num = 114;
                                break;
                            case 114:
                                for (int i = 0; i < rec_num; i++) buffer_ARTU100_module_style[i] = buffer_read[i];
                                num = 112;
                                break;
                            default:
                                break;
                        }

                    }
                }
                // A send or receive that throws, as on a dropped link, marks the link and counts
                // as a failed read.
                catch (SocketException) { modbus_tcp_link_error = true; read_failed++; }
                catch (Exception) { }
                finally { Thread.Sleep(100); }
            }
        }
    }
}
