/*
 * Checks the selection window. Picking a product line fills the model list, and each model's local
 * debug button opens the expected window class, with the expected Meter_style field and a title
 * equal to the model name. A table mapping each model to its window type and Meter_style drives
 * the second test, which walks every product line and every model listed under it. It then checks
 * that the models opened are exactly the table's keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace multiple_meter.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Product_line_fills_model_list()
        {
            using (var login = new Login_interface())
            {
                // Index 1 is the line whose models are the ADL ones, and the list must match in
                // this exact order.
                Ui.Find<ComboBox>(login, "comboBox2").SelectedIndex = 1;
                Assert.Equal(new[] { "ADL10", "ADL100", "ADL200", "ADL400", "ADL3000-ET" }, Ui.Find<ComboBox>(login, "comboBox1").Items.Cast<string>());
            }
        }

        /// <summary>
        /// Every model of every product line, with the window class and Meter_style it opens.
        /// </summary>
        private static readonly Dictionary<string, (Type, int)> Windows = new Dictionary<string, (Type, int)>
        {
            // Keyed by the exact text shown in comboBox1. Some classes serve several models and
            // differ only by Meter_style; for example, AMC100_Series covers 14 to 17 and ADW200
            // covers 12 and 27.
            ["APM800"] = (typeof(Form1), 1), ["ADL10"] = (typeof(ADL10), 21), ["ADL100"] = (typeof(ADL100), 22),
            ["ADL200"] = (typeof(ADL200), 2), ["ADL400"] = (typeof(ADL400), 3), ["ADL3000-ET"] = (typeof(ADL3000_ET), 23),
            ["AMC96"] = (typeof(AMC_1), 4), ["AMC_FDK"] = (typeof(AMC_FDK), 8), ["AMC_FAK"] = (typeof(AMC_FAK), 9),
            ["AMC_ZA"] = (typeof(AMC_ZA), 10), ["AMC_MAH"] = (typeof(AMC_MAH), 11), ["AMC16_DETT"] = (typeof(AMC16Z_DETT), 20),
            ["ARTU100"] = (typeof(ARTU100), 5), ["AGF-AE-S"] = (typeof(AGF_AE_S), 6), ["AGF-AE-D"] = (typeof(AGF_AE_D), 7),
            ["ADW210"] = (typeof(ADW200), 12), ["ADW300"] = (typeof(ADW300), 13), ["ADW300_FULL"] = (typeof(ADW300_FULL), 18),
            ["AMC100_FAK"] = (typeof(AMC100_Series), 14), ["AMC100_FDK"] = (typeof(AMC100_Series), 15),
            ["AMC100_ZA"] = (typeof(AMC100_Series), 16), ["AMC100_ZD"] = (typeof(AMC100_Series), 17),
            ["ACR10R"] = (typeof(ACR10R), 19), ["DTSD1352-4S"] = (typeof(ADW200), 27), ["DJSF1352-RN"] = (typeof(DJSF1352_RN), 24),
            ["ATC600"] = (typeof(ATC600), 26), ["ARTM-Pn"] = (typeof(ARTM_Pn), 25),
        };

        [Fact]
        public void Local_debug_opens_each_model_window()
        {
            var login = new Login_interface();
            login.Show();
            var models = Ui.Find<ComboBox>(login, "comboBox1");
            var opened = new List<string>();
            for (int line = 0; line < Ui.Find<ComboBox>(login, "comboBox2").Items.Count; line++)
            {
                Ui.Find<ComboBox>(login, "comboBox2").SelectedIndex = line;
                // ToList copies the models first, so the loop walks a fixed list while windows
                // open and close.
                foreach (string model in models.Items.Cast<string>().ToList())
                {
                    var form = Ui.Open(login, line, model);
                    Assert.IsType(Windows[model].Item1, form);
                    Assert.Equal(Windows[model].Item2, Ui.Field(form, "Meter_style"));
                    Assert.Equal(model, form.Text);
                    form.Close();
                    opened.Add(model);
                }
            }
            login.Hide();
            // Both sides are sorted before comparing, so a model listed under two lines, or one
            // missing from the table, makes the names or counts differ and fails.
            Assert.Equal(Windows.Keys.OrderBy(k => k), opened.OrderBy(k => k));
        }
    }
}
