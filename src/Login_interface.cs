/*
 * Lets the user pick a product line and then a model, and opens the meter form for that model in
 * one of two modes. Load fills _dicMeterStyle, which maps integer keys to model names. Picking a
 * product line refills the model list. Either button looks up the chosen model's text in the
 * dictionary and switches on the key it finds. Each case sets Meter_style, then builds the form,
 * passing Meter_style and Com_style. Com_style is 0 for local debugging and 1 for network port
 * debugging. Closing this form ends the whole process.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace multiple_meter
{
    /// <summary>
    /// 选型界面
    /// </summary>
    public partial class Login_interface : Form
    {
        /// <summary>
        /// First constructor argument for the opened form, set in each switch case just before
        /// construction. It equals the dictionary key, except that key 0 gives 1 and key 1 gives 2.
        /// The network port button also maps key 2 to 2.
        /// </summary>
        private int Meter_style = 0;
        public static int sel = 0;
        /// <summary>
        /// Second constructor argument. The local debug button sets 0 and the network port button
        /// sets 1. It is an instance field, so it holds whatever the last click set.
        /// </summary>
        private int Com_style = 0;
        /// <summary>
        /// Integer key to model text. The lookup compares these values with comboBox1.Text, so each
        /// one must match a comboBox1 item string character for character.
        /// </summary>
        private Dictionary<int, string> _dicMeterStyle = new Dictionary<int, string>();
        #region 表型
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key. A second call on the same
        /// instance would therefore fail at key 0. Load calls this once.
        /// </summary>
        public void GetDicMeterStyle()
        {
            _dicMeterStyle.Add(0, "APM800");
            _dicMeterStyle.Add(1, "ADL200");
            // No list filled by comboBox2_SelectedIndexChanged offers this text, so key 2 is not
            // chosen from the lists.
            _dicMeterStyle.Add(2, "ADL200/C");
            _dicMeterStyle.Add(3, "ADL400");
            _dicMeterStyle.Add(4, "AMC96");
            _dicMeterStyle.Add(5, "ARTU100");
            _dicMeterStyle.Add(6, "AGF-AE-S");
            _dicMeterStyle.Add(7, "AGF-AE-D");
            _dicMeterStyle.Add(8, "AMC_FDK");
            _dicMeterStyle.Add(9, "AMC_FAK");
            _dicMeterStyle.Add(10, "AMC_ZA");
            _dicMeterStyle.Add(11, "AMC_MAH");
            _dicMeterStyle.Add(12, "ADW210");
            _dicMeterStyle.Add(13, "ADW300");
            _dicMeterStyle.Add(14, "AMC100_FAK");
            _dicMeterStyle.Add(15, "AMC100_FDK");
            _dicMeterStyle.Add(16, "AMC100_ZA");
            _dicMeterStyle.Add(17, "AMC100_ZD");
            _dicMeterStyle.Add(18, "ADW300_FULL");
            _dicMeterStyle.Add(19, "ACR10R");
            _dicMeterStyle.Add(20, "AMC16_DETT");
            _dicMeterStyle.Add(21, "ADL10");
            _dicMeterStyle.Add(22, "ADL100");
            _dicMeterStyle.Add(23, "ADL3000-ET");
            _dicMeterStyle.Add(24, "DJSF1352-RN");
            _dicMeterStyle.Add(25, "ARTM-Pn");
            _dicMeterStyle.Add(26, "ATC600");
            _dicMeterStyle.Add(27, "DTSD1352-4S");
        }
        #endregion
        public Login_interface()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Environment.Exit ends the process with exit code 0. Meter forms opened with Show do not
        /// block this form, so they close along with it.
        /// </summary>
        private void Form_closed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);//彻底关闭程序
            Close();
        }
        private void Login_interface_Load(object sender, EventArgs e)
        {
            // The dictionary must be filled before either button is clicked. Load runs before the
            // user can click.
            GetDicMeterStyle();//获取表型字典
        }
        private void buttonX6_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means nothing is chosen. comboBox1 drops back to -1 each time
            // the product line changes, because its items are cleared.
            if(comboBox1.SelectedIndex==-1|| comboBox2.SelectedIndex == -1)
            {
                MessageBox.Show("Please select the application type and device type first。");
            }
            else
            {
                string str_2 = comboBox1.Text;
                // A linear search by value. If no value matches, FirstOrDefault returns the int
                // default 0, which is the APM800 key, so Form1 would open. Example: "ADL400" finds
                // key 3.
                int Meterstyle = _dicMeterStyle.Where(item => item.Value == str_2).Select(p => p.Key).FirstOrDefault();
                Com_style = 0;
                // Cases without a label open nothing; key 2 has none here. Example: "APM800" gives
                // key 0, so Meter_style becomes 1 and Form1(1, 0) is shown.
                switch (Meterstyle)
                {
                    case 0:
                        Meter_style = 1;
                        var f_1 = new Form1(Meter_style, Com_style);
                        f_1.StartPosition = FormStartPosition.CenterParent;
                        f_1.Show();
                        break;
                    case 1:
                        Meter_style = 2;
                        var f_2 = new ADL200(Meter_style, Com_style);
                        f_2.StartPosition = FormStartPosition.CenterParent;
                        f_2.Show();
                        break;
                    case 3:
                        Meter_style = 3;
                        var f_4 = new ADL400(Meter_style, Com_style);
                        f_4.StartPosition = FormStartPosition.CenterParent;
                        f_4.Show();
                        break;
                    case 4:
                        Meter_style = 4;
                        var f_5 = new AMC_1(Meter_style, Com_style);
                        f_5.StartPosition = FormStartPosition.CenterParent;
                        f_5.Show();
                        break;
                    case 5:
                        Meter_style = 5;
                        var f_6 = new ARTU100(Meter_style, Com_style);
                        f_6.StartPosition = FormStartPosition.CenterParent;
                        f_6.Show();
                        break;
                    case 6:
                        Meter_style = 6;
                        var ARTU_AE_S = new AGF_AE_S(Meter_style, Com_style);
                        ARTU_AE_S.StartPosition = FormStartPosition.CenterParent;
                        ARTU_AE_S.Show();
                        break;
                    case 7:
                        Meter_style = 7;
                        var ARTU_AE_D = new AGF_AE_D(Meter_style, Com_style);
                        ARTU_AE_D.StartPosition = FormStartPosition.CenterParent;
                        ARTU_AE_D.Show();
                        break;
                    case 8:
                        Meter_style = 8;
                        var AMC_FDK = new AMC_FDK(Meter_style, Com_style);
                        AMC_FDK.StartPosition = FormStartPosition.CenterParent;
                        AMC_FDK.Show();
                        break;
                    case 9:
                        Meter_style = 9;
                        var AMC_FAK = new AMC_FAK(Meter_style, Com_style);
                        AMC_FAK.StartPosition = FormStartPosition.CenterParent;
                        AMC_FAK.Show();
                        break;
                    case 10:
                        Meter_style = 10;
                        var AMC_ZA = new AMC_ZA(Meter_style, Com_style);
                        AMC_ZA.StartPosition = FormStartPosition.CenterParent;
                        AMC_ZA.Show();
                        break;
                    case 11:
                        Meter_style = 11;
                        var AMC_MAH = new AMC_MAH(Meter_style, Com_style);
                        AMC_MAH.StartPosition = FormStartPosition.CenterParent;
                        AMC_MAH.Show();
                        break;
                    case 12:
                        Meter_style = 12;
                        // Model text "ADW210" resolves to key 12 and opens the ADW200 form with
                        // Meter_style 12.
                        var ADW200 = new ADW200(Meter_style, Com_style);
                        ADW200.StartPosition = FormStartPosition.CenterParent;
                        ADW200.Show();
                        break;
                    case 13:
                        Meter_style = 13;
                        var ADW300 = new ADW300(Meter_style, Com_style);
                        ADW300.StartPosition = FormStartPosition.CenterParent;
                        ADW300.Show();
                        break;
                    case 14:
                        Meter_style = 14;
                        // Keys 14 to 17 all build AMC100_Series. Only the Meter_style passed in,
                        // from 14 to 17, tells the variants apart.
                        var AMC100_Series_FAK = new AMC100_Series(Meter_style, Com_style);
                        AMC100_Series_FAK.StartPosition = FormStartPosition.CenterParent;
                        AMC100_Series_FAK.Show();
                        break;
                    case 15:
                        Meter_style = 15;
                        var AMC100_Series_FDK = new AMC100_Series(Meter_style, Com_style);
                        AMC100_Series_FDK.StartPosition = FormStartPosition.CenterParent;
                        AMC100_Series_FDK.Show();
                        break;
                    case 16:
                        Meter_style = 16;
                        var AMC100_Series_ZA = new AMC100_Series(Meter_style, Com_style);
                        AMC100_Series_ZA.StartPosition = FormStartPosition.CenterParent;
                        AMC100_Series_ZA.Show();
                        break;
                    case 17:
                        Meter_style = 17;
                        var AMC100_Series_ZD = new AMC100_Series(Meter_style, Com_style);
                        AMC100_Series_ZD.StartPosition = FormStartPosition.CenterParent;
                        AMC100_Series_ZD.Show();
                        break;
                    case 18:
                        Meter_style = 18;
                        var ADW300_FULL = new ADW300_FULL(Meter_style, Com_style);
                        ADW300_FULL.StartPosition = FormStartPosition.CenterParent;
                        ADW300_FULL.Show();
                        break;
                    case 19:
                        Meter_style = 19;
                        var ACR10R = new ACR10R(Meter_style, Com_style);
                        ACR10R.StartPosition = FormStartPosition.CenterParent;
                        ACR10R.Show();
                        break;
                    case 20:
                        Meter_style = 20;
                        var AMC16Z_DETT = new AMC16Z_DETT(Meter_style, Com_style);
                        AMC16Z_DETT.StartPosition = FormStartPosition.CenterParent;
                        AMC16Z_DETT.Show();
                        break;
                    case 21:
                        Meter_style = 21;
                        var ADL10 = new ADL10(Meter_style, Com_style);
                        ADL10.StartPosition = FormStartPosition.CenterParent;
                        ADL10.Show();
                        break;
                    case 22:
                        Meter_style = 22;
                        var ADL100 = new ADL100(Meter_style, Com_style);
                        ADL100.StartPosition = FormStartPosition.CenterParent;
                        ADL100.Show();
                        break;
                    case 23:
                        Meter_style = 23;
                        var ADL3000_ET = new ADL3000_ET(Meter_style, Com_style);
                        ADL3000_ET.StartPosition = FormStartPosition.CenterParent;
                        ADL3000_ET.Show();
                        break;
                    case 24:
                        Meter_style = 24;
                        var DJSF1352_RN = new DJSF1352_RN(Meter_style, Com_style);
                        DJSF1352_RN.StartPosition = FormStartPosition.CenterParent;
                        DJSF1352_RN.Show();
                        break;
                    case 25:
                        Meter_style = 25;
                        var ARTM_Pn = new ARTM_Pn(Meter_style, Com_style);
                        ARTM_Pn.StartPosition = FormStartPosition.CenterParent;
                        ARTM_Pn.Show();
                        break;
                    case 26:
                        Meter_style = 26;
                        var ATC600 = new ATC600(Meter_style, Com_style);
                        ATC600.StartPosition = FormStartPosition.CenterParent;
                        ATC600.Show();
                        break;
                    case 27:
                        Meter_style = 27;
                        // Key 27 ("DTSD1352-4S") also builds an ADW200 form, but with Meter_style
                        // 27 rather than the 12 that ADW210 passes.
                        var DTSD1352_4S = new ADW200(Meter_style, Com_style);
                        DTSD1352_4S.StartPosition = FormStartPosition.CenterParent;
                        DTSD1352_4S.Show();
                        break;
                }
            }
        }
        private void buttonX1_Click(object sender, EventArgs e)
        {

            // Both lists must have a selection, as for local debugging.
            if (comboBox1.SelectedIndex == -1 || comboBox2.SelectedIndex == -1)
            {
                MessageBox.Show("Please select the application type and device type first。");
                return;
            }
            // Set before the lookup, so every form this handler opens receives Com_style 1.
            Com_style = 1;
            string str_2 = comboBox1.Text;
            int Meterstyle = _dicMeterStyle.Where(item => item.Value == str_2).Select(p => p.Key).FirstOrDefault();
            // Only keys 0 to 4 open a form in this mode. Keys 1 and 2 both open ADL200 with
            // Meter_style 2. Any other key, for example 13 for ADW300, shows the message and opens
            // nothing. Text that matches no value still resolves to key 0 and opens Form1.
            switch (Meterstyle)
            {
                case 0:
                    Meter_style = 1;
                    var f_1 = new Form1(Meter_style, Com_style);
                    f_1.StartPosition = FormStartPosition.CenterParent;
                    f_1.Show();
                    break;
                case 1:
                    Meter_style = 2;
                    var f_2 = new ADL200(Meter_style, Com_style);
                    f_2.StartPosition = FormStartPosition.CenterParent;
                    f_2.Show();
                    break;
                case 2:
                    Meter_style = 2;
                    var f_3 = new ADL200(Meter_style, Com_style);
                    f_3.StartPosition = FormStartPosition.CenterParent;
                    f_3.Show();
                    break;
                case 3:
                    Meter_style = 3;
                    var f_4 = new ADL400(Meter_style, Com_style);
                    f_4.StartPosition = FormStartPosition.CenterParent;
                    f_4.Show();
                    break;
                case 4:
                    Meter_style = 4;
                    var f_5 = new AMC_1(Meter_style, Com_style);
                    f_5.StartPosition = FormStartPosition.CenterParent;
                    f_5.Show();
                    break;
                default:
                    MessageBox.Show("Remote debugging mode only includes\r\n APM ADL400 ADL200 AMC");
                    break;
            }
        }

        /// <summary>
        /// The index follows the order of the items set on comboBox2 in InitializeComponent. Each
        /// case clears comboBox1 before filling it, which sets its SelectedIndex back to -1, so a
        /// model picked under another product line does not carry over. An index with no case, such
        /// as -1, leaves the list as it was.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox2.SelectedIndex;

            switch (index)
            {
                case 0:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "APM800" });
                    break;
                case 1:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ADL10", "ADL100", "ADL200", "ADL400", "ADL3000-ET" });
                    break;
                case 2:
                    comboBox1.Items.Clear();
                    // The AMC16 line lists AMC96, the AMC_ models and AMC16_DETT (key 20). Its
                    // texts, like every list here, must equal dictionary values for the lookup to
                    // find their keys.
                    comboBox1.Items.AddRange(new object[] { "AMC96","AMC_FDK","AMC_FAK","AMC_ZA","AMC_MAH","AMC16_DETT" });
                    break;
                case 3:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ARTU100" });
                    break;
                case 4:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "AGF-AE-S", "AGF-AE-D" });
                    break;
                case 5:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ADW210","ADW300","ADW300_FULL" });
                    break;
                case 6:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "AMC100_FAK", "AMC100_FDK", "AMC100_ZA", "AMC100_ZD" });
                    break;
                case 7:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ACR10R"});
                    break;
                case 8:
                    comboBox1.Items.Clear();
                    // Index 8, the DTSD line, offers only DTSD1352-4S, which resolves to key 27.
                    comboBox1.Items.AddRange(new object[] { "DTSD1352-4S" });
                    break;
                case 9:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "DJSF1352-RN" });
                    break;
                case 10:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ATC600" });
                    break;
                case 11:
                    comboBox1.Items.Clear();
                    comboBox1.Items.AddRange(new object[] { "ARTM-Pn" });
                    break;
            }
           
        }
    }
}
