/*
 * Runs background polling of one device over the link object mb. The constructor maps Meter_style
 * to one RunReceive_* loop and starts it on threadR; that loop reads a fixed block of registers on
 * each pass and copies each successful block into a public array for other code to read. None of
 * the constructor's loops reads anything until IsSingleSet is set false, so the port can be opened
 * through the matching Mb_open* wrapper after construction; the device address is taken from addr
 * on every pass. Several loops take their next block from public selector fields, so outside code
 * steers them by writing the first step of a ring, and the loop then advances it. The public
 * one-off methods read on the caller's thread and report through SignThreadReadFinish and
 * SignThreadReadFailed, and the write wrappers forward to mb; all of them share mb, read_failed
 * and the arrays with the polling thread, and no lock is taken anywhere.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
namespace multiple_meter
{
    /// <summary>
    /// One instance serves one device connection. It owns the single mb object, so every open, read
    /// and write made through it goes over the same link. Its constructor always creates and starts
    /// a polling thread before returning, so the instance is never idle in the sense of having no
    /// thread; the thread only waits until IsSingleSet is cleared.
    /// </summary>
    public class Thread_auto
    {
        #region Threads 线程
        /// <summary>
        /// Holds the polling thread started by the constructor. The extra threads created by
        /// Thread_ZA_start, Thread_ZD_start and Thread_FAK_start are kept only in locals, so this
        /// is the only thread of the instance that other code can reach later, through ThreadR.
        /// </summary>
        System.Threading.Thread threadR;

        /// <summary>
        /// 线程通用变量  自动设置变量名
        /// </summary>
        /// 
        public string ACR10R_read_time;
        /// <summary>
        /// Loop condition of RunReceive_ADL10, RunReceive_ADL100 and RunReceive_ADL200. Setting it
        /// false makes those loops return after the pass and sleep they are in, which ends the
        /// constructor's thread; nothing in this class starts them again afterwards.
        /// </summary>
        public bool Readalltime
        {
            get => _readalltime;
            set => _readalltime = value;
        }
        /// <summary>
        /// While this is true, every loop started by the constructor skips its read and only
        /// sleeps. Setting it false starts polling. The ADW2xx sub-loops,
        /// RunReceive_ADW300_Extremum and AMC100_FAK_OnceRead do not look at it.
        /// RunReceive_AMC100_FAK also uses the true state to rewind a finished scan.
        /// </summary>
        public bool IsSingleSet
        {
            get => _isSingleSet;
            set => _isSingleSet = value;
        }
        /// <summary>
        /// Starts true, so a newly constructed instance reads nothing until IsSingleSet is set
        /// false.
        /// </summary>
        private bool _isSingleSet = true;



        /// <summary>
        /// Exposes the constructor's thread. Cases 24 to 26 of the constructor assign through this
        /// setter, which writes the same field threadR, so the Start call at the end of the
        /// constructor sees that thread as well.
        /// </summary>
        public System.Threading.Thread ThreadR
        {
            get => threadR;
            set => threadR = value;
        }
        /// <summary>
        /// The single link object of the instance. It is created with the instance and never
        /// replaced, and the polling thread and any one-off or write call from another thread use
        /// it at the same time without coordination.
        /// </summary>
        private modbus mb = new modbus();
        private bool _issingleSet = true;
        /// <summary>
        /// Loop condition of the public ADW2xx reading methods and RunReceive_ADW300_Extremum. It
        /// starts false, so those methods return at once unless it is set true before the call;
        /// setting it false makes them return after their current 300 ms sleep.
        /// </summary>
        public bool Sign_ADW_Read = false;
        /// <summary>
        /// A shared selector with a different meaning in each loop. RunReceive_ARTU100 turns it
        /// into a page start when switch_read is set. RunReceive_AMC100_ZA treats 0 and 161 as
        /// one-shot jump commands and overwrites them. RunReceive_AMC100_FAK writes the index of
        /// the channel it has just stored.
        /// </summary>
        public int sel_num = 0;//定义通道号
        /// <summary>
        /// Step selector of RunReceive_ACR10R. Its default 0 matches no case, so that loop makes
        /// zero-length requests until another value is written: 1 starts the ten-step ring and 21
        /// starts the four-step ring.
        /// </summary>
        public int ACR10R_Sel = 0;

        /// <summary>
        /// Completion flag of the one-off read methods. Each entry method clears it first and sets
        /// it again on its exit paths, including its catch, so a caller waits for it to turn true
        /// and then reads SignThreadReadFailed. All the one-off methods share this flag, so two
        /// overlapping calls overwrite each other's result.
        /// </summary>
        public bool SignThreadReadFinish = false;
        /// <summary>
        /// Error flag of the one-off reads. An entry method clears it at the start. Any failed read
        /// in that method, or in a method it chains to, sets it true, and the chained methods never
        /// clear it, so it is true if any read of the sequence failed.
        /// </summary>
        public bool SignThreadReadFailed = false;
        /// <summary>
        /// Used by RunReceive_ADW300_FULL and RunReceive_ACR10R. When a read succeeds while state
        /// is false, that loop drops the data, sets state back to true and leaves its step
        /// unchanged. Writing false from outside therefore discards exactly one successful
        /// response, taken by whichever of those loops reads next.
        /// </summary>
        public bool state = true;//定时器标识
        /// <summary>
        /// Counted only by the AMC16Z_DETT methods: it is incremented before each read or write
        /// request they send.
        /// </summary>
        public int send_time = 0;//发送次数
        /// <summary>
        /// Also counted only by the AMC16Z_DETT methods. The write wrappers increment it on both
        /// outcomes, while RunReceive_AMC16Z_DETT and AMC16Z_DETT_mb_read increment it only on
        /// success. So send_time minus receive_time equals the number of failed reads; for example,
        /// 10 reads with 2 failures leave a difference of 2.
        /// </summary>
        public int receive_time = 0;//接受次数

        /// <summary>
        /// Offset used by SelMeterStyle 11, 12, 21 and 22 in RunReceive_AMC100_FAK. Each unit moves
        /// the message base by 18 registers and the indicator base by 1. For example, 2 with style
        /// 11 gives a message base of 4096 + 36 = 4132 and an indicator base of 16386.
        /// </summary>
        public int AMC_FAK_StartAddr = 0;//AMC100-FAK读取起始地址
        public bool SignSingleDobule = false;//AMC100-FAK读取模式
        /// <summary>
        /// Chooses the address layout and the channel count of RunReceive_AMC100_FAK. Styles 10, 11
        /// and 12 scan 30 channels, and 20, 21 and 22 scan 48. Any other value leaves the bases and
        /// the count as they were, which is 0 on the thread's first pass.
        /// </summary>
        public int SelMeterStyle = 0;//AMC100-FAK选择旧表还是新表
        /// <summary>
        /// Set from outside to make RunReceive_AMC100_FAK restart its scan at channel 0 and
        /// dictionary key 0. The loop clears the flag when it acts on it, so one write causes one
        /// restart.
        /// </summary>
        public bool SignReSel = false;//AMC100-FAK单双禁重新选择的标记
        public bool SignLoop = false;//AMC100-FAK循环读取时的触发位

        /// <summary>
        /// Result of the latest AMC16Z_DETT_mb_read call: true after a success and false after a
        /// failure. That method returns the array either way, so this flag is how its caller tells
        /// the two apart.
        /// </summary>
        public bool read_CT = false;
        private bool _readalltime = true;
        /// <summary>
        /// Step selector of RunReceive_ADW300_FULL, default 1. The value written from outside
        /// chooses which ring of blocks that loop cycles through, and the loop then advances it by
        /// itself.
        /// </summary>
        public int sel = 1;
        /// <summary>
        /// Step selector of RunReceive_DJSF1352. The default 12 starts the four-step ring 12, 13,
        /// 14, 10.
        /// </summary>
        public int DJSF1352_Sel = 12;
        /// <summary>
        /// Step selector of RunReceive_ARTM_Pn. The default 0 starts the two-step pair 0 and 1.
        /// </summary>
        public int ARTM_Pn_Sel = 0;
        /// <summary>
        /// Step selector of RunReceive_ATC600. The default 0 starts the three-step ring 0, 1, 2.
        /// </summary>
        public int ATC600_Sel = 0;
        /// <summary>
        /// Device address used by every read here except the methods that take a device address
        /// argument. The loops and one-off methods copy it at the start of each pass or call, so a
        /// change takes effect on the next request.
        /// </summary>
        public byte addr = 1;
        public bool read_success = false;
        /// <summary>
        /// Written by RunReceive_AMC16Z_DETT after each of its reads: true when its 100-byte block
        /// was copied into buffer_I, false when the read failed.
        /// </summary>
        public bool read_success_R = false;
        /// <summary>
        /// Shared failure count. Every successful read sets it to 0, and most polling loops add 1
        /// for each failed read, so it counts the failures since the latest success. For example,
        /// three failed passes after a success leave 3. The ADW2xx sub-loops and
        /// RunReceive_ADW300_Extremum reset it to 0 when they start.
        /// </summary>
        public int read_failed = 1;//标记初始值为 1 
        public int read_times = 0;
        /// <summary>
        /// Receives the 100 bytes read from register 48 by RunReceive_AMC16Z_DETT. Its length must
        /// stay at least 100; otherwise the copy throws, the loop's catch swallows the exception,
        /// and the loop waits a second before trying again.
        /// </summary>
        public byte[] buffer_I = new byte[100];

        /// <summary>
        /// Each polling step copies exactly its register count into one array, so an array must be
        /// at least as long as the count read into it. A shorter array throws during the copy, the
        /// loop's catch swallows the exception, and because the step has not advanced, the same
        /// step repeats. These first eight are the RunReceive_APM targets: step 0 fills buffer_tran
        /// and step 1 fills buffer_modbel_1.
        /// </summary>
        public ushort[] buffer_modbel_1 = new ushort[9];
        public ushort[] buffer_tran = new ushort[9];
        public ushort[] buffer_time = new ushort[6];
        public ushort[] buffer_normal = new ushort[2];
        public ushort[] buffer_whd = new ushort[21];
        public ushort[] buffer_data = new ushort[84];
        public ushort[] buffer_p = new ushort[8];
        public ushort[] buffer_DIDO = new ushort[4];
        /// <summary>
        /// Targets of RunReceive_ADL10 (parameter, energy1, energy2) and of the ADL10 one-off reads
        /// (form, address, parity).
        /// </summary>
        public ushort[] buffer_ADL10_parameter = new ushort[18];
        public ushort[] buffer_ADL10_energy1 = new ushort[4];
        public ushort[] buffer_ADL10_energy2 = new ushort[12];
        public ushort[] buffer_ADL10_form = new ushort[3];
        public ushort[] buffer_ADL10_address = new ushort[1];
        public ushort[] buffer_ADL10_parity = new ushort[1];
        /// <summary>
        /// Targets of RunReceive_ADL100 (parameter_1 to parameter_3) and of the ADL100 one-off
        /// reads. ADL100_ThreadReadMessage_6 fills both time table arrays, 48 and 42 registers.
        /// </summary>
        public ushort[] buffer_ADL100_parameter_1 = new ushort[18];
        public ushort[] buffer_ADL100_parameter_2 = new ushort[30];
        public ushort[] buffer_ADL100_parameter_3 = new ushort[20];
        public ushort[] buffer_ADL100_form = new ushort[3];
        public ushort[] buffer_ADL100_address = new ushort[1];
        public ushort[] buffer_ADL100_parity = new ushort[1];
        public ushort[] buffer_ADL100_Time = new ushort[3];
        public ushort[] buffer_ADL100_Rate = new ushort[1];
        public ushort[] buffer_ADL100_TimeTable = new ushort[48];
        public ushort[] buffer_ADL100_TimeTable2 = new ushort[42];
        /// <summary>
        /// The eight targets of RunReceive_ADL200, filled in declaration order by steps 0 to 7.
        /// </summary>
        public ushort[] buffer_ADL_basic = new ushort[18];
        public ushort[] buffer_ADL_tran_bklight = new ushort[5];
        public ushort[] buffer_ADL_123_month = new ushort[30];
        public ushort[] buffer_ADL_meter_and_statue = new ushort[7];
        public ushort[] buffer_ADL_Active = new ushort[20];
        public ushort[] buffer_ADL_TimeTable = new ushort[48];
        public ushort[] buffer_ADL_Reactive = new ushort[30];
        public ushort[] buffer_ADL_TimeTable2 = new ushort[42];
        /// <summary>
        /// Targets of RunReceive_ADL400. buffer_ADL400_UIP_other is filled by step 14, which that
        /// loop runs between steps 3 and 4.
        /// </summary>
        public ushort[] buffer_ADL400_Current_energy = new ushort[60];
        public ushort[] buffer_ADL400_tran_time = new ushort[5];
        public ushort[] buffer_ADL400_time_part = new ushort[6];
        public ushort[] buffer_ADL400_UIP = new ushort[44];
        public ushort[] buffer_ADL400_UIP_other = new ushort[24];
        public ushort[] buffer_ADL400_basic_system = new ushort[62];
        public ushort[] buffer_ADL400_time_table = new ushort[46];
        public ushort[] buffer_ADL400_inneed_info = new ushort[28];
        public ushort[] buffer_ADL400_time_table2 = new ushort[42];
        public ushort[] buffer_ADL400_maxmin_1 = new ushort[66];
        public ushort[] buffer_ADL400_maxmin_2 = new ushort[66];
        public ushort[] buffer_ADL400_THD_TOTAL = new ushort[6];
        public ushort[] buffer_ADL400_THD_U = new ushort[90];
        public ushort[] buffer_ADL400_THD_I = new ushort[90];
        public ushort[] buffer_ADL400_THD_FH = new ushort[28];
        /// <summary>
        /// The twenty-three targets of RunReceive_ADL3000, filled in declaration order by steps 0
        /// to 22.
        /// </summary>
        public ushort[] buffer_ADL3000_Current_electric = new ushort[60];
        public ushort[] buffer_ADL3000_time = new ushort[3];
        public ushort[] buffer_ADL3000_UIP1 = new ushort[6];
        public ushort[] buffer_ADL3000_UIP2 = new ushort[3];
        public ushort[] buffer_ADL3000_UIP3 = new ushort[28];
        public ushort[] buffer_ADL3000_energy_max_demand = new ushort[18];
        public ushort[] buffer_ADL3000_system_info1 = new ushort[2];
        public ushort[] buffer_ADL3000_system_info2 = new ushort[1];
        public ushort[] buffer_ADL3000_system_info3 = new ushort[6];
        public ushort[] buffer_ADL3000_system_info4 = new ushort[5];
        public ushort[] buffer_ADL3000_DODI1 = new ushort[1];
        public ushort[] buffer_ADL3000_DODI2 = new ushort[1];
        public ushort[] buffer_ADL3000_DODI3 = new ushort[1];
        public ushort[] buffer_ADL3000_DODI4 = new ushort[3];
        public ushort[] buffer_ADL3000_DODI5 = new ushort[3];
        public ushort[] buffer_ADL3000_time_table = new ushort[32];
        public ushort[] buffer_ADL3000_time_table2 = new ushort[18];
        public ushort[] buffer_ADL3000_time_table3 = new ushort[42];
        public ushort[] buffer_ADL3000_communication1 = new ushort[1];
        public ushort[] buffer_ADL3000_communication2 = new ushort[3];
        public ushort[] buffer_ADL3000_power_max_demand = new ushort[28];
        public ushort[] buffer_ADL3000_Power_Extremum1 = new ushort[66];
        public ushort[] buffer_ADL3000_Power_Extremum2 = new ushort[66];
        /// <summary>
        /// Targets of RunReceive_ARTU100's pages. buffer_ARTU100_module_style is written by every
        /// page, and buffer_ARTU100_internet and buffer_ARTU100_DI_other are each written by two
        /// pages, so they hold whatever was read most recently.
        /// </summary>
        public ushort[] buffer_ARTU100_tran = new ushort[7];
        public ushort[] buffer_ARTU100_time = new ushort[3];
        public ushort[] buffer_ARTU100_internet = new ushort[10];
        public ushort[] buffer_ARTU100_DO_statue = new ushort[4];
        public ushort[] buffer_ARTU100_DO_continue_time = new ushort[56];
        public ushort[] buffer_ARTU100_DI_statue = new ushort[6];
        public ushort[] buffer_ARTU100_DI_Input_1 = new ushort[86];
        public ushort[] buffer_ARTU100_DI_Input_2 = new ushort[76];
        public ushort[] buffer_ARTU100_DI_other = new ushort[1];
        public ushort[] buffer_ARTU100_DI_Shake_off_1 = new ushort[86];
        public ushort[] buffer_ARTU100_DI_Shake_off_2 = new ushort[86];
        public ushort[] buffer_ARTU100_AI = new ushort[32];
        public ushort[] buffer_ARTU100_AI_set = new ushort[96];
        public ushort[] buffer_ARTU100_AI_Fact = new ushort[32];
        public ushort[] buffer_ARTU100_AO = new ushort[12];
        public ushort[] buffer_ARTU100_AO_set = new ushort[36];
        public ushort[] buffer_ARTU100_debug_info = new ushort[40];
        public ushort[] buffer_ARTU100_Event_record = new ushort[25];
        public ushort[] buffer_ARTU100_Event_record_count = new ushort[1];
        public ushort[] buffer_ARTU100_module_style = new ushort[12];
        /// <summary>
        /// Targets of RunReceive_AMC_1's three steps.
        /// </summary>
        public ushort[] buffer_AMC_1_tran = new ushort[4];
        public ushort[] buffer_AMC_1_data = new ushort[45];
        public ushort[] buffer_AMC_1_serial_number = new ushort[7];
        /// <summary>
        /// buffer_AGF_AE_S and buffer_AGF_AE_D are refreshed by single-block loops. The address and
        /// parity arrays are filled by the AGF_AE_D one-off pair.
        /// </summary>
        public ushort[] buffer_AGF_AE_S = new ushort[18];
        public ushort[] buffer_AGF_AE_D = new ushort[102];
        public ushort[] buffer_AGF_AE_D_Address = new ushort[1];
        public ushort[] buffer_AGF_AE_D_Parity = new ushort[1];
        /// <summary>
        /// Targets of RunReceive_AMC_FDK: two common blocks, four 96-register blocks, and the 3
        /// items read through Read_DI.
        /// </summary>
        public ushort[] buffer_FDK_common = new ushort[14];
        public ushort[] buffer_FDK_common_1 = new ushort[3];
        public ushort[] buffer_FDK_ELE_1 = new ushort[96];
        public ushort[] buffer_FDK_ELE_2 = new ushort[96];
        public ushort[] buffer_FDK_ELE_3 = new ushort[96];
        public ushort[] buffer_FDK_ELE_4 = new ushort[96];
        public ushort[] buffer_FDK_DI = new ushort[3];
        /// <summary>
        /// Targets of RunReceive_AMC_FAK: two common blocks, twelve blocks (64 registers for ELE_6
        /// and ELE_12, 96 for the others), and the Read_DI result.
        /// </summary>
        public ushort[] buffer_FAK_common = new ushort[14];
        public ushort[] buffer_FAK_common_1 = new ushort[2];
        public ushort[] buffer_FAK_ELE_1 = new ushort[96];
        public ushort[] buffer_FAK_ELE_2 = new ushort[96];
        public ushort[] buffer_FAK_ELE_3 = new ushort[96];
        public ushort[] buffer_FAK_ELE_4 = new ushort[96];
        public ushort[] buffer_FAK_ELE_5 = new ushort[96];
        public ushort[] buffer_FAK_ELE_6 = new ushort[64];
        public ushort[] buffer_FAK_ELE_7 = new ushort[96];
        public ushort[] buffer_FAK_ELE_8 = new ushort[96];
        public ushort[] buffer_FAK_ELE_9 = new ushort[96];
        public ushort[] buffer_FAK_ELE_10 = new ushort[96];
        public ushort[] buffer_FAK_ELE_11 = new ushort[96];
        public ushort[] buffer_FAK_ELE_12 = new ushort[64];
        public ushort[] buffer_FAK_ELE_DI = new ushort[3];
        /// <summary>
        /// Targets of RunReceive_AMC_ZA. buffer_ZA_DI takes the single item read through Read_DI at
        /// step 5.
        /// </summary>
        public ushort[] buffer_ZA_common = new ushort[14];
        public ushort[] buffer_ZA_ELE_1 = new ushort[69];
        public ushort[] buffer_ZA_ELE_2 = new ushort[69];
        public ushort[] buffer_ZA_ELE_3 = new ushort[50];
        public ushort[] buffer_ZA_ELE_4 = new ushort[96];
        public ushort[] buffer_ZA_DI = new ushort[1];
        /// <summary>
        /// Targets of RunReceive_AMC_MAH. Step 1 fills buffer_MAH_ELE_DI between ELE_1 and ELE_2,
        /// although it is an ordinary register read.
        /// </summary>
        public ushort[] buffer_MAH_ELE_1 = new ushort[76];
        public ushort[] buffer_MAH_ELE_DI = new ushort[3];
        public ushort[] buffer_MAH_ELE_2 = new ushort[76];
        public ushort[] buffer_MAH_ELE_3 = new ushort[76];
        public ushort[] buffer_MAH_ELE_4 = new ushort[72];
        public ushort[] buffer_MAH_ELE_5 = new ushort[72];
        public ushort[] buffer_MAH_ELE_6 = new ushort[62];
        public ushort[] buffer_MAH_ELE_7 = new ushort[112];
        /// <summary>
        /// The two targets of RunReceive_ADW2xx.
        /// </summary>
        public ushort[] buffer_ADW2xx_1 = new ushort[63];
        public ushort[] buffer_ADW2xx_2 = new ushort[7];
        /// <summary>
        /// Targets of the public ADW2xx sub-loops, which run on a caller's thread while
        /// Sign_ADW_Read is true. Each group is filled in declaration order, one block per pass.
        /// </summary>
        public ushort[] buffer_read_ADW2xx_Electric_parameters_1 = new ushort[86];
        public ushort[] buffer_read_ADW2xx_Electric_parameters_2 = new ushort[86];
        public ushort[] buffer_read_ADW2xx_Electric_parameters_3 = new ushort[86];
        public ushort[] buffer_read_ADW2xx_Electric_parameters_4 = new ushort[86];
        public ushort[] buffer_read_harmonic_parameter_0 = new ushort[69];
        public ushort[] buffer_read_harmonic_parameter_1 = new ushort[90];
        public ushort[] buffer_read_harmonic_parameter_2 = new ushort[90];
        public ushort[] buffer_read_harmonic_parameter_3 = new ushort[90];
        public ushort[] buffer_read_harmonic_parameter_4 = new ushort[90];
        public ushort[] buffer_read_harmonic_parameter_5 = new ushort[90];
        public ushort[] buffer_read_multiple_rate_0 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_1 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_2 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_3 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_4 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_5 = new ushort[80];
        public ushort[] buffer_read_multiple_rate_6 = new ushort[40];
        public ushort[] buffer_read_Demand_0 = new ushort[70];
        public ushort[] buffer_read_Demand_1 = new ushort[70];
        public ushort[] buffer_read_Demand_2 = new ushort[70];
        public ushort[] buffer_read_Demand_3 = new ushort[70];
        public ushort[] buffer_read_Demand_4 = new ushort[56];
        /// <summary>
        /// Targets of RunReceive_ADW300 steps 0 to 5; buffer_ADW300_3_1 is step 3. The extremum
        /// arrays below are filled by RunReceive_ADW300_Extremum in pairs, maximum first.
        /// </summary>
        public ushort[] buffer_ADW300_1 = new ushort[16];
        public ushort[] buffer_ADW300_2 = new ushort[106];
        public ushort[] buffer_ADW300_3 = new ushort[90];
        public ushort[] buffer_ADW300_3_1 = new ushort[90];
        public ushort[] buffer_ADW300_4 = new ushort[57];
        public ushort[] buffer_ADW300_5 = new ushort[57];
        public ushort[] buffer_ADW300_6 = new ushort[48];
        public ushort[] buffer_ADW300_Minimum_value_1 = new ushort[78];
        public ushort[] buffer_ADW300_Minimum_value_2 = new ushort[78];
        public ushort[] buffer_ADW300_Minimum_value_3 = new ushort[78];
        public ushort[] buffer_ADW300_Minimum_value_4 = new ushort[78];
        public ushort[] buffer_ADW300_maximum_value_1 = new ushort[78];
        public ushort[] buffer_ADW300_maximum_value_2 = new ushort[78];
        public ushort[] buffer_ADW300_maximum_value_3 = new ushort[78];
        public ushort[] buffer_ADW300_maximum_value_4 = new ushort[78];
        /// <summary>
        /// Targets of RunReceive_ADW300_FULL, indexed by its sel value: 1 fills ADD_1, 11 and 12
        /// fill 2 and 3, 2 and 3 fill 4 and 5, 31 fills 6, 41 to 52 fill 7 to 18, and 61 to 68 fill
        /// 19 to 26.
        /// </summary>
        public ushort[] buffer_ADW_ELE_ADD_1 = new ushort[106];
        public ushort[] buffer_ADW_ELE_ADD_2 = new ushort[90];
        public ushort[] buffer_ADW_ELE_ADD_3 = new ushort[90];
        public ushort[] buffer_ADW_ELE_ADD_4 = new ushort[57];
        public ushort[] buffer_ADW_ELE_ADD_5 = new ushort[43];
        public ushort[] buffer_ADW_ELE_ADD_6 = new ushort[1];
        public ushort[] buffer_ADW_ELE_ADD_7 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_8 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_9 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_10 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_11 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_12 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_13 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_14 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_15 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_16 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_17 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_18 = new ushort[83];
        public ushort[] buffer_ADW_ELE_ADD_19 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_20 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_21 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_22 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_23 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_24 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_25 = new ushort[78];
        public ushort[] buffer_ADW_ELE_ADD_26 = new ushort[78];
        /// <summary>
        /// Targets of the one-off ThreadReadMessage_1 to _13, each filled by the method with the
        /// same number.
        /// </summary>
        public ushort[] buffer_ADW_Thread_1 = new ushort[5];
        public ushort[] buffer_ADW_Thread_2 = new ushort[48];
        public ushort[] buffer_ADW_Thread_3 = new ushort[2];
        public ushort[] buffer_ADW_Thread_4 = new ushort[1];
        public ushort[] buffer_ADW_Thread_5 = new ushort[3];
        public ushort[] buffer_ADW_Thread_6 = new ushort[3];
        public ushort[] buffer_ADW_Thread_7 = new ushort[26];
        public ushort[] buffer_ADW_Thread_8 = new ushort[20];
        public ushort[] buffer_ADW_Thread_9 = new ushort[97];
        public ushort[] buffer_ADW_Thread_10 = new ushort[32];
        public ushort[] buffer_ADW_Thread_11 = new ushort[90];
        public ushort[] buffer_ADW_Thread_12 = new ushort[61];
        public ushort[] buffer_ADW_Thread_13 = new ushort[1];
        /// <summary>
        /// Targets of RunReceive_AMC100_ZA's two rings and of RunReceive_AMC100_ZD.
        /// </summary>
        public ushort[] buffer_AMC100_ZA_ele_A = new ushort[86];
        public ushort[] buffer_AMC100_ZA_ele_B = new ushort[90];
        public ushort[] buffer_AMC100_ZA_statue = new ushort[8];
        public ushort[] buffer_AMC100_ZA_THD_A1 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_A2 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_A3 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_A4 = new ushort[108];
        public ushort[] buffer_AMC100_ZA_THD_B1 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_B2 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_B3 = new ushort[90];
        public ushort[] buffer_AMC100_ZA_THD_B4 = new ushort[108];
        public ushort[] buffer_AMC100_ZA_THD = new ushort[96];
        public ushort[] buffer_AMC100_ZD_ele = new ushort[32];
        public ushort[] buffer_AMC100_ZD_statue = new ushort[8];
        /// <summary>
        /// Targets of RunReceive_ACR10R: steps 1 to 3 fill Thread_1 to _3, steps 11 to 17 fill _4
        /// to _10, and 21, 22, 31 and 41 fill _11 to _14.
        /// </summary>
        public ushort[] buffer_ACR_Thread_1 = new ushort[90];
        public ushort[] buffer_ACR_Thread_2 = new ushort[90];
        public ushort[] buffer_ACR_Thread_3 = new ushort[6];
        public ushort[] buffer_ACR_Thread_4 = new ushort[62];
        public ushort[] buffer_ACR_Thread_5 = new ushort[62];
        public ushort[] buffer_ACR_Thread_6 = new ushort[62];
        public ushort[] buffer_ACR_Thread_7 = new ushort[62];
        public ushort[] buffer_ACR_Thread_8 = new ushort[62];
        public ushort[] buffer_ACR_Thread_9 = new ushort[62];
        public ushort[] buffer_ACR_Thread_10 = new ushort[6];
        public ushort[] buffer_ACR_Thread_11 = new ushort[11];
        public ushort[] buffer_ACR_Thread_12 = new ushort[121];
        public ushort[] buffer_ACR_Thread_13 = new ushort[6];
        public ushort[] buffer_ACR_Thread_14 = new ushort[12];
        /// <summary>
        /// Filled by the ACR10R one-off reads. buffer_ACR_5 holds bytes from mb.ACR10R_read rather
        /// than register words.
        /// </summary>
        public ushort[] buffer_ACR_10 = new ushort[4];
        public ushort[] buffer_ACR_3 = new ushort[15];
        public byte[] buffer_ACR_5 = new byte[54];
        /// <summary>
        /// DJSF1352 arrays. Their numbers do not follow the loop's step numbers; for example, step
        /// 13 fills buffer_DJSF1352_Thread_1. _11, _19 and _20 come from the one-off reads.
        /// </summary>
        public ushort[] buffer_DJSF1352_Thread_1 = new ushort[16];
        public ushort[] buffer_DJSF1352_Thread_2 = new ushort[3];
        public ushort[] buffer_DJSF1352_Thread_3 = new ushort[70];
        public ushort[] buffer_DJSF1352_Thread_4 = new ushort[70];
        public ushort[] buffer_DJSF1352_Thread_5 = new ushort[70];
        public ushort[] buffer_DJSF1352_Thread_6 = new ushort[70];
        public ushort[] buffer_DJSF1352_Thread_7 = new ushort[39];
        public ushort[] buffer_DJSF1352_Thread_8 = new ushort[39];
        public ushort[] buffer_DJSF1352_Thread_9 = new ushort[39];
        public ushort[] buffer_DJSF1352_Thread_10 = new ushort[39];
        public ushort[] buffer_DJSF1352_Thread_13 = new ushort[1];
        public ushort[] buffer_DJSF1352_Thread_14 = new ushort[80];
        public ushort[] buffer_DJSF1352_Thread_17 = new ushort[10];
        public ushort[] buffer_DJSF1352_Thread_11 = new ushort[3];
        public ushort[] buffer_DJSF1352_Thread_16 = new ushort[3];
        public ushort[] buffer_DJSF1352_Thread_19 = new ushort[20];
        public ushort[] buffer_DJSF1352_Thread_20 = new ushort[2];
        /// <summary>
        /// ARTM_Pn arrays. The Thread_* ones come from the one-off reads and the RunReceive_* ones
        /// from the polling loop.
        /// </summary>
        public ushort[] buffer_ARTM_Pn_Thread_1 = new ushort[5];
        public ushort[] buffer_ARTM_Pn_Thread_2 = new ushort[4];
        public ushort[] buffer_ARTM_Pn_Thread_4 = new ushort[40];
        public ushort[] buffer_ARTM_Pn_Thread_5 = new ushort[20];
        public ushort[] buffer_ARTM_Pn_Thread_6 = new ushort[20];
        public ushort[] buffer_ARTM_Pn_Thread_7 = new ushort[2];
        public ushort[] buffer_ARTM_Pn_RunReceive_4 = new ushort[9];
        public ushort[] buffer_ARTM_Pn_RunReceive_5 = new ushort[61];
        public ushort[] buffer_ARTM_Pn_RunReceive_12 = new ushort[7];
        public ushort[] buffer_ARTM_Pn_RunReceive_6 = new ushort[4];
        public ushort[] buffer_ARTM_Pn_RunReceive_7 = new ushort[60];
        public ushort[] buffer_ARTM_Pn_RunReceive_8 = new ushort[54];
        public ushort[] buffer_ARTM_Pn_RunReceive_9 = new ushort[60];
        public ushort[] buffer_ARTM_Pn_RunReceive_10 = new ushort[60];
        public ushort[] buffer_ARTM_Pn_RunReceive_11 = new ushort[4];
        /// <summary>
        /// ATC600 arrays. The Thread_* ones come from the one-off reads, and the RunReceive_* ones
        /// from the polling loop's six steps in order.
        /// </summary>
        public ushort[] buffer_ATC600_Thread_1 = new ushort[3];
        public ushort[] buffer_ATC600_Thread_2 = new ushort[1];
        public ushort[] buffer_ATC600_Thread_3 = new ushort[120];
        public ushort[] buffer_ATC600_Thread_4 = new ushort[120];
        public ushort[] buffer_ATC600_Thread_5 = new ushort[15];
        /// <summary>
        /// These three are short because steps 0 to 2 of RunReceive_ATC600 read through
        /// mb.Short_Read into short arrays, while its other steps use ushort.
        /// </summary>
        public short[] buffer_ATC600_RunReceive_1 = new short[1];
        public short[] buffer_ATC600_RunReceive_2 = new short[120];
        public short[] buffer_ATC600_RunReceive_3 = new short[120];
        public ushort[] buffer_ATC600_RunReceive_4 = new ushort[15];
        public ushort[] buffer_ATC600_RunReceive_5 = new ushort[120];
        public ushort[] buffer_ATC600_RunReceive_6 = new ushort[120];

        /// <summary>
        /// Picks the polling method from Meter_style and starts it immediately, before any port is
        /// opened. Styles 14 and 15 share RunReceive_AMC100_FAK. Any value outside 1 to 26 leaves
        /// threadR null, so Start throws NullReferenceException and the constructor fails.
        /// </summary>
        public Thread_auto(int Meter_style)
        {
            #region 启动线程发送
            // Cases 14 and 15 set SignSelFrom false because RunReceive_AMC100_FAK loops only while
            // it is false. Cases 16 to 26 set it true, which RunReceive_AMC100_ZA and
            // RunReceive_AMC100_ZD need. Cases 1 to 13 keep the field initializer's true, since
            // initializers run before this body.
            switch (Meter_style)
            {
                case 1:
                    threadR = new System.Threading.Thread(RunReceive_APM);
                    break;
                case 2:
                    threadR = new System.Threading.Thread(RunReceive_ADL200);
                    break;
                case 3:
                    threadR = new System.Threading.Thread(RunReceive_ADL400);
                    break;
                case 4:
                    threadR = new System.Threading.Thread(RunReceive_AMC_1);
                    break;
                case 5:
                    threadR = new Thread(RunReceive_ARTU100);
                    break;
                case 6:
                    threadR = new Thread(RunReceive_AGF_AE_S);
                    break;
                case 7:
                    threadR = new Thread(RunReceive_AGF_AE_D);
                    break;
                case 8:
                    threadR = new Thread(RunReceive_AMC_FDK);
                    break;
                case 9:
                    threadR = new Thread(RunReceive_AMC_FAK);
                    break;
                case 10:
                    threadR = new Thread(RunReceive_AMC_ZA);
                    break;
                case 11:
                    threadR = new Thread(RunReceive_AMC_MAH);
                    break;
                case 12:
                    threadR = new Thread(RunReceive_ADW2xx);
                    break;
                case 13:
                    threadR = new Thread(RunReceive_ADW300);
                    break;
                case 14:
                    SignSelFrom = false;
                    threadR = new Thread(RunReceive_AMC100_FAK);
                    break;
                case 15:
                    SignSelFrom = false;
                    threadR = new Thread(RunReceive_AMC100_FAK);
                    break;
                case 16:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_AMC100_ZA);
                    break;
                case 17:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_AMC100_ZD);
                    break;
                case 18:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_ADW300_FULL);
                    break;
                case 19:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_ACR10R);
                    break;
                case 20:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_AMC16Z_DETT);
                    break;
                case 21:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_ADL10);
                    break;
                case 22:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_ADL100);
                    break;
                case 23:
                    SignSelFrom = true;
                    threadR = new Thread(RunReceive_ADL3000);
                    break;
                case 24:
                    SignSelFrom = true;
                    ThreadR = new System.Threading.Thread(RunReceive_DJSF1352);
                    break;
                case 25:
                    SignSelFrom = true;
                    ThreadR = new System.Threading.Thread(RunReceive_ARTM_Pn);
                    break;
                case 26:
                    SignSelFrom = true;
                    ThreadR = new Thread(RunReceive_ATC600);
                    break;
            }
            // The thread starts here. Its loop checks IsSingleSet first, which starts true, so it
            // only sleeps between checks until polling is enabled.
            threadR.Start();
            #endregion

        }
        #region AMC100_ZA 三项远程接收线程
        /// <summary>
        /// Starts a second thread on RunReceive_AMC100_ZA and keeps no reference to it. It returns
        /// at once unless SignSelFrom is true. If the constructor's thread is also polling, both
        /// threads use mb and write read_failed and sel_num, each with its own step counter.
        /// </summary>
        public void Thread_ZA_start()
        {
            Thread threadR1 = new Thread(RunReceive_AMC100_ZA);
            threadR1.Start();
        }
        #endregion

        #region AMC100_ZD 单项远程接收线程
        /// <summary>
        /// Starts an extra RunReceive_AMC100_ZD thread that keeps no reference; it runs only while
        /// SignSelFrom is true and shares mb with any other loop of the instance.
        /// </summary>
        public void Thread_ZD_start()
        {
            Thread threadR1 = new Thread(RunReceive_AMC100_ZD);
            threadR1.Start();
        }
        #endregion


        #region AMC100_FXK远程接收线程
        /// <summary>
        /// Starts an extra RunReceive_AMC100_FAK thread, which runs only while SignSelFrom is
        /// false. It has its own channel counter but shares ReadList, _AMC_FAK48, SignReSel and
        /// sel_num with any other scan of the instance.
        /// </summary>
        public void Thread_FAK_start()
        {
            Thread threadR1 = new Thread(RunReceive_AMC100_FAK);
            threadR1.Start();
        }
        #endregion


        #endregion

        #region modbus公共开关的方法
        /// <summary>
        /// Forwards to mb.Open and returns its result unchanged. The Mb_open_* methods below do the
        /// same for their own variant of the open call.
        /// </summary>
        public bool Mb_open(string portName, int baudRate, int paritynum)
        {
            if (mb.Open(portName, baudRate, paritynum)) return true;
            else return false;
        }

        public bool Mb_open_AGF_AE_D(string portName, int baudRate, int paritynum)
        {
            if (mb.AGF_AE_D_Open(portName, baudRate, paritynum)) return true;
            else return false;
        }

        public bool Mb_open_ADL10(string portName, int baudRate, int paritynum)
        {
            if (mb.ADL10_Open(portName, baudRate, paritynum)) return true;
            else return false;
        }
        public bool Mb_open_ADL100(string portName, int baudRate, int paritynum)
        {
            if (mb.ADL100_Open(portName, baudRate, paritynum)) return true;
            else return false;
        }
        public bool Mb_open_AMC(string portName, int baudRate, int paritynum)
        {
            if (mb.Open_AMC(portName, baudRate, paritynum)) return true;
            else return false;
        }

        /// <summary>
        /// This variant and the two ADW300 ones also pass a stop-bit value on to mb.
        /// </summary>
        public bool Mb_open_ADL400(string portName, int baudRate, int paritynum, int stopbit)
        {
            if (mb.Open_ADL400(portName, baudRate, paritynum, stopbit)) return true;
            else return false;
        }

        public bool Mb_open_ADW300(string portName, int baudRate, int paritynum, int stopbit)
        {
            if (mb.Open_ADW300(portName, baudRate, paritynum, stopbit)) return true;
            else return false;
        }

        public bool Mb_open_ADW300_FULL(string portName, int baudRate, int paritynum, int stopbits)
        {

            if (mb.Open_ADW300_FULL(portName, baudRate, paritynum, stopbits))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Mb_open_APM(string portName, int baudRate, int paritynum)
        {
            if (mb.Open_APM(portName, baudRate, paritynum)) return true;
            else return false;
        }

        public bool Mb_open_ACR10R(string portName, int baudRate, int paritynum)
        {
            if (mb.ACR10R_Open(portName, baudRate, paritynum))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The only open here that also passes a data-bit setting.
        /// </summary>
        public bool Mb_open_AMC16Z_DETT(string portName, int baudRate, int paritynum, int stopBit, int dataBit)
        {
            if (mb.AMC16Z_DETT_Open(portName, baudRate, paritynum, stopBit, dataBit)) return true;
            else return false;
        }

        public bool Mb_open_DJSF1352(string portName, int baudRate, int paritynum)
        {
            if (mb.Open_DJSF1352_RN(portName, baudRate, paritynum)) return true;
            else return false;
        }

        /// <summary>
        /// No parity argument is taken or passed on here; only the port name and baud rate reach
        /// mb.open_ARTM_Pn.
        /// </summary>
        public bool Mb_open_ARTM_Pn(string portName, int baudRate)
        {
            if (mb.open_ARTM_Pn(portName, baudRate)) return true;
            else return false;
        }

        /// <summary>
        /// Opens through the same mb.open_ARTM_Pn call as Mb_open_ARTM_Pn, with the same two
        /// arguments.
        /// </summary>
        public bool Mb_open_ATC600(string portName, int baudRate)
        {
            if (mb.open_ARTM_Pn(portName, baudRate))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The eight-element reply buffer is handed to mb.Writecheck by reference and then dropped,
        /// so the caller gets only the success flag.
        /// </summary>
        public bool mb_writecheck(byte[] values)
        {
            ushort[] nbrBuf = new ushort[8];
            if (!mb.Writecheck(values, ref nbrBuf)) return false;
            else return true;
        }

        /// <summary>
        /// Same shape as mb_writecheck, through mb.Write_pri; any reply placed in nbrBuf is
        /// discarded.
        /// </summary>
        public bool mb_write_pri(byte[] values)
        {
            ushort[] nbrBuf = new ushort[8];
            if (!mb.Write_pri(values, ref nbrBuf)) return false;
            else return true;
        }
        /// <summary>
        /// Same shape again, through mb.Write_only.
        /// </summary>
        public bool mb_write_only(byte[] values)
        {
            ushort[] nbrBuf = new ushort[8];
            if (!mb.Write_only(values, ref nbrBuf)) return false;
            else return true;
        }

        /// <summary>
        /// Always reports true. The result of mb.Close is not inspected, but an exception from it
        /// still reaches the caller because nothing here catches it.
        /// </summary>
        public bool Mb_close()
        {
            mb.Close();
            return true;
        }

        /// <summary>
        /// Writes numberTowrite registers from values, starting at registerAddr, to deviceAddr
        /// rather than to the addr field; the result of mb.Write is returned unchanged.
        /// </summary>
        public bool Mb_write(byte deviceAddr, ushort registerAddr, ushort numberTowrite, ushort[] values)
        {
            if (!mb.Write(deviceAddr, registerAddr, numberTowrite, values)) return false;
            else return true;
        }
        /// <summary>
        /// Same contract as Mb_write, through mb.ADL100_Write.
        /// </summary>
        public bool ADL100_Mb_write(byte deviceAddr, ushort registerAddr, ushort numberTowrite, ushort[] values)
        {
            if (!mb.ADL100_Write(deviceAddr, registerAddr, numberTowrite, values))
                return false;
            else
                return true;
        }

        /// <summary>
        /// send_time and receive_time both rise by one on every call, whatever the outcome, so for
        /// writes the two counters stay equal.
        /// </summary>
        public bool AMC16Z_DETTMb_write(byte deviceAddr, ushort registerAddr, ushort numberToWrite, ushort[] values)
        {
            send_time++;
            if (!mb.AMC16Z_DETT_Write(deviceAddr, registerAddr, numberToWrite, values))
            {
                receive_time++;
                return false;
            }
            else
            {
                receive_time++;
                return true;
            }
        }
        /// <summary>
        /// values goes to mb.WriteNbr by reference, so any change the call makes to the array, or
        /// any replacement array, reaches the caller. The counters move as in AMC16Z_DETTMb_write.
        /// </summary>
        public bool AMC16Z_DETT_Mb_write_JZ(byte deviceAddr, ref byte[] values)
        {
            send_time++;
            if (mb.WriteNbr(deviceAddr, ref values))
            {
                receive_time++;
                return true;
            }
            else
            {
                receive_time++;
                return false;
            }
        }
        /// <summary>
        /// Same as AMC16Z_DETT_Mb_write_JZ, through mb.WriteNbr2.
        /// </summary>
        public bool AMC16Z_DETT_mb_write_JZ2(byte deviceAddr, ref byte[] values)
        {
            send_time++;
            if (mb.WriteNbr2(deviceAddr, ref values))
            {
                receive_time++;
                return true;
            }
            else
            {
                receive_time++;
                return false;
            }
        }

        /// <summary>
        /// Reads buffer.Length registers from addr starting at address, so the array's length,
        /// which must fit in a ushort, is the request size. On false, the caller's array holds
        /// whatever mb.Read left in it.
        /// </summary>
        public bool Mb_read(ushort address, ref ushort[] buffer)
        {
            if (mb.Read(addr, address, (ushort)buffer.Length, ref buffer))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a new array of num registers on both outcomes. A failure is marked only by
        /// writing 0x00FF into element 0, so num must be at least 1 on that path.
        /// </summary>
        public ushort[] Mb_read_pri(ushort addres, int num)
        {
            ushort[] buffer = new ushort[num];
            if (mb.Read(addr, addres, (ushort)buffer.Length, ref buffer))
                return buffer;
            else
            {
                buffer[0] = 0x00FF;
                return buffer;
            }
        }

        /// <summary>
        /// Returns the same values reference on both outcomes; the caller tells success from
        /// read_CT. send_time counts every call, and receive_time only the successful ones.
        /// </summary>
        public byte[] AMC16Z_DETT_mb_read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref byte[] values)
        {
            send_time++;
            if (mb.AMC16Z_DETT_Read(deviceAddr, registerAddr, numberToRead, ref values))
            {
                read_CT = true;
                receive_time++;
                return values;
            }
            else
            {
                read_CT = false;
                return values;
            }
        }

        /// <summary>
        /// Passes deviceAddr to mb.ReadDo and returns its string unchanged.
        /// </summary>
        public string AMC16Z_DETT_mb_readdo(byte deviceAddr)
        {
            return mb.ReadDo(deviceAddr);
        }
        #endregion

        #region//接收的线程
        /// <summary>
        /// 测试界面不断进行数据读取
        /// </summary>
        public void RunReceive_AMC16Z_DETT()
        {
            // Public and endless: a thread that calls it never gets control back. The constructor
            // runs it for style 20, with a pass every 500 ms.
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        // Requests RBuffer.Length, that is 100, from register 48 into a byte
                        // array. send_time counts every attempt.
                        ushort num = 100;
                        ushort registerAddr = 48;
                        byte[] RBuffer = new byte[num];
                        send_time++;
                        // mb.AMC16Z_DETT_Read gets the array by reference, and the 100 bytes are
                        // copied into buffer_I only when it returns true.
                        if (mb.AMC16Z_DETT_Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_success_R = true;
                            receive_time++;
                            for (int j = 0; j < num; j++)
                                buffer_I[j] = RBuffer[j];

                        }
                        else
                        {
                            read_success_R = false;
                        }
                    }

                }
                catch
                {
                    // After an exception this 500 ms adds to the 500 ms in finally, so the next
                    // attempt comes about a second later instead of half a second.
                    Thread.Sleep(500);
                }
                finally
                {
                    Thread.Sleep(500);//等待接收!
                }
            }
        }
        /// <summary>
        /// Reads eight register blocks in a fixed order, one per pass, each into its own array.
        /// Registers 0, 120, 20, 61, 1000, 1100, 3000 and 2580 are the starts of steps 0 to 7.
        /// </summary>
        private void RunReceive_APM()
        {
            // n is the step. It advances only after a successful read and copy, so a failed block
            // is retried on the next pass rather than skipped. A full cycle of eight successes
            // therefore takes at least 8 × 200 ms = 1.6 s.
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        // The first switch picks the start register and the count for step n. Its
                        // default leaves the count at 0, which would request zero registers.
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 9; break;
                            case 1: registerAddr = 120; nbrnum = 9; break;
                            case 2: registerAddr = 20; nbrnum = 6; break;
                            case 3: registerAddr = 61; nbrnum = 2; break;

                            case 4: registerAddr = 1000; nbrnum = 21; break;
                            case 5: registerAddr = 1100; nbrnum = 84; break;
                            case 6: registerAddr = 3000; nbrnum = 8; break;
                            case 7: registerAddr = 2580; nbrnum = 4; break;

                            default: break;
                        }
                        // A fresh array is allocated per pass and sized to the count, so its
                        // length is exactly what mb.Read is asked for.
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            // Any success clears the count, so a run of failures is counted only
                            // until the next success. For example, step 3 failing twice leaves 2,
                            // and its next success brings it back to 0.
                            read_failed = 0;
                            // The second switch copies the block into the array for step n and
                            // sets the next step; step 7 leads back to 0, closing the ring.
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_tran[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_modbel_1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_time[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_normal[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_whd[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_data[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_p[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_DIDO[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs after every pass, including one that threw, so even a repeated
                    // exception still spaces the attempts 200 ms apart.
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// A three-step ring over registers 0 (18 registers), 76 (4) and 104 (12), read while
        /// Readalltime is true. When that flag turns false, the method returns and the
        /// constructor's thread ends.
        /// </summary>
        private void RunReceive_ADL10()
        {
            int n = 0;
            while (Readalltime)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 18; break;
                            case 1: registerAddr = 76; nbrnum = 4; break;
                            case 2: registerAddr = 104; nbrnum = 12; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL10_parameter[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL10_energy1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL10_energy2[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// One-off read of 3 registers from 73 into buffer_ADL10_form, reported through the flag
        /// pair. It runs on the caller's thread, alongside the polling loop, through the same mb.
        /// </summary>
        public void ADL10_ThreadReadMessage_1()
        {
            try
            {
                // Both flags are cleared before the read, so a poller sees Finish false while the
                // read is in flight.
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 73; //地址为0x00000049（用于设置电能脉冲常数）
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL10_form[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    // On failure Failed is written before Finish, so it is already true by the
                    // time Finish becomes true.
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                // An exception, for example from mb or from the copy, still ends with both flags
                // true, so a caller waiting on Finish is released.
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Reads 1 register at 21 into buffer_ADL10_address, then, 50 ms later, runs
        /// ADL10_ThreadReadMessage_3 for register 72. Finish is set only after both reads, and
        /// Failed is true if either failed.
        /// </summary>
        public void ADL10_ThreadReadMessage_2()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 21;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL10_address[j] = RBuffer[j];
                }
                else
                {
                    // A failure here is only recorded; the second read still runs.
                    SignThreadReadFailed = true;
                }
                Thread.Sleep(50);
                ADL10_ThreadReadMessage_3();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Has no flag reset and no Finish of its own: it can only raise SignThreadReadFailed. Its
        /// flags are meaningful when it runs inside ADL10_ThreadReadMessage_2, which clears them
        /// first and sets Finish afterwards.
        /// </summary>
        public void ADL10_ThreadReadMessage_3()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 72;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    { buffer_ADL10_parity[j] = RBuffer[j]; }
                }
                else
                {
                    SignThreadReadFailed = true;
                }

            }
            catch
            {
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// A three-step ring over registers 0 (18), 34 (30) and 104 (20), 200 ms apart and gated by
        /// Readalltime like RunReceive_ADL10.
        /// </summary>
        private void RunReceive_ADL100()
        {
            int n = 0;
            while (Readalltime)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 18; break;
                            case 1: registerAddr = 34; nbrnum = 30; break;
                            case 2: registerAddr = 104; nbrnum = 20; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL100_parameter_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL100_parameter_2[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL100_parameter_3[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// Same as ADL10_ThreadReadMessage_1, but the 3 registers from 73 go into
        /// buffer_ADL100_form.
        /// </summary>
        public void ADL100_ThreadReadMessage_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 73; //地址为0x00000049（用于设置电能脉冲常数）
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_form[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Reads 1 register at 21 into buffer_ADL100_address, then after 50 ms chains
        /// ADL100_ThreadReadMessage_3. Finish is set only after both reads, and either failure
        /// leaves Failed true.
        /// </summary>
        public void ADL100_ThreadReadMessage_2()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 21;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_address[j] = RBuffer[j];
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                Thread.Sleep(50);
                ADL100_ThreadReadMessage_3();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// The second half of the ADL100_ThreadReadMessage_2 pair: it reads register 72 into
        /// buffer_ADL100_parity and only ever raises Failed.
        /// </summary>
        public void ADL100_ThreadReadMessage_3()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 72;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    { buffer_ADL100_parity[j] = RBuffer[j]; }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 3 registers starting at 18 into buffer_ADL100_Time, with the usual flag
        /// pair.
        /// </summary>
        public void ADL100_ThreadReadMessage_4()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 18; //电量显示时间
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_Time[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of the single register at 69 into buffer_ADL100_Rate.
        /// </summary>
        public void ADL100_ThreadReadMessage_5()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 69;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_Rate[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// Two reads into two arrays: 48 registers from 124, then 42 from 208. The flags follow
        /// only the second read; the first read's outcome decides just whether
        /// buffer_ADL100_TimeTable is updated.
        /// </summary>
        public void ADL100_ThreadReadMessage_6()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 48;
                ushort registerAddr = 124; //时间表
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_TimeTable[j] = RBuffer[j];
                }
                // RBuffer is reused. It is still 48 long, but only 42 registers are requested and
                // only elements 0 to 41 are copied into buffer_ADL100_TimeTable2.
                num = 42;
                registerAddr = 208; //时间表
                if (mb.Read(deviceAddr, registerAddr, (ushort)num, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_ADL100_TimeTable2[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// An eight-step ring, 200 ms apart and gated by Readalltime, over blocks between registers
        /// 0 and 249: 0 (18), 18 (5), 34 (30), 69 (7), 104 (20), 124 (48), 176 (30) and 208 (42).
        /// </summary>
        private void RunReceive_ADL200()
        {
            int n = 0;
            while (Readalltime)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 18; break;
                            case 1: registerAddr = 18; nbrnum = 5; break;
                            case 2: registerAddr = 34; nbrnum = 30; break;
                            case 3: registerAddr = 69; nbrnum = 7; break;
                            case 4: registerAddr = 104; nbrnum = 20; break;
                            case 5: registerAddr = 124; nbrnum = 48; break;
                            case 6: registerAddr = 176; nbrnum = 30; break;
                            case 7: registerAddr = 208; nbrnum = 42; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_basic[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_tran_bklight[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_123_month[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_meter_and_statue[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_Active[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_TimeTable[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_Reactive[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL_TimeTable2[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// A fifteen-step ring run forever with 100 ms between passes. Step 14 (416, 24 registers)
        /// comes between steps 3 and 4, so the order is 0, 1, 2, 3, 14, 4, 5, and so on to 13, then
        /// back to 0.
        /// </summary>
        private void RunReceive_ADL400()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            // Steps 0 to 2 read one contiguous range: 0 + 60 = 60 and 60 + 5 = 65,
                            // ending at register 70.
                            case 0: registerAddr = 0; nbrnum = 60; break;
                            case 1: registerAddr = 60; nbrnum = 5; break;
                            case 2: registerAddr = 65; nbrnum = 6; break;

                            case 3: registerAddr = 97; nbrnum = 44; break;
                            case 4: registerAddr = 141; nbrnum = 62; break;
                            case 5: registerAddr = 289; nbrnum = 46; break;

                            case 6: registerAddr = 384; nbrnum = 28; break;
                            case 7: registerAddr = 512; nbrnum = 66; break;
                            case 8: registerAddr = 578; nbrnum = 66; break;

                            // Steps 9 to 12 also run back to back: 1501 + 6 = 1507, then + 90 =
                            // 1597, then + 90 = 1687, ending at 1714.
                            case 9: registerAddr = 1501; nbrnum = 6; break;
                            case 10: registerAddr = 1507; nbrnum = 90; break;
                            case 11: registerAddr = 1597; nbrnum = 90; break;

                            case 12: registerAddr = 1687; nbrnum = 28; break;
                            case 13: registerAddr = 1792; nbrnum = 42; break;
                            case 14: registerAddr = 416; nbrnum = 24; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_Current_energy[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_tran_time[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_time_part[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_UIP[j] = RBuffer[j];
                                    // The jump to 14 here, and from 14 to 4 below, is what places
                                    // the extra block in the order; renumbering the cases means
                                    // changing both switches together.
                                    n = 14; break;
                                case 14:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_UIP_other[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_basic_system[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_time_table[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_inneed_info[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_maxmin_1[j] = RBuffer[j];
                                    n = 8; break;
                                case 8:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_maxmin_2[j] = RBuffer[j];
                                    n = 9; break;
                                case 9:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_THD_TOTAL[j] = RBuffer[j];
                                    n = 10; break;
                                case 10:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_THD_U[j] = RBuffer[j];
                                    n = 11; break;
                                case 11:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_THD_I[j] = RBuffer[j];
                                    n = 12; break;
                                case 12:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_THD_FH[j] = RBuffer[j];
                                    n = 13; break;
                                case 13:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL400_time_table2[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Twenty-three steps taken in numeric order 0 to 22, one block per 100 ms pass, so a full
        /// ring of successful reads takes at least 2.3 s.
        /// </summary>
        private void RunReceive_ADL3000()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            // The register order does not follow the step order: step 4 reads 356,
                            // step 5 reads 123, and step 14 reads 8192. Only the step number
                            // decides which buffer is filled.
                            case 0: registerAddr = 0; nbrnum = 60; break;
                            case 1: registerAddr = 60; nbrnum = 3; break;
                            case 2: registerAddr = 97; nbrnum = 6; break;
                            case 3: registerAddr = 120; nbrnum = 3; break;
                            case 4: registerAddr = 356; nbrnum = 28; break;
                            case 5: registerAddr = 123; nbrnum = 18; break;
                            case 6: registerAddr = 141; nbrnum = 2; break;
                            case 7: registerAddr = 145; nbrnum = 1; break;
                            case 8: registerAddr = 153; nbrnum = 6; break;
                            case 9: registerAddr = 161; nbrnum = 5; break;
                            case 10: registerAddr = 143; nbrnum = 1; break;
                            case 11: registerAddr = 64; nbrnum = 1; break;
                            case 12: registerAddr = 119; nbrnum = 1; break;
                            case 13: registerAddr = 146; nbrnum = 3; break;
                            case 14: registerAddr = 8192; nbrnum = 3; break;
                            case 15: registerAddr = 65; nbrnum = 32; break;
                            case 16: registerAddr = 178; nbrnum = 18; break;
                            case 17: registerAddr = 1792; nbrnum = 42; break;
                            case 18: registerAddr = 63; nbrnum = 1; break;
                            case 19: registerAddr = 149; nbrnum = 3; break;
                            case 20: registerAddr = 384; nbrnum = 28; break;
                            case 21: registerAddr = 512; nbrnum = 66; break;
                            case 22: registerAddr = 578; nbrnum = 66; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_Current_electric[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_time[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_UIP1[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_UIP2[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_UIP3[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_energy_max_demand[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_system_info1[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_system_info2[j] = RBuffer[j];
                                    n = 8; break;
                                case 8:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_system_info3[j] = RBuffer[j];
                                    n = 9; break;
                                case 9:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_system_info4[j] = RBuffer[j];
                                    n = 10; break;
                                case 10:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_DODI1[j] = RBuffer[j];
                                    n = 11; break;
                                case 11:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_DODI2[j] = RBuffer[j];
                                    n = 12; break;
                                case 12:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_DODI3[j] = RBuffer[j];
                                    n = 13; break;
                                case 13:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_DODI4[j] = RBuffer[j];
                                    n = 14; break;
                                case 14:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_DODI5[j] = RBuffer[j];
                                    n = 15; break;
                                case 15:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_time_table[j] = RBuffer[j];
                                    n = 16; break;
                                case 16:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_time_table2[j] = RBuffer[j];
                                    n = 17; break;
                                case 17:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_time_table3[j] = RBuffer[j];
                                    n = 18; break;
                                case 18:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_communication1[j] = RBuffer[j];
                                    n = 19; break;
                                case 19:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_communication2[j] = RBuffer[j];
                                    n = 20; break;
                                case 20:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_power_max_demand[j] = RBuffer[j];
                                    n = 21; break;
                                case 21:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_Power_Extremum1[j] = RBuffer[j];
                                    n = 22; break;
                                case 22:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADL3000_Power_Extremum2[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Set true from outside to make RunReceive_ARTU100 jump to the page chosen by sel_num on
        /// its next pass. The loop clears it after acting on it, so sel_num alone does not change
        /// the page.
        /// </summary>
        public bool switch_read = false;
        /// <summary>
        /// Index of the event record read by page 112, whose start register is 0xD000 + 25 ×
        /// record_num. For example, 4 gives 53248 + 100 = 53348. It is read anew each time that
        /// step comes round.
        /// </summary>
        public int record_num = 0;
        /// <summary>
        /// Polls one page at a time. A page is a small ring of steps that includes a read of 12
        /// registers at 0x2000 into buffer_ARTU100_module_style and then returns to the page's
        /// first step. Page starts are 0, 16, 32, 48, 64, 80, 96 and 112.
        /// </summary>
        private void RunReceive_ARTU100()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        // sel_num 3 goes to 64 and 4 goes to 48, while 5, 6 and 7 all go to 80. A
                        // sel_num with no case leaves n where it was, and switch_read is cleared
                        // either way.
                        if (switch_read)
                        {
                            switch (sel_num)
                            {
                                case 0: n = 0; break;
                                case 1: n = 16; break;
                                case 2: n = 32; break;
                                case 4: n = 48; break;
                                case 3: n = 64; break;
                                case 5: n = 80; break;
                                case 6: n = 80; break;
                                case 7: n = 80; break;
                                case 8: n = 96; break;
                                case 9: n = 112; break;
                            }
                            switch_read = false;
                        }
                        switch (n)
                        {
                            case 0: registerAddr = 0x2000; nbrnum = 12; break;
                            case 1: registerAddr = 0x1450; nbrnum = 10; break;
                            case 16: registerAddr = 0x5000; nbrnum = 4; break;
                            case 17: registerAddr = 0x5300; nbrnum = 56; break;
                            case 18: registerAddr = 0x2000; nbrnum = 12; break;
                            case 32: registerAddr = 0x5010; nbrnum = 6; break;
                            case 33: registerAddr = 0x5600; nbrnum = 86; break;
                            case 34: registerAddr = 0x501A; nbrnum = 1; break;
                            case 35: registerAddr = 0x5100; nbrnum = 86; break;
                            case 36: registerAddr = 0x5200; nbrnum = 86; break;
                            case 37: registerAddr = 0x2000; nbrnum = 12; break;
                            case 48: registerAddr = 0x5080; nbrnum = 32; break;
                            case 49: registerAddr = 0x5500; nbrnum = 96; break;
                            case 50: registerAddr = 0x50C0; nbrnum = 32; break;
                            case 51: registerAddr = 0x501A; nbrnum = 1; break;
                            case 52: registerAddr = 0x2000; nbrnum = 12; break;
                            case 64: registerAddr = 0x50B0; nbrnum = 12; break;
                            case 65: registerAddr = 0x5400; nbrnum = 36; break;
                            case 66: registerAddr = 0x2000; nbrnum = 12; break;
                            case 80: registerAddr = 0x1000; nbrnum = 7; break;
                            case 81: registerAddr = 0x102C; nbrnum = 3; break;
                            case 82: registerAddr = 0x1450; nbrnum = 10; break;
                            case 83: registerAddr = 0x2000; nbrnum = 12; break;
                            case 96: registerAddr = 0xFF00; nbrnum = 40; break;
                            case 97: registerAddr = 0x2000; nbrnum = 12; break;
                            // In the default unchecked context the ushort cast wraps once 25 ×
                            // record_num exceeds 12287: record_num 491 gives 65523, while 492
                            // gives 65548, which wraps to 12.
                            case 112: registerAddr = (ushort)(0xD000 + record_num * 25); nbrnum = 25; break;
                            case 113: registerAddr = 0xDE00; nbrnum = 1; break;
                            case 114: registerAddr = 0x2000; nbrnum = 12; break;
                            default: break;
                        }

                        // Steps 34 and 51 both read the register at 0x501A into
                        // buffer_ARTU100_DI_other, and steps 1 and 82 both read 10 registers at
                        // 0x1450 into buffer_ARTU100_internet, so those arrays show whichever page
                        // wrote them last.
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_internet[j] = RBuffer[j];
                                    n = 0; break;
                                case 16:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DO_statue[j] = RBuffer[j];
                                    n = 17; break;
                                case 17:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DO_continue_time[j] = RBuffer[j];
                                    n = 18; break;
                                case 18:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 16; break;
                                case 32:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_statue[j] = RBuffer[j];
                                    n = 33; break;
                                case 33:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_Input_1[j] = RBuffer[j];
                                    n = 34; break;
                                case 34:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_other[j] = RBuffer[j];
                                    n = 35; break;
                                case 35:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_Shake_off_1[j] = RBuffer[j];
                                    n = 36; break;
                                case 36:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_Shake_off_2[j] = RBuffer[j];
                                    n = 37; break;
                                case 37:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 32; break;
                                case 48:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_AI[j] = RBuffer[j];
                                    n = 49; break;
                                case 49:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_AI_set[j] = RBuffer[j];
                                    n = 50; break;
                                case 50:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_AI_Fact[j] = RBuffer[j];
                                    n = 51; break;
                                case 51:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_DI_other[j] = RBuffer[j];
                                    n = 52; break;
                                case 52:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 48; break;
                                case 64:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_AO[j] = RBuffer[j];
                                    n = 65; break;
                                case 65:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_AO_set[j] = RBuffer[j];
                                    n = 66; break;
                                case 66:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 64; break;
                                case 80:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_tran[j] = RBuffer[j];
                                    n = 81; break;
                                case 81:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_time[j] = RBuffer[j];
                                    n = 82; break;
                                case 82:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_internet[j] = RBuffer[j];
                                    n = 83; break;
                                case 83:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 80; break;
                                case 96:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_debug_info[j] = RBuffer[j];
                                    n = 97; break;
                                case 97:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 96; break;
                                case 112:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_Event_record[j] = RBuffer[j];
                                    n = 113; break;
                                case 113:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_Event_record_count[j] = RBuffer[j];
                                    n = 114; break;
                                case 114:
                                    for (int j = 0; j < nbrnum; j++) buffer_ARTU100_module_style[j] = RBuffer[j];
                                    n = 112; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }


        /// <summary>
        /// A three-step ring, 200 ms apart: 4 registers from 1, 45 from 34, and 7 from 1795.
        /// </summary>
        private void RunReceive_AMC_1()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 1; nbrnum = 4; break;
                            case 1: registerAddr = 34; nbrnum = 45; break;
                            case 2: registerAddr = 1795; nbrnum = 7; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC_1_tran[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC_1_data[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC_1_serial_number[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Reads the same 18 registers from 0 on every pass. n never leaves 0; the switches only
        /// keep the shape of the other loops.
        /// </summary>
        private void RunReceive_AGF_AE_S()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0:
                                {
                                    registerAddr = 0; nbrnum = 18;
                                }
                                break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_AGF_AE_S[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// The same single-block loop, for 102 registers starting at 0x9c40, which is 40000.
        /// </summary>
        private void RunReceive_AGF_AE_D()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0:
                                {
                                    registerAddr = 0x9c40; nbrnum = 102;
                                }
                                break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_AGF_AE_D[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// Reads the register at 1 into buffer_AGF_AE_D_Address, then after 50 ms chains
        /// AGF_AE_D_ThreadReadMessage_2 for register 605, and sets Finish only after both.
        /// </summary>
        public void AGF_AE_D_ThreadReadMessage_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 1;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                        buffer_AGF_AE_D_Address[j] = RBuffer[j];
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                Thread.Sleep(50);
                AGF_AE_D_ThreadReadMessage_2();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Only raises SignThreadReadFailed when its read returns false. An exception here is
        /// swallowed by the empty catch and leaves the flag as it was.
        /// </summary>
        public void AGF_AE_D_ThreadReadMessage_2()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 605;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    { buffer_AGF_AE_D_Parity[j] = RBuffer[j]; }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Seven steps, 200 ms apart: six ordinary reads, then at step 6 a read through mb.Read_DI
        /// of 3 items from 0x0000 into buffer_FDK_DI, before returning to step 0.
        /// </summary>
        private void RunReceive_AMC_FDK()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0x0000; nbrnum = 14; break;
                            case 1: registerAddr = 0x0027; nbrnum = 3; break;
                            // Steps 2 and 3 sit 0x60 = 96 registers apart, exactly one 96-register
                            // block, and steps 4 and 5 repeat that pattern 0x1000 higher, at
                            // 0x1030 and 0x1090.
                            case 2: registerAddr = 0x0030; nbrnum = 96; break;
                            case 3: registerAddr = 0x0090; nbrnum = 96; break;
                            case 4: registerAddr = 0x1030; nbrnum = 96; break;
                            case 5: registerAddr = 0x1090; nbrnum = 96; break;
                            case 6: registerAddr = 0x0000; nbrnum = 3; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        // Step 6 is the only step sent through mb.Read_DI. Its start 0x0000 equals
                        // step 0's, but it goes through the other call.
                        if (n == 6)
                        {
                            if (mb.Read_DI(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 6:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_DI[j] = RBuffer[j];
                                        n = 0; break;
                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                        else
                        {
                            if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 0:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_common[j] = RBuffer[j];
                                        n = 1; break;
                                    case 1:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_common_1[j] = RBuffer[j];
                                        n = 2; break;
                                    case 2:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_ELE_1[j] = RBuffer[j];
                                        n = 3; break;
                                    case 3:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_ELE_2[j] = RBuffer[j];
                                        n = 4; break;
                                    case 4:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_ELE_3[j] = RBuffer[j];
                                        n = 5; break;
                                    case 5:
                                        for (int j = 0; j < nbrnum; j++) buffer_FDK_ELE_4[j] = RBuffer[j];
                                        n = 6; break;
                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// Fifteen steps, 100 ms apart: fourteen ordinary reads, then a Read_DI of 3 items at step
        /// 14 before returning to step 0.
        /// </summary>
        private void RunReceive_AMC_FAK()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0x0000; nbrnum = 14; break;
                            case 1: registerAddr = 0x0027; nbrnum = 2; break;
                            // Steps 2 to 7 advance by 0x60 (96): 0x30, 0x90, 0xF0, 0x150, 0x1B0
                            // and 0x210, the last with 64 registers, so together they cover 0x30
                            // to 0x24F without gaps. Steps 8 to 13 repeat this layout 0x1000
                            // higher.
                            case 2: registerAddr = 0x0030; nbrnum = 96; break;
                            case 3: registerAddr = 0x0090; nbrnum = 96; break;
                            case 4: registerAddr = 0x00F0; nbrnum = 96; break;
                            case 5: registerAddr = 0x0150; nbrnum = 96; break;
                            case 6: registerAddr = 0x01B0; nbrnum = 96; break;
                            case 7: registerAddr = 0x0210; nbrnum = 64; break;
                            case 8: registerAddr = 0x1030; nbrnum = 96; break;
                            case 9: registerAddr = 0x1090; nbrnum = 96; break;
                            case 10: registerAddr = 0x10F0; nbrnum = 96; break;
                            case 11: registerAddr = 0x1150; nbrnum = 96; break;
                            case 12: registerAddr = 0x11B0; nbrnum = 96; break;
                            case 13: registerAddr = 0x1210; nbrnum = 64; break;
                            case 14: registerAddr = 0x0000; nbrnum = 3; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (n == 14)
                        {
                            if (mb.Read_DI(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 14:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_DI[j] = RBuffer[j];
                                        n = 0; break;
                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                        else
                        {
                            if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 0:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_common[j] = RBuffer[j];
                                        n = 1; break;
                                    case 1:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_common_1[j] = RBuffer[j];
                                        n = 2; break;
                                    case 2:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_1[j] = RBuffer[j];
                                        n = 3; break;
                                    case 3:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_2[j] = RBuffer[j];
                                        n = 4; break;
                                    case 4:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_3[j] = RBuffer[j];
                                        n = 5; break;
                                    case 5:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_4[j] = RBuffer[j];
                                        n = 6; break;
                                    case 6:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_5[j] = RBuffer[j];
                                        n = 7; break;
                                    case 7:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_6[j] = RBuffer[j];
                                        n = 8; break;
                                    case 8:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_7[j] = RBuffer[j];
                                        n = 9; break;
                                    case 9:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_8[j] = RBuffer[j];
                                        n = 10; break;
                                    case 10:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_9[j] = RBuffer[j];
                                        n = 11; break;
                                    case 11:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_10[j] = RBuffer[j];
                                        n = 12; break;
                                    case 12:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_11[j] = RBuffer[j];
                                        n = 13; break;
                                    case 13:
                                        for (int j = 0; j < nbrnum; j++) buffer_FAK_ELE_12[j] = RBuffer[j];
                                        n = 14; break;

                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                    }
                }
                catch
                {

                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }
        /// <summary>
        /// Six steps, 200 ms apart: 0x0000 (14 registers), 0x0030 (69), 0x0140 (69), 0x05F2 (50),
        /// 0x0624 (96), and finally one item through Read_DI at step 5.
        /// </summary>
        private void RunReceive_AMC_ZA()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0x0000; nbrnum = 14; break;
                            case 1: registerAddr = 0x0030; nbrnum = 69; break;
                            case 2: registerAddr = 0x0140; nbrnum = 69; break;
                            // Steps 3 and 4 are adjacent: 0x05F2 + 50 = 1522 + 50 = 1572 = 0x0624.
                            case 3: registerAddr = 0x05F2; nbrnum = 50; break;
                            case 4: registerAddr = 0x0624; nbrnum = 96; break;
                            case 5: registerAddr = 0x0000; nbrnum = 1; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (n == 5)
                        {
                            if (mb.Read_DI(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 5:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_DI[j] = RBuffer[j];
                                        n = 0; break;
                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                        else
                        {
                            if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                            {
                                read_failed = 0;
                                switch (n)
                                {
                                    case 0:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_common[j] = RBuffer[j];
                                        n = 1; break;
                                    case 1:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_ELE_1[j] = RBuffer[j];
                                        n = 2; break;
                                    case 2:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_ELE_2[j] = RBuffer[j];
                                        n = 3; break;
                                    case 3:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_ELE_3[j] = RBuffer[j];
                                        n = 4; break;
                                    case 4:
                                        for (int j = 0; j < nbrnum; j++) buffer_ZA_ELE_4[j] = RBuffer[j];
                                        n = 5; break;
                                    default: break;
                                }
                            }
                            else
                                read_failed++;
                        }
                    }
                }
                catch
                {

                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }
        /// <summary>
        /// Eight steps, 200 ms apart, each into its own array in step order.
        /// </summary>
        private void RunReceive_AMC_MAH()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            // 0x004C is 76, so step 1 starts right after step 0's 76 registers.
                            // From step 2 on, the starts are 0x50 (80) apart: 0x50, 0xA0, 0xF0,
                            // 0x140 and 0x190. Step 7 starts at 0x1D1.
                            case 0: registerAddr = 0x0000; nbrnum = 76; break;
                            case 1: registerAddr = 0x004C; nbrnum = 3; break;
                            case 2: registerAddr = 0x0050; nbrnum = 76; break;
                            case 3: registerAddr = 0x00A0; nbrnum = 76; break;
                            case 4: registerAddr = 0x00F0; nbrnum = 72; break;
                            case 5: registerAddr = 0x0140; nbrnum = 72; break;
                            case 6: registerAddr = 0x0190; nbrnum = 62; break;
                            case 7: registerAddr = 0x01D1; nbrnum = 112; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_DI[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_2[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_3[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_4[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_5[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_6[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_MAH_ELE_7[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {

                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Two steps, 200 ms apart: 63 registers from 0 and 7 from 112.
        /// </summary>
        private void RunReceive_ADW2xx()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 63; break;
                            case 1: registerAddr = 112; nbrnum = 7; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW2xx_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW2xx_2[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// A public loop meant for a caller's own thread. It clears read_failed, then, while
        /// Sign_ADW_Read stays true, reads four contiguous 86-register blocks at 256, 342, 428 and
        /// 514, 300 ms apart. Since 256 + 4 × 86 = 600, they cover registers 256 to 599. It ignores
        /// IsSingleSet.
        /// </summary>
        public void RunReceive_ADW2xx_Electric_parameters()
        {
            int n = 0;
            read_failed = 0;
            while (Sign_ADW_Read)
            {
                try
                {
                    byte deviceAddr = addr;
                    // Reads the flag again right after the loop test; the method still returns
                    // only when the while test sees false after a sleep.
                    if (Sign_ADW_Read)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 256; nbrnum = 86; break;
                            case 1: registerAddr = 342; nbrnum = 86; break;
                            case 2: registerAddr = 428; nbrnum = 86; break;
                            case 3: registerAddr = 514; nbrnum = 86; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_ADW2xx_Electric_parameters_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_ADW2xx_Electric_parameters_2[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_ADW2xx_Electric_parameters_3[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_ADW2xx_Electric_parameters_4[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// The same pattern over six blocks from 768: 69 registers, then five blocks of 90 at 837,
        /// 927, 1017, 1107 and 1197, covering 768 to 1286 without gaps.
        /// </summary>
        public void RunReceive_ADW2xx_Harmonic_parameter()
        {
            int n = 0;
            read_failed = 0;
            while (Sign_ADW_Read)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (Sign_ADW_Read)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 768; nbrnum = 69; break;
                            case 1: registerAddr = 837; nbrnum = 90; break;
                            case 2: registerAddr = 927; nbrnum = 90; break;
                            case 3: registerAddr = 1017; nbrnum = 90; break;
                            case 4: registerAddr = 1107; nbrnum = 90; break;
                            case 5: registerAddr = 1197; nbrnum = 90; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_0[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_2[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_3[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_4[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_harmonic_parameter_5[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Seven blocks from 1536 in steps of 80, the last at 2016 with 40 registers, covering 1536
        /// to 2055.
        /// </summary>
        public void RunReceive_ADW2xx_Multiple_rate()
        {
            int n = 0;
            read_failed = 0;
            while (Sign_ADW_Read)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (Sign_ADW_Read)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 1536; nbrnum = 80; break;
                            case 1: registerAddr = 1616; nbrnum = 80; break;
                            case 2: registerAddr = 1696; nbrnum = 80; break;
                            case 3: registerAddr = 1776; nbrnum = 80; break;
                            case 4: registerAddr = 1856; nbrnum = 80; break;
                            case 5: registerAddr = 1936; nbrnum = 80; break;
                            case 6: registerAddr = 2016; nbrnum = 40; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_0[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_2[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_3[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_4[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_5[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_multiple_rate_6[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Five blocks from 5632 in steps of 70, the last at 5912 with 56 registers, covering 5632
        /// to 5967.
        /// </summary>
        public void RunReceive_ADW2xx_Demand()
        {
            int n = 0;
            read_failed = 0;
            while (Sign_ADW_Read)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (Sign_ADW_Read)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 5632; nbrnum = 70; break;
                            case 1: registerAddr = 5702; nbrnum = 70; break;
                            case 2: registerAddr = 5772; nbrnum = 70; break;
                            case 3: registerAddr = 5842; nbrnum = 70; break;
                            case 4: registerAddr = 5912; nbrnum = 56; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_Demand_0[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_Demand_1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_Demand_2[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_Demand_3[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_read_Demand_4[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Set true by RunReceive_ADW300 each time its step 5 block is stored, that is, after each
        /// full ring. Nothing here sets it back to false, so a caller that waits on it again has to
        /// clear it first.
        /// </summary>
        public bool sign_read_finish_onetime = false;
        /// <summary>
        /// Reads four pairs of 78-register blocks. The pairs are 256 apart, and each second block
        /// starts 78 after its first: 1024 and 1102, 1280 and 1358, 1536 and 1614, 1792 and 1870.
        /// The first of a pair goes to a maximum_value array and the second to a Minimum_value
        /// array.
        /// </summary>
        public void RunReceive_ADW300_Extremum()
        {
            int n = 0;
            read_failed = 0;
            while (Sign_ADW_Read)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (Sign_ADW_Read)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 1024; nbrnum = 78; break;
                            case 1: registerAddr = 1102; nbrnum = 78; break;
                            case 2: registerAddr = 1280; nbrnum = 78; break;
                            case 3: registerAddr = 1358; nbrnum = 78; break;
                            case 4: registerAddr = 1536; nbrnum = 78; break;
                            case 5: registerAddr = 1614; nbrnum = 78; break;
                            case 6: registerAddr = 1792; nbrnum = 78; break;
                            case 7: registerAddr = 1870; nbrnum = 78; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_maximum_value_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_Minimum_value_1[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_maximum_value_2[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_Minimum_value_2[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_maximum_value_3[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_Minimum_value_3[j] = RBuffer[j];
                                    n = 6; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_maximum_value_4[j] = RBuffer[j];
                                    n = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_Minimum_value_4[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Six steps, 100 ms apart. Registers 0 to 358 are read contiguously (0 + 16 = 16, + 106 =
        /// 122, + 90 = 212, + 90 = 302, + 57 = 359), then 57 registers from 407.
        /// </summary>
        private void RunReceive_ADW300()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 0; nbrnum = 16; break;
                            case 1: registerAddr = 16; nbrnum = 106; break;
                            case 2: registerAddr = 122; nbrnum = 90; break;
                            case 3: registerAddr = 212; nbrnum = 90; break;
                            case 4: registerAddr = 302; nbrnum = 57; break;
                            case 5: registerAddr = 407; nbrnum = 57; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_1[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_2[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_3[j] = RBuffer[j];
                                    n = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_3_1[j] = RBuffer[j];
                                    n = 4; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_4[j] = RBuffer[j];
                                    n = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_ADW300_5[j] = RBuffer[j];
                                    // Marks the end of a full ring; see sign_read_finish_onetime.
                                    sign_read_finish_onetime = true;
                                    n = 0; break;

                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Has no private step counter. It reads the block chosen by the public field sel and then
        /// advances sel itself, so the value written from outside decides which ring runs.
        /// </summary>
        private void RunReceive_ADW300_FULL()
        {
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        // The rings are 1 → 2 → 3 → 1; 11 ↔ 12; 31 repeating on itself; 41 → … →
                        // 52 → 41; and 61 → … → 68 → 61. A sel with no case, such as 0, asks for
                        // zero registers at register 0, and whatever the result, nothing is
                        // stored.
                        switch (sel)
                        {
                            case 1: registerAddr = 16; nbrnum = 106; break;
                            case 11: registerAddr = 122; nbrnum = 90; break;
                            case 12: registerAddr = 212; nbrnum = 90; break;
                            case 2: registerAddr = 302; nbrnum = 57; break;
                            case 3: registerAddr = 407; nbrnum = 43; break;
                            case 31: registerAddr = 491; nbrnum = 1; break;
                            // Blocks 41 to 52 are 256 apart starting at 18432. For example, sel 44
                            // reads 83 registers from 18432 + 3 × 256 = 19200.
                            case 41: registerAddr = (ushort)(18432 + 0 * 256); nbrnum = 83; break;
                            case 42: registerAddr = (ushort)(18432 + 1 * 256); nbrnum = 83; break;
                            case 43: registerAddr = (ushort)(18432 + 2 * 256); nbrnum = 83; break;
                            case 44: registerAddr = (ushort)(18432 + 3 * 256); nbrnum = 83; break;
                            case 45: registerAddr = (ushort)(18432 + 4 * 256); nbrnum = 83; break;
                            case 46: registerAddr = (ushort)(18432 + 5 * 256); nbrnum = 83; break;
                            case 47: registerAddr = (ushort)(18432 + 6 * 256); nbrnum = 83; break;
                            case 48: registerAddr = (ushort)(18432 + 7 * 256); nbrnum = 83; break;
                            case 49: registerAddr = (ushort)(18432 + 8 * 256); nbrnum = 83; break;
                            case 50: registerAddr = (ushort)(18432 + 9 * 256); nbrnum = 83; break;
                            case 51: registerAddr = (ushort)(18432 + 10 * 256); nbrnum = 83; break;
                            case 52: registerAddr = (ushort)(18432 + 11 * 256); nbrnum = 83; break;
                            // Steps 61 to 64 read from 1024, 1280, 1536 and 1792, and 65 to 68
                            // read 78 registers past each of those. For example, 66 reads from
                            // 1024 + 256 + 78 = 1358. Together they are the same blocks
                            // RunReceive_ADW300_Extremum reads.
                            case 61: registerAddr = (ushort)(1024 + 0 * 256); nbrnum = 78; break;
                            case 62: registerAddr = (ushort)(1024 + 1 * 256); nbrnum = 78; break;
                            case 63: registerAddr = (ushort)(1024 + 2 * 256); nbrnum = 78; break;
                            case 64: registerAddr = (ushort)(1024 + 3 * 256); nbrnum = 78; break;
                            case 65: registerAddr = (ushort)(1024 + 0 * 256 + 78); nbrnum = 78; break;
                            case 66: registerAddr = (ushort)(1024 + 1 * 256 + 78); nbrnum = 78; break;
                            case 67: registerAddr = (ushort)(1024 + 2 * 256 + 78); nbrnum = 78; break;
                            case 68: registerAddr = (ushort)(1024 + 3 * 256 + 78); nbrnum = 78; break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            // A success while state is false is thrown away and sel stays where it
                            // is, so the same block is read again on the next pass.
                            if (!state)
                                state = true;
                            else
                            {
                                read_failed = 0;
                                switch (sel)
                                {
                                    case 1:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_1[j] = RBuffer[j];
                                        sel = 2; break;
                                    case 11:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_2[j] = RBuffer[j];
                                        sel = 12; break;
                                    case 12:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_3[j] = RBuffer[j];
                                        sel = 11; break;
                                    case 2:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_4[j] = RBuffer[j];
                                        sel = 3; break;
                                    case 3:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_5[j] = RBuffer[j];
                                        sel = 1; break;//运行时，设定值不刷新
                                    case 31:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_6[j] = RBuffer[j];
                                        sel = 31; break;

                                    case 41:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_7[j] = RBuffer[j];
                                        sel = 42; break;
                                    case 42:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_8[j] = RBuffer[j];
                                        sel = 43; break;
                                    case 43:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_9[j] = RBuffer[j];
                                        sel = 44; break;
                                    case 44:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_10[j] = RBuffer[j];
                                        sel = 45; break;
                                    case 45:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_11[j] = RBuffer[j];
                                        sel = 46; break;
                                    case 46:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_12[j] = RBuffer[j];
                                        sel = 47; break;
                                    case 47:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_13[j] = RBuffer[j];
                                        sel = 48; break;
                                    case 48:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_14[j] = RBuffer[j];
                                        sel = 49; break;
                                    case 49:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_15[j] = RBuffer[j];
                                        sel = 50; break;
                                    case 50:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_16[j] = RBuffer[j];
                                        sel = 51; break;
                                    case 51:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_17[j] = RBuffer[j];
                                        sel = 52; break;
                                    case 52:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_18[j] = RBuffer[j];
                                        sel = 41; break;

                                    case 61:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_19[j] = RBuffer[j];
                                        sel = 62; break;
                                    case 62:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_20[j] = RBuffer[j];
                                        sel = 63; break;
                                    case 63:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_21[j] = RBuffer[j];
                                        sel = 64; break;
                                    case 64:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_22[j] = RBuffer[j];
                                        sel = 65; break;
                                    case 65:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_23[j] = RBuffer[j];
                                        sel = 66; break;
                                    case 66:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_24[j] = RBuffer[j];
                                        sel = 67; break;
                                    case 67:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_25[j] = RBuffer[j];
                                        sel = 68; break;
                                    case 68:
                                        for (int j = 0; j < nbrnum; j++) buffer_ADW_ELE_ADD_26[j] = RBuffer[j];
                                        sel = 61; break;
                                    default: break;
                                }
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {

                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        //DJSF1352_Sel
        private void RunReceive_DJSF1352()
        {
            // The block comes from the public field DJSF1352_Sel, which the loop advances itself,
            // so outside code picks a ring by writing its first step. The rings are 0 ↔ 1, 2 ↔ 3,
            // 4 ↔ 5, 6 ↔ 7, 8 ↔ 9 and 10 → 12 → 13 → 14 → 10. The value 11 has no case.
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (DJSF1352_Sel)
                        {
                            // Steps 0 to 3 are 70 registers apart (2000 to 2279) and steps 4 to 7
                            // are 39 apart (2280 to 2435), so each pair reads two adjacent blocks.
                            case 0: registerAddr = 2000; nbrnum = 70; break;
                            case 1: registerAddr = 2070; nbrnum = 70; break;
                            case 2: registerAddr = 2140; nbrnum = 70; break;
                            case 3: registerAddr = 2210; nbrnum = 70; break;
                            case 4: registerAddr = 2280; nbrnum = 39; break;
                            case 5: registerAddr = 2319; nbrnum = 39; break;
                            case 6: registerAddr = 2358; nbrnum = 39; break;
                            case 7: registerAddr = 2397; nbrnum = 39; break;
                            case 8: registerAddr = 46; nbrnum = 1; break;
                            case 9: registerAddr = 3005; nbrnum = 80; break;
                            case 10: registerAddr = 30; nbrnum = 3; break;
                            case 12: registerAddr = 19; nbrnum = 10; break;
                            case 13: registerAddr = 0; nbrnum = 16; break;
                            case 14: registerAddr = 33; nbrnum = 3; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (DJSF1352_Sel)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_3[j] = RBuffer[j];
                                    DJSF1352_Sel = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_4[j] = RBuffer[j];
                                    DJSF1352_Sel = 0; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_5[j] = RBuffer[j];
                                    DJSF1352_Sel = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_6[j] = RBuffer[j];
                                    DJSF1352_Sel = 2; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_7[j] = RBuffer[j];
                                    DJSF1352_Sel = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_8[j] = RBuffer[j];
                                    DJSF1352_Sel = 4; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_9[j] = RBuffer[j];
                                    DJSF1352_Sel = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++) buffer_DJSF1352_Thread_10[j] = RBuffer[j];
                                    DJSF1352_Sel = 6; break;
                                case 8:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_13[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 9; break;
                                case 9:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_14[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 8; break;
                                // Step numbers and buffer numbers differ here: 10 fills
                                // buffer_DJSF1352_Thread_16, 12 fills _17, 13 fills _1 and 14
                                // fills _2.
                                case 10:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_16[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 12; break;
                                case 12:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_17[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 13; break;
                                case 13:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_1[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 14; break;
                                case 14:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_DJSF1352_Thread_2[j] = RBuffer[j];
                                    }
                                    DJSF1352_Sel = 10; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// One-off read of 3 registers from 16 into buffer_DJSF1352_Thread_11, with the flag pair
        /// cleared first and set on every exit.
        /// </summary>
        public void DJSF1352_ThreadReadMess_3()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 16;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_DJSF1352_Thread_11[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// One-off read of 20 registers from 608 into buffer_DJSF1352_Thread_19.
        /// </summary>
        public void DJSF1352_ThreadReadMess_19()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 20;
                ushort registerAddr = 608;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_DJSF1352_Thread_19[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// One-off read of 2 registers from 604 into buffer_DJSF1352_Thread_20.
        /// </summary>
        public void DJSF1352_ThreadReadMess_20()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 2;
                ushort registerAddr = 604;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_DJSF1352_Thread_20[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// Rings chosen through ARTM_Pn_Sel: 0 ↔ 1, 2 ↔ 3, 4 ↔ 5 and 6 → 7 → 8 → 6, one block per
        /// 100 ms pass.
        /// </summary>
        private void RunReceive_ARTM_Pn()
        {
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    // Reads the same flag as the other loops, through the IsSingleSet property
                    // instead of the field.
                    if (!IsSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (ARTM_Pn_Sel)
                        {
                            case 0: registerAddr = 5; nbrnum = 9; break;
                            case 1: registerAddr = 117; nbrnum = 7; break;
                            case 2: registerAddr = 56; nbrnum = 61; break;
                            case 3: registerAddr = 124; nbrnum = 4; break;
                            // Steps 4 and 5 are adjacent (148 + 60 = 208), and so are steps 6 and
                            // 7 (267 + 60 = 327).
                            case 4: registerAddr = 148; nbrnum = 60; break;
                            case 5: registerAddr = 208; nbrnum = 54; break;
                            case 6: registerAddr = 267; nbrnum = 60; break;
                            case 7: registerAddr = 327; nbrnum = 60; break;
                            case 8: registerAddr = 407; nbrnum = 4; break;
                            default: break;
                        }
                        ushort[] RBuffer = new ushort[nbrnum];
                        // This loop clears read_failed on success only; a failed read leaves it
                        // unchanged and leaves ARTM_Pn_Sel where it was, so the block is retried.
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (ARTM_Pn_Sel)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_4[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_12[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 0; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_5[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 3; break;
                                case 3:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_6[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 2; break;
                                case 4:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_7[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 5; break;
                                case 5:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_8[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 4; break;
                                case 6:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_9[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 7; break;
                                case 7:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_10[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 8; break;
                                case 8:
                                    for (int j = 0; j < nbrnum; j++)
                                    {
                                        buffer_ARTM_Pn_RunReceive_11[j] = RBuffer[j];
                                    }
                                    ARTM_Pn_Sel = 6; break;
                                default: break;
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Reads 5 registers from 0, then after 50 ms chains ARTM_Pn_ThreadReadMess_2 for 4
        /// registers from 262. Finish is set after both reads.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 5;
                ushort registerAddr = 0;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_1[j] = RBuffer[j];
                    }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                Thread.Sleep(50);
                ARTM_Pn_ThreadReadMess_2();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// Its empty catch means an exception here leaves SignThreadReadFailed untouched; a false
        /// read still raises it.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_2()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 4;
                ushort registerAddr = 262;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_2[j] = RBuffer[j];
                    }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// One-off read of 40 registers from 0x0010 (16) into buffer_ARTM_Pn_Thread_4, with Finish
        /// set on every exit.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_4()
        {
            try
            {
                SignThreadReadFinish = false;
                SignThreadReadFailed = false;
                byte deviceAddr = addr;
                int num = 40;
                ushort registerAddr = 0x0010;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_4[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// One-off read of 20 registers from 0x0080 (128) into buffer_ARTM_Pn_Thread_5.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_5()
        {
            try
            {
                SignThreadReadFinish = false;
                SignThreadReadFailed = false;
                byte deviceAddr = addr;
                int num = 20;
                ushort registerAddr = 0x0080;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_5[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }

        /// <summary>
        /// One-off read of 20 registers from 0x0183 (387) into buffer_ARTM_Pn_Thread_6.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_6()
        {
            try
            {
                SignThreadReadFinish = false;
                SignThreadReadFailed = false;
                byte deviceAddr = addr;
                int num = 20;
                ushort registerAddr = 0x0183;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_6[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }

        /// <summary>
        /// One-off read of 2 registers from 0x000E (14) into buffer_ARTM_Pn_Thread_7.
        /// </summary>
        public void ARTM_Pn_ThreadReadMess_7()
        {
            try
            {
                SignThreadReadFinish = false;
                SignThreadReadFailed = false;
                byte deviceAddr = addr;
                int num = 2;
                ushort registerAddr = 0x000E;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ARTM_Pn_Thread_7[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }


        /// <summary>
        /// One-off read of 3 registers from 0 into buffer_ATC600_Thread_1.
        /// </summary>
        public void ATC600_ThreadReadMess_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 0;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ATC600_Thread_1[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// One-off read of the single register at 514 into buffer_ATC600_Thread_2.
        /// </summary>
        public void ATC600_ThreadReadMess_2()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 514;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ATC600_Thread_2[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// Reads 120 registers from 0x00f4 (244) into buffer_ATC600_Thread_3, then after 100 ms
        /// runs ATC600_ThreadReadMess_4 for 120 registers from 0x016b (363).
        /// </summary>
        public void ATC600_ThreadReadMess_3()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 120;
                ushort registerAddr = 0x00f4;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ATC600_Thread_3[j] = RBuffer[j];
                    }
                    // Finish is set true here already, and ATC600_ThreadReadMess_4 clears it
                    // again, so a poller may see true before the second read. The final true is
                    // written after that read returns.
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                System.Threading.Thread.Sleep(100);
                ATC600_ThreadReadMess_4();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// Never sets Finish true itself, so when called alone, SignThreadReadFinish is still false
        /// after it returns. Its empty catch leaves both flags as they are.
        /// </summary>
        public void ATC600_ThreadReadMess_4()
        {
            try
            {
                // Called after the read of method 3, whose failure it keeps.
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 120;
                ushort registerAddr = 0x016b;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ATC600_Thread_4[j] = RBuffer[j];
                    }

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// One-off read of 15 registers from 0x01f3 (499) into buffer_ATC600_Thread_5.
        /// </summary>
        public void ATC600_ThreadReadMess_5()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 15;
                ushort registerAddr = 0x01f3;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ATC600_Thread_5[j] = RBuffer[j];
                    }
                    SignThreadReadFailed = false;
                    SignThreadReadFinish = true;
                }
                else
                {
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// Two rings selected by ATC600_Sel: 0 → 1 → 2 → 0 through mb.Short_Read into short arrays,
        /// and 4 ↔ 5 through mb.Read. Step 3 reads 15 registers from 0x01e4 (484) and stays on 3.
        /// </summary>
        private void RunReceive_ATC600()
        {
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!IsSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        short[] RWBuffer;
                        ushort[] RBuffer;
                        switch (ATC600_Sel)
                        {
                            // In every case the copy and the change of ATC600_Sel happen whether
                            // or not the read returned true. The result only decides whether
                            // read_failed is cleared, and this loop never adds to it, so a failed
                            // pass still moves on and copies the new array as the call left it.
                            case 0:
                                registerAddr = 3;
                                nbrnum = 1;
                                RWBuffer = new short[nbrnum];
                                if (mb.Short_Read(deviceAddr, registerAddr, (ushort)RWBuffer.Length, ref RWBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_1[j] = RWBuffer[j];
                                }
                                ATC600_Sel = 1; break;
                            case 1:
                                // Steps 1 and 2 are adjacent: 0x0004 + 120 = 124 = 0x007C, so
                                // together they cover registers 4 to 243.
                                registerAddr = 0x0004;
                                nbrnum = 120;
                                RWBuffer = new short[nbrnum];
                                if (mb.Short_Read(deviceAddr, registerAddr, (ushort)RWBuffer.Length, ref RWBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_2[j] = RWBuffer[j];
                                }
                                ATC600_Sel = 2; break;
                            case 2:
                                registerAddr = 0x007C;
                                nbrnum = 120;
                                RWBuffer = new short[nbrnum];
                                if (mb.Short_Read(deviceAddr, registerAddr, (ushort)RWBuffer.Length, ref RWBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_3[j] = RWBuffer[j];
                                }
                                ATC600_Sel = 0; break;
                            case 3:
                                registerAddr = 0x01e4;
                                nbrnum = 15;
                                RBuffer = new ushort[nbrnum];
                                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_4[j] = RBuffer[j];
                                }
                                ATC600_Sel = 3; break;
                            case 4:
                                // Steps 4 and 5 are adjacent too: 0x0203 (515) + 120 = 635 =
                                // 0x027B.
                                registerAddr = 0x0203;
                                nbrnum = 120;
                                RBuffer = new ushort[nbrnum];
                                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_5[j] = RBuffer[j];
                                }
                                ATC600_Sel = 5; break;
                            case 5:
                                registerAddr = 0x027B;
                                nbrnum = 120;
                                RBuffer = new ushort[nbrnum];
                                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                                {
                                    read_failed = 0;
                                }
                                for (int j = 0; j < nbrnum; j++)
                                {
                                    buffer_ATC600_RunReceive_6[j] = RBuffer[j];
                                }
                                ATC600_Sel = 4; break;
                            default: break;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }



        /// <summary>
        /// One-off read of 5 registers from 0 into buffer_ADW_Thread_1, with the usual flag pair.
        /// </summary>
        public void ThreadReadMessage_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 5;
                ushort registerAddr = 0;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_1[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 48 registers from 359, the first register after the contiguous range
        /// that RunReceive_ADW300 reads (302 + 57 = 359).
        /// </summary>
        public void ThreadReadMessage_2()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 48;
                ushort registerAddr = 359;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_2[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 2 registers from 450 into buffer_ADW_Thread_3.
        /// </summary>
        public void ThreadReadMessage_3()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 2;
                ushort registerAddr = 450;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_3[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of the single register at 464 into buffer_ADW_Thread_4.
        /// </summary>
        public void ThreadReadMessage_4()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 464;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_4[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// Reads 3 registers from 6, then after 50 ms ThreadReadMessage_6 reads 3 from 13. Finish
        /// is set after both, and either failure leaves Failed true.
        /// </summary>
        public void ThreadReadMessage_5()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 6;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ADW_Thread_5[j] = RBuffer[j];
                    }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                System.Threading.Thread.Sleep(50);
                ThreadReadMessage_6();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFailed = true;
                SignThreadReadFinish = true;
            }
        }
        /// <summary>
        /// The second half of the ThreadReadMessage_5 pair. Its empty catch leaves the flags alone
        /// on an exception.
        /// </summary>
        public void ThreadReadMessage_6()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 3;
                ushort registerAddr = 13;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++)
                    {
                        buffer_ADW_Thread_6[j] = RBuffer[j];
                    }
                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// One-off read of 26 registers from 465, right after ThreadReadMessage_4's single register
        /// at 464.
        /// </summary>
        public void ThreadReadMessage_7()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 26;
                ushort registerAddr = 465;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_7[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 20 registers from 0x60BB (24763) into buffer_ADW_Thread_8.
        /// </summary>
        public void ThreadReadMessage_8()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 20;
                ushort registerAddr = 0x60BB;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_8[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 97 registers from 0x6000 (24576) into buffer_ADW_Thread_9.
        /// </summary>
        public void ThreadReadMessage_9()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 97;
                ushort registerAddr = 0x6000;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_9[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// One-off read of 32 registers from 0x7000 (28672) into buffer_ADW_Thread_10.
        /// </summary>
        public void ThreadReadMessage_10()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 32;
                ushort registerAddr = 0x7000;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_10[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Reads 90 registers from 0x7000, then ThreadReadMessage_12 reads 61 from 0x705A = 0x7000
        /// + 90, so the pair covers 0x7000 to 0x7096 without a gap. Finish comes after both reads.
        /// </summary>
        public void ThreadReadMessage_11()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 90;
                ushort registerAddr = 0x7000;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_11[j] = RBuffer[j];
                }
                else
                {
                    SignThreadReadFailed = true;
                }
                System.Threading.Thread.Sleep(50);
                ThreadReadMessage_12();
                SignThreadReadFinish = true;
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// The second half of the ThreadReadMessage_11 pair. It only raises Failed, and its empty
        /// catch swallows exceptions.
        /// </summary>
        public void ThreadReadMessage_12()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 61;
                ushort registerAddr = 0x705A;
                ushort[] RBuffer = new ushort[num];

                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_12[j] = RBuffer[j];
                }
                else
                {
                    SignThreadReadFailed = true;
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// One-off read of the single register at 0x01c4 (452) into buffer_ADW_Thread_13.
        /// </summary>
        public void ThreadReadMessage_13()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 1;
                ushort registerAddr = 0x01c4;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ADW_Thread_13[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        
        /// <summary>
        /// A one-off read of 26 blocks: 48 registers from 1248, then 25 chained methods, each after
        /// a 100 ms pause. Even with instant replies, Finish is set only after at least 2.5 s. A
        /// failed block does not stop the chain.
        /// </summary>
        public void AMC100_ThreadReadMessage_1()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 48;
                ushort registerAddr = 1248;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_TotalTHDU[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
                // Each chained method copies its block on success and raises only Failed on a
                // false read. Their empty catches keep an exception in one block from ending the
                // chain.
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_2();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_3();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_4();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_5();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_6();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_7();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_8();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_9();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_10();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_11();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_12();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_13();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_14();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_15();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_16();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_17();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_18();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_19();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_20();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_21();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_22();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_23();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_24();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_25();
                System.Threading.Thread.Sleep(100);
                AMC100_ThreadReadMessage_26();

                // SignThreadReadFailed keeps a failure of any of the reads.
                SignThreadReadFinish = true;

            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// Block 2 of the chain: 48 registers from 20496 into buffer_AMC_FAK_TotalTHDI.
        /// </summary>
        public void AMC100_ThreadReadMessage_2()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 48;
                ushort registerAddr = 20496;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_TotalTHDI[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The next 24 methods read 80-register blocks from 1344 upward in steps of 80, up to 3184
        /// for _26 (1344 + 23 × 80), so together they cover 1344 to 3263 without gaps. This one
        /// reads 1344 to 1423 into buffer_AMC_FAK_Vol1_4.
        /// </summary>
        public void AMC100_ThreadReadMessage_3()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1344;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol1_4[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1424 to 1503 into buffer_AMC_FAK_Vol5_8; its empty catch hides exceptions from
        /// the chain.
        /// </summary>
        public void AMC100_ThreadReadMessage_4()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1424;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol5_8[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1504 to 1583 into buffer_AMC_FAK_Vol9_12.
        /// </summary>
        public void AMC100_ThreadReadMessage_5()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1504;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol9_12[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1584 to 1663 into buffer_AMC_FAK_Vol13_16.
        /// </summary>
        public void AMC100_ThreadReadMessage_6()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1584;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol13_16[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1664 to 1743 into buffer_AMC_FAK_Vol17_20.
        /// </summary>
        public void AMC100_ThreadReadMessage_7()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1664;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol17_20[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1744 to 1823 into buffer_AMC_FAK_Vol21_24.
        /// </summary>
        public void AMC100_ThreadReadMessage_8()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1744;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol21_24[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1824 to 1903 into buffer_AMC_FAK_Vol25_28.
        /// </summary>
        public void AMC100_ThreadReadMessage_9()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1824;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol25_28[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1904 to 1983 into buffer_AMC_FAK_Vol29_32.
        /// </summary>
        public void AMC100_ThreadReadMessage_10()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1904;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol29_32[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 1984 to 2063 into buffer_AMC_FAK_Vol33_36.
        /// </summary>
        public void AMC100_ThreadReadMessage_11()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 1984;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol33_36[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2064 to 2143 into buffer_AMC_FAK_Vol37_40.
        /// </summary>
        public void AMC100_ThreadReadMessage_12()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2064;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol37_40[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2144 to 2223 into buffer_AMC_FAK_Vol41_44.
        /// </summary>
        public void AMC100_ThreadReadMessage_13()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2144;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol41_44[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2224 to 2303 into buffer_AMC_FAK_Vol45_48, the last of the Vol blocks.
        /// </summary>
        public void AMC100_ThreadReadMessage_14()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2224;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol45_48[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The first Cur block: registers 2304 to 2383 into buffer_AMC_FAK_Cur1_4, directly after
        /// the last Vol block.
        /// </summary>
        public void AMC100_ThreadReadMessage_15()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2304;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur1_4[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2384 to 2463 into buffer_AMC_FAK_Cur5_8.
        /// </summary>
        public void AMC100_ThreadReadMessage_16()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2384;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur5_8[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2464 to 2543 into buffer_AMC_FAK_Cur9_12.
        /// </summary>
        public void AMC100_ThreadReadMessage_17()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2464;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur9_12[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2544 to 2623 into buffer_AMC_FAK_Cur13_16.
        /// </summary>
        public void AMC100_ThreadReadMessage_18()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2544;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur13_16[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2624 to 2703 into buffer_AMC_FAK_Cur17_20.
        /// </summary>
        public void AMC100_ThreadReadMessage_19()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2624;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur17_20[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2704 to 2783 into buffer_AMC_FAK_Cur21_24.
        /// </summary>
        public void AMC100_ThreadReadMessage_20()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2704;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur21_24[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2784 to 2863 into buffer_AMC_FAK_Cur25_28.
        /// </summary>
        public void AMC100_ThreadReadMessage_21()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2784;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur25_28[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2864 to 2943 into buffer_AMC_FAK_Cur29_32.
        /// </summary>
        public void AMC100_ThreadReadMessage_22()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2864;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur29_32[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 2944 to 3023 into buffer_AMC_FAK_Cur33_36.
        /// </summary>
        public void AMC100_ThreadReadMessage_23()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 2944;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur33_36[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 3024 to 3103 into buffer_AMC_FAK_Cur37_40.
        /// </summary>
        public void AMC100_ThreadReadMessage_24()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 3024;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur37_40[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers 3104 to 3183 into buffer_AMC_FAK_Cur41_44.
        /// </summary>
        public void AMC100_ThreadReadMessage_25()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 3104;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur41_44[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The last block of the chain: registers 3184 to 3263 into buffer_AMC_FAK_Cur45_48. After
        /// it returns, AMC100_ThreadReadMessage_1 sets Finish.
        /// </summary>
        public void AMC100_ThreadReadMessage_26()
        {
            try
            {
                byte deviceAddr = addr;
                int num = 80;
                ushort registerAddr = 3184;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur45_48[j] = RBuffer[j];

                }
                else
                {
                    SignThreadReadFailed = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the same 26 blocks into the same arrays as AMC100_ThreadReadMessage_1, but as a
        /// retrying loop: a failed block is read again after 200 ms, and the method returns only
        /// once block 25 is stored. With no answering device it never returns. It sets neither flag
        /// and ignores IsSingleSet.
        /// </summary>
        public void AMC100_FAK_OnceRead()
        {
            int n = 0;
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    int num = 0;
                    #region 读取地址赋值
                    ushort registerAddr = 0;
                    // Step n reads the same block as AMC100_ThreadReadMessage_(n + 1): for
                    // example, step 0 is 1248, step 1 is 20496 and step 2 is 1344.
                    switch (n)
                    {
                        case 0: registerAddr = 1248; num = 48; break;
                        case 1: registerAddr = 20496; num = 48; break;
                        case 2: registerAddr = 1344; num = 80; break;
                        case 3: registerAddr = 1424; num = 80; break;
                        case 4: registerAddr = 1504; num = 80; break;
                        case 5: registerAddr = 1584; num = 80; break;
                        case 6: registerAddr = 1664; num = 80; break;
                        case 7: registerAddr = 1744; num = 80; break;
                        case 8: registerAddr = 1824; num = 80; break;
                        case 9: registerAddr = 1904; num = 80; break;
                        case 10: registerAddr = 1984; num = 80; break;
                        case 11: registerAddr = 2064; num = 80; break;
                        case 12: registerAddr = 2144; num = 80; break;
                        case 13: registerAddr = 2224; num = 80; break;
                        case 14: registerAddr = 2304; num = 80; break;
                        case 15: registerAddr = 2384; num = 80; break;
                        case 16: registerAddr = 2464; num = 80; break;
                        case 17: registerAddr = 2544; num = 80; break;
                        case 18: registerAddr = 2624; num = 80; break;
                        case 19: registerAddr = 2704; num = 80; break;
                        case 20: registerAddr = 2784; num = 80; break;
                        case 21: registerAddr = 2864; num = 80; break;
                        case 22: registerAddr = 2944; num = 80; break;
                        case 23: registerAddr = 3024; num = 80; break;
                        case 24: registerAddr = 3104; num = 80; break;
                        case 25: registerAddr = 3184; num = 80; break;
                        default: break;
                    }
                    #endregion
                    ushort[] RBuffer = new ushort[num];
                    if (mb.Read(deviceAddr, registerAddr, (ushort)(RBuffer.Length), ref RBuffer))
                    {
                        read_failed = 0;
                        #region 多次部分读取赋值
                        switch (n)
                        {
                            case 0:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_TotalTHDU[j] = RBuffer[j];
                                n = 1;
                                break;
                            case 1:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_TotalTHDI[j] = RBuffer[j];
                                n = 2;
                                break;
                            case 2:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol1_4[j] = RBuffer[j];
                                n = 3;
                                break;
                            case 3:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol5_8[j] = RBuffer[j];
                                n = 4;
                                break;
                            case 4:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol9_12[j] = RBuffer[j];
                                n = 5;
                                break;
                            case 5:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol13_16[j] = RBuffer[j];
                                n = 6;
                                break;
                            case 6:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol17_20[j] = RBuffer[j];
                                n = 7;
                                break;
                            case 7:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol21_24[j] = RBuffer[j];
                                n = 8;
                                break;
                            case 8:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol25_28[j] = RBuffer[j];
                                n = 9;
                                break;
                            case 9:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol29_32[j] = RBuffer[j];
                                n = 10;
                                break;
                            case 10:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol33_36[j] = RBuffer[j];
                                n = 11;
                                break;
                            case 11:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol37_40[j] = RBuffer[j];
                                n = 12;
                                break;
                            case 12:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol41_44[j] = RBuffer[j];
                                n = 13;
                                break;
                            case 13:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Vol45_48[j] = RBuffer[j];
                                n = 14;
                                break;
                            case 14:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur1_4[j] = RBuffer[j];
                                n = 15;
                                break;
                            case 15:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur5_8[j] = RBuffer[j];
                                n = 16;
                                break;
                            case 16:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur9_12[j] = RBuffer[j];
                                n = 17;
                                break;
                            case 17:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur13_16[j] = RBuffer[j];
                                n = 18;
                                break;
                            case 18:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur17_20[j] = RBuffer[j];
                                n = 19;
                                break;
                            case 19:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur21_24[j] = RBuffer[j];
                                n = 20;
                                break;
                            case 20:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur25_28[j] = RBuffer[j];
                                n = 21;
                                break;
                            case 21:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur29_32[j] = RBuffer[j];
                                n = 22;
                                break;
                            case 22:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur33_36[j] = RBuffer[j];
                                n = 23;
                                break;
                            case 23:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur37_40[j] = RBuffer[j];
                                n = 24;
                                break;
                            case 24:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur41_44[j] = RBuffer[j];
                                n = 25;
                                break;
                            case 25:
                                for (int j = 0; j < num; j++) buffer_AMC_FAK_Cur45_48[j] = RBuffer[j];
                                // The last block ends the once read.
                                return;
                            default: break;
                        }
                        #endregion
                    }
                    else
                        read_failed++;
                }
                catch
                {
                }
                finally
                {
                    // Also runs on the return after block 25, so the method returns 200 ms after
                    // the last block is stored.
                    Thread.Sleep(200);
                }
            }
        }


        /// <summary>
        /// Also decides which AMC100 loop runs: RunReceive_AMC100_FAK loops while this is false,
        /// and RunReceive_AMC100_ZA and RunReceive_AMC100_ZD while it is true, so flipping it ends
        /// the one that is running.
        /// </summary>
        public bool SignSelFrom = true;//true：发送0发收1，false:为0发收0
        /// <summary>
        /// Keys are the order in which channels were stored in the current scan, not channel
        /// numbers. With ReadList true only for channels 0, 2 and 5, those land under keys 0, 1 and
        /// 2. Each value is 19 words: the 18 message registers plus the indicator register at index
        /// 18.
        /// </summary>
        public Dictionary<int, ushort[]> _AMC_FAK48 = new Dictionary<int, ushort[]>();//用于存放当前通道的完整48个Message数据
        /// <summary>
        /// Needs an entry for every channel index the scan can reach, from 0 to the channel count
        /// minus 1, because the loop indexes it directly. A key that is not present throws
        /// KeyNotFoundException; the loop swallows it and tries again 20 ms later.
        /// </summary>
        public SortedList<int, bool> ReadList = new SortedList<int, bool>();//用于遍历的序列，将True的对象读一遍

        /// <summary>
        /// Targets of AMC100_ThreadReadMessage_1 to _26 and AMC100_FAK_OnceRead, in the order their
        /// blocks are read. Each length equals the count read into it: 48 for the first two arrays
        /// and 80 for the rest.
        /// </summary>
        public ushort[] buffer_AMC_FAK_TotalTHDU = new ushort[48];
        public ushort[] buffer_AMC_FAK_TotalTHDI = new ushort[48];
        public ushort[] buffer_AMC_FAK_Vol1_4 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol5_8 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol9_12 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol13_16 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol17_20 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol21_24 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol25_28 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol29_32 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol33_36 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol37_40 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol41_44 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Vol45_48 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur1_4 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur5_8 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur9_12 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur13_16 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur17_20 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur21_24 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur25_28 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur29_32 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur33_36 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur37_40 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur41_44 = new ushort[80];
        public ushort[] buffer_AMC_FAK_Cur45_48 = new ushort[80];

        /// <summary>
        /// Scans the channels marked true in ReadList, one channel per 20 ms pass. For each channel
        /// it reads an 18-register message and a 1-register indicator and stores both as one
        /// 19-word entry in _AMC_FAK48. The address layout and channel count come from
        /// SelMeterStyle and AMC_FAK_StartAddr.
        /// </summary>
        private void RunReceive_AMC100_FAK()
        {

            // n is the channel index and dataindex is the next dictionary key. SignStartRead
            // records that the scan has wrapped since the last reset.
            int n = 0;
            bool SignStartRead = false;
            int dataindex = 0;
            // nbrnum2 is the channel count. It starts at 0 and is set only by the SelMeterStyle
            // switch, which runs after the skip loop, so the skip loop on the thread's first pass
            // cannot wrap.
            int nbrnum2 = 0;
            int indicatorAddr = 0;//用于指示的基地址
            // lastAddr and indicatorAddr persist between passes. Styles 12 and 22 recompute them
            // only at n == 0 and for the upper channels, so the channels in between reuse the
            // values set when n was last 0, and 0 before that.
            ushort lastAddr = 0;//指示切换读取的不同状态区域
            // Tested once per pass, so setting SignSelFrom true ends the scan after the current
            // pass and its 20 ms sleep, and the thread then finishes.
            while (!SignSelFrom)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        #region 多次读取的判断体
                        ushort[] RBuffer2 = new ushort[18];//18个字符足以存储一次数据
                        // A restart moves back to channel 0 and key 0 but keeps the dictionary's
                        // entries, so keys beyond the new scan's reach keep their old values until
                        // they are overwritten.
                        if (SignReSel)
                        {
                            SignReSel = false;
                            n = 0;//0位也就是计数第一次读取有两条不同的线路，1为读主招，0为正常显示
                            dataindex = 0;
                        }
                        // Skips channels whose ReadList entry is false, wrapping to 0 at the
                        // channel count. A wrap here also counts as a completed scan and restarts
                        // the dictionary keys.
                        while (!ReadList[n])
                        {
                            n++;
                            if (n == nbrnum2)
                            {
                                n = 0;
                                SignStartRead = true;
                                dataindex = 0;
                            }
                        }

                        #region 读取数据的区域、显示区域部分
                        // Styles 10 and 20 use fixed bases: messages at 144, indicators at 1008.
                        // Styles 11 and 21 shift the bases by AMC_FAK_StartAddr. Styles 12 and 22
                        // split the channels at 15 and 24: above the split the bases move to 8192
                        // and 16384 minus the split, and channel 0 sets the lower bases 4096 and
                        // 16896.
                        switch (SelMeterStyle)
                        {
                            case 10:
                                lastAddr = 144;
                                indicatorAddr = 1008;
                                nbrnum2 = 30;
                                break;
                            case 11:
                                lastAddr = (ushort)(4096 + AMC_FAK_StartAddr * 18);
                                indicatorAddr = (ushort)(16384 + AMC_FAK_StartAddr);
                                nbrnum2 = 30;
                                break;
                            case 12:
                                // With AMC_FAK_StartAddr 20 and n 15, lastAddr = 8192 + (20 − 15)
                                // × 18 = 8282 and indicatorAddr = 16384 + 5 = 16389.
                                if (n >= 15)
                                {
                                    lastAddr = (ushort)(8192 + ((AMC_FAK_StartAddr - 15) * 18));
                                    indicatorAddr = (ushort)(16384 + (AMC_FAK_StartAddr - 15));
                                }
                                else if (n == 0)
                                {
                                    lastAddr = (ushort)(4096 + AMC_FAK_StartAddr * 18);
                                    indicatorAddr = (ushort)(16896 + AMC_FAK_StartAddr);
                                }
                                nbrnum2 = 30;
                                break;
                            case 20:
                                lastAddr = 144;
                                nbrnum2 = 48;
                                indicatorAddr = 1008;
                                break;
                            case 21:
                                lastAddr = (ushort)(4096 + AMC_FAK_StartAddr * 18);
                                indicatorAddr = (ushort)(16384 + AMC_FAK_StartAddr);
                                nbrnum2 = 48;
                                break;
                            case 22:
                                if (n >= 24)
                                {
                                    lastAddr = (ushort)(8192 + ((AMC_FAK_StartAddr - 24) * 18));
                                    indicatorAddr = (ushort)(16384 + (AMC_FAK_StartAddr - 24));
                                }
                                else if (n == 0)
                                {
                                    lastAddr = (ushort)(4096 + AMC_FAK_StartAddr * 18);
                                    indicatorAddr = (ushort)(16896 + AMC_FAK_StartAddr);
                                }
                                nbrnum2 = 48;
                                break;
                        }
                        #endregion
                        // Each channel's message starts 18 registers after the previous channel's,
                        // and its indicator 1 after. For example, style 10 with n 3 reads the
                        // message at 144 + 54 = 198 and the indicator at 1008 + 3 = 1011.
                        ushort registerAddr2 = (ushort)(lastAddr + n * 18);//Message基地址
                        ushort registerAddr3 = (ushort)(indicatorAddr + n);//  用于指示的基地址
                        if (mb.Read(deviceAddr, registerAddr2, (ushort)(RBuffer2.Length), ref RBuffer2))
                        {
                            read_failed = 0;
                            ushort[] Rtemp = new ushort[19];
                            ushort[] Rtemp1;
                            for (int i = 0; i < 18; i++)
                                Rtemp[i] = RBuffer2[i];//读取到一段Message数据之后将其放到一个独立的数组中等待存入序列
                            Rtemp1 = new ushort[1];
                            // The indicator read's result is not checked. If it fails, element 18
                            // takes whatever Rtemp1[0] holds, which is 0 for the new array unless
                            // the call changed it.
                            System.Threading.Thread.Sleep(10);
                            mb.Read(deviceAddr, registerAddr3, (ushort)(Rtemp1.Length), ref Rtemp1);
                            Rtemp[18] = Rtemp1[0];
                            // A page chosen before the first round ends reads its channels
                            // again from 0, so a channel may already be there.
                            _AMC_FAK48[dataindex] = Rtemp;

                            // In both branches below, sel_num ends up as the index of the channel
                            // just stored (n − 1 before the wrap), for code that reads the shared
                            // field.
                            dataindex++;
                            n++;
                            if (n == nbrnum2)
                            {
                                sel_num = n - 1;
                                n = 0;
                                SignStartRead = true;
                                dataindex = 0;
                            }
                            else
                            {
                                sel_num = n - 1;
                            }
                        }
                        else
                            read_failed++;
                        #endregion
                    }
                    else
                    {
                        // While polling is paused, a scan that has already wrapped is rewound to
                        // channel 0 and key 0, so resuming starts a fresh scan. If _AMC_FAK48 is
                        // empty, SignStartRead is cleared and the current position is kept.
                        if (SignStartRead)
                        {
                            n = 0;
                            dataindex = 0;
                        }
                        if (_AMC_FAK48.Count == 0) SignStartRead = false;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Runs while SignSelFrom is true and treats sel_num as a one-shot command. The value 0
        /// jumps to the three-step ring 0 → 1 → 2 → 0 and is replaced by 1. The value 161 jumps to
        /// the nine-step ring 161 → … → 169 → 161 and is replaced by 255. Other values leave the
        /// current ring running.
        /// </summary>
        private void RunReceive_AMC100_ZA()
        {
            int n = 0;
            while (SignSelFrom)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        // Replacing the command value makes the jump happen once; without it,
                        // every pass would reset n and only the first block of the ring would ever
                        // be read.
                        if (sel_num == 0)
                        {
                            n = 0;
                            sel_num = 1;
                        }
                        else if (sel_num == 161)
                        {
                            n = 161;
                            sel_num = 255;
                        }
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 256; nbrnum = 86; break;
                            case 1: registerAddr = 340; nbrnum = 90; break;
                            case 2: registerAddr = 432; nbrnum = 8; break;

                            // Steps 161 to 169 read one contiguous range: 512 + 90 + 90 + 90 + 108
                            // = 890, and 890 + 90 + 90 + 90 + 108 = 1268, ending at 1268 + 96 − 1
                            // = 1363.
                            case 161: registerAddr = 512; nbrnum = 90; break;
                            case 162: registerAddr = 602; nbrnum = 90; break;
                            case 163: registerAddr = 692; nbrnum = 90; break;
                            case 164: registerAddr = 782; nbrnum = 108; break;

                            case 165: registerAddr = 890; nbrnum = 90; break;
                            case 166: registerAddr = 980; nbrnum = 90; break;
                            case 167: registerAddr = 1070; nbrnum = 90; break;
                            case 168: registerAddr = 1160; nbrnum = 108; break;

                            case 169: registerAddr = 1268; nbrnum = 96; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_ele_A[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_ele_B[j] = RBuffer[j];
                                    n = 2; break;
                                case 2:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_statue[j] = RBuffer[j];
                                    n = 0; break;

                                case 161:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_A1[j] = RBuffer[j];
                                    n = 162; break;
                                case 162:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_A2[j] = RBuffer[j];
                                    n = 163; break;
                                case 163:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_A3[j] = RBuffer[j];
                                    n = 164; break;
                                case 164:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_A4[j] = RBuffer[j];
                                    n = 165; break;

                                case 165:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_B1[j] = RBuffer[j];
                                    n = 166; break;
                                case 166:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_B2[j] = RBuffer[j];
                                    n = 167; break;
                                case 167:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_B3[j] = RBuffer[j];
                                    n = 168; break;
                                case 168:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD_B4[j] = RBuffer[j];
                                    n = 169; break;

                                case 169:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZA_THD[j] = RBuffer[j];
                                    n = 161; break;

                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }
        /// <summary>
        /// Two steps, 100 ms apart, while SignSelFrom is true: 32 registers from 256 and 8 from
        /// 432.
        /// </summary>
        private void RunReceive_AMC100_ZD()
        {
            int n = 0;
            while (SignSelFrom)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (n)
                        {
                            case 0: registerAddr = 256; nbrnum = 32; break;
                            case 1: registerAddr = 432; nbrnum = 8; break;
                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            read_failed = 0;
                            switch (n)
                            {
                                case 0:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZD_ele[j] = RBuffer[j];
                                    n = 1; break;
                                case 1:
                                    for (int j = 0; j < nbrnum; j++) buffer_AMC100_ZD_statue[j] = RBuffer[j];
                                    n = 0; break;
                                default: break;
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Two rings chosen through ACR10R_Sel: the ten-step ring 1 → 2 → 3 → 11 → … → 17 → 1 and
        /// the four-step ring 21 → 22 → 31 → 41 → 21. The default 0 has no case.
        /// </summary>
        private void RunReceive_ACR10R()
        {
            while (true)
            {
                try
                {
                    byte deviceAddr = addr;
                    if (!_isSingleSet)
                    {
                        int nbrnum = 0;
                        ushort registerAddr = 0;
                        switch (ACR10R_Sel)
                        {
                            // Steps 1 to 3 are contiguous (373 + 90 = 463, then + 90 = 553), and
                            // so are steps 11 to 17 (2000 plus multiples of 62, up to 2372) and
                            // steps 21 and 22 (242 + 11 = 253).
                            case 1: registerAddr = 373; nbrnum = 90; break;
                            case 2: registerAddr = 463; nbrnum = 90; break;
                            case 3: registerAddr = 553; nbrnum = 6; break;

                            case 11: registerAddr = 2000; nbrnum = 62; break;
                            case 12: registerAddr = 2062; nbrnum = 62; break;
                            case 13: registerAddr = 2124; nbrnum = 62; break;
                            case 14: registerAddr = 2186; nbrnum = 62; break;
                            case 15: registerAddr = 2248; nbrnum = 62; break;
                            case 16: registerAddr = 2310; nbrnum = 62; break;
                            case 17: registerAddr = 2372; nbrnum = 6; break;

                            case 21: registerAddr = 242; nbrnum = 11; break;
                            case 22: registerAddr = 253; nbrnum = 121; break;

                            case 31: registerAddr = 128; nbrnum = 6; break;

                            case 41: registerAddr = 53; nbrnum = 12; break;

                            default: break;
                        }

                        ushort[] RBuffer = new ushort[nbrnum];
                        if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                        {
                            // The same discard rule as in RunReceive_ADW300_FULL: with state
                            // false, the data is dropped and the step repeats on the next pass.
                            if (!state)
                                state = true;
                            else
                            {
                                read_failed = 0;
                                switch (ACR10R_Sel)
                                {
                                    case 1:
                                        // The copy loops use fixed counts equal to the nbrnum of
                                        // their case, so a count changed in the first switch has
                                        // to be changed here as well.
                                        for (int i = 0; i < 90; i++)
                                        {
                                            buffer_ACR_Thread_1[i] = RBuffer[i];
                                        }

                                        ACR10R_read_time = DateTime.Now.ToString();
                                        ACR10R_Sel = 2;
                                        break;
                                    case 2:
                                        for (int i = 0; i < 90; i++)
                                        {
                                            buffer_ACR_Thread_2[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 3;
                                        break;
                                    case 3:
                                        for (int i = 0; i < 6; i++)
                                        {
                                            buffer_ACR_Thread_3[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 11;
                                        break;
                                    case 11:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_4[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 12;
                                        break;
                                    case 12:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_5[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 13;
                                        break;
                                    case 13:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_6[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 14;
                                        break;
                                    case 14:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_7[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 15;
                                        break;
                                    case 15:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_8[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 16;
                                        break;
                                    case 16:
                                        for (int i = 0; i < 62; i++)
                                        {
                                            buffer_ACR_Thread_9[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 17;
                                        break;
                                    case 17:
                                        for (int i = 0; i < 6; i++)
                                        {
                                            buffer_ACR_Thread_10[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 1;
                                        break;

                                    case 21:
                                        for (int i = 0; i < 11; i++)
                                        {
                                            buffer_ACR_Thread_11[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 22;
                                        break;
                                    case 22:
                                        for (int i = 0; i < 121; i++)
                                        {
                                            buffer_ACR_Thread_12[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 31;
                                        break;

                                    case 31:
                                        for (int i = 0; i < 6; i++)
                                        {
                                            buffer_ACR_Thread_13[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 41;
                                        break;

                                    case 41:
                                        for (int i = 0; i < 12; i++)
                                        {
                                            buffer_ACR_Thread_14[i] = RBuffer[i];
                                        }
                                        ACR10R_Sel = 21;
                                        break;

                                    default: break;
                                }
                            }
                        }
                        else
                            read_failed++;
                    }
                }
                catch
                {
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// One-off read of 4 registers from 0 into buffer_ACR_10, with the usual flag pair.
        /// </summary>
        public void ACR10R_ThreadReadMessage_10()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 4;
                ushort registerAddr = 0;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ACR_10[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// One-off read of 15 registers from 4 into buffer_ACR_3.
        /// </summary>
        public void ACR10R_ThreadReadMessage_3()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 15;
                ushort registerAddr = 4;
                ushort[] RBuffer = new ushort[num];
                if (mb.Read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ACR_3[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }

        /// <summary>
        /// Reads through mb.ACR10R_read into a 54-byte array, passing the array's length, 54, as
        /// the count, and copies all 54 bytes into buffer_ACR_5.
        /// </summary>
        public void ACR10R_ThreadReadMessage_5()
        {
            try
            {
                SignThreadReadFailed = false;
                SignThreadReadFinish = false;
                byte deviceAddr = addr;
                int num = 54;
                ushort registerAddr = 1200;
                byte[] RBuffer = new byte[num];
                if (mb.ACR10R_read(deviceAddr, registerAddr, (ushort)RBuffer.Length, ref RBuffer))
                {
                    read_failed = 0;
                    for (int j = 0; j < num; j++) buffer_ACR_5[j] = RBuffer[j];
                    SignThreadReadFinish = true;
                    SignThreadReadFailed = false;
                }
                else
                {
                    SignThreadReadFailed = true;
                    SignThreadReadFinish = true;
                }
            }
            catch
            {
                SignThreadReadFinish = true;
                SignThreadReadFailed = true;
            }
        }
        /// <summary>
        /// A plain pass-through to mb.Read with a caller-given device address. Unlike Mb_read, it
        /// does not use addr, and it copies nothing into this class's arrays.
        /// </summary>
        public bool thread_read(byte deviceAddr, ushort registerAddr, ushort numberToRead, ref ushort[] values)
        {
            if (mb.Read(deviceAddr, registerAddr, numberToRead, ref values))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
