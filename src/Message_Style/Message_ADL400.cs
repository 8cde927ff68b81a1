/*
 * Builds one fixed list of labelled entries for the ADL400 message style by calling
 * Save_Template_Import_export_Message on a helper object once per entry, 97 times in all. Each
 * call passes a running position, a label, the string "0", the values 2 and 0, and a final
 * integer. The position counts up from 0 with no gaps. The final integer comes either from a
 * literal or from a counter that steps by one. Entries come in a set order: seven single items,
 * six time-zone entries, then four blocks of 21 time-table entries. Both counters are locals, so
 * each call of Save_Message_ADL400 starts again at position 0.
 */
using Spire.Xls;
using Sunny.UI;
using System.Windows.Forms;

namespace multiple_meter.Message_Style
{
    /// <summary>
    /// Holds one helper instance and writes its entry list through it; it keeps no other state of
    /// its own.
    /// </summary>
    class Message_ADL400
    {
        /// <summary>
        /// Created once with each Message_ADL400 object and used for every call in
        /// Save_Message_ADL400, so all 97 entries go to the same helper instance. Being a public,
        /// non-readonly field, other code can reach or replace it before the method runs.
        /// </summary>
        public Save_Template_Import_export _Save_Template_Import_export = new Save_Template_Import_export();
        /// <summary>
        /// Does nothing beyond the field initializer above, which has already run when this body
        /// starts.
        /// </summary>
        public Message_ADL400() { }
        /// <summary>
        /// Writes all entries in one straight pass with no branches or loops. Every argument is a
        /// literal or a local counter, so each run hands the helper the same sequence of arguments.
        /// </summary>
        public void Save_Message_ADL400()
        {            
            // Running position passed first to every call. Post-increment hands over the current
            // value and then adds one, so the first entry gets 0 and the last gets 96. Adding,
            // removing or moving any call shifts the position of every entry after it.
            int number_loop = 0;
            
            // The first seven entries take their final argument as a literal rather than from a
            // counter. Positions 0 to 6 pair with 141, 142, 145, 166, 202, 289 and 290, in that
            // order.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "PT", "0", 2, 0, 141);
            // The middle three arguments, "0", 2 and 0, are the same in every call in this method.
            // Only the position, the label and the final integer vary.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "CT", "0", 2, 0, 142);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "work statue", "0", 2, 0, 145);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "password", "0", 2, 0, 166);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "backlight", "0", 2, 0, 202);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Freezing day", "0", 2, 0, 289);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Freezing month", "0", 2, 0, 290);

            // From here the final argument comes from i++, which passes i and then steps it. The
            // six calls starting at 65 use 65 through 70, at positions 7 through 12.
            int i = 65;
            // Each label names two items joined by a slash, and each label continues the run of
            // names from the one before it. One call therefore stands for a pair of names rather
            // than a single one.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone num1/day1", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone month1/num2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone day2/nmonth2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone num3/day3", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone month3/num4", "0", 2, 0, i++);
            // Position 12 with final argument 70 ends the time-zone run. i then holds 71 until it
            // is reset below, so that value is never passed.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time zone day4/nmonth4", "0", 2, 0, i++);



            // The counter restarts at 293. Time table 1 takes 21 calls, so its final arguments run
            // from 293 to 313 at positions 13 to 33.
            i = 293;
            // Labels repeat a three-call cycle of num/minute, hour/num and minute/hour. Seven such
            // cycles make up the 21 calls of each table.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num1/minute1", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour1/num2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute2/hour2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num3/minute3", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour3/num4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute4/hour4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num5/minute5", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour5/num6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute6/hour6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num7/minute7", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour7/num8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute8/hour8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num9/minute9", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour9/num10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute10/hour10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num11/minute11", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour11/num21", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute12/hour12", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 num13/minute13", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 hour13/num14", "0", 2, 0, i++);
            // Last call of table 1, with position 33 and final argument 313, leaving i at 314.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table1 minute14/hour14", "0", 2, 0, i++);

            // i is not reset between tables 1 and 2, so table 2 carries on from 314 and ends at
            // 334, at positions 34 to 54. Inserting a call in table 1 would move every final
            // argument in table 2 as well.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num1/minute1", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour1/num2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute2/hour2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num3/minute3", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour3/num4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute4/hour4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num5/minute5", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour5/num6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute6/hour6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num7/minute7", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour7/num8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute8/hour8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num9/minute9", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour9/num10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute10/hour10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num11/minute11", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour11/num21", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute12/hour12", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 num13/minute13", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 hour13/num14", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table2 minute14/hour14", "0", 2, 0, i++);

            // Second reset, to 1792. Tables 3 and 4 share this counter just as tables 1 and 2
            // share the one above, which gives 1792 to 1812 for table 3 at positions 55 to 75.
            i = 1792;
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num1/minute1", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour1/num2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute2/hour2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num3/minute3", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour3/num4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute4/hour4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num5/minute5", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour5/num6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute6/hour6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num7/minute7", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour7/num8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute8/hour8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num9/minute9", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour9/num10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute10/hour10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num11/minute11", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour11/num21", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute12/hour12", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 num13/minute13", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 hour13/num14", "0", 2, 0, i++);
            // Last call of table 3, with position 75 and final argument 1812, leaving i at 1813
            // for table 4.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table3 minute14/hour14", "0", 2, 0, i++);

            // Table 4 continues the same counter, running from 1813 to 1833 at positions 76 to 96.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num1/minute1", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour1/num2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute2/hour2", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num3/minute3", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour3/num4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute4/hour4", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num5/minute5", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour5/num6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute6/hour6", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num7/minute7", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour7/num8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute8/hour8", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num9/minute9", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour9/num10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute10/hour10", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num11/minute11", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour11/num21", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute12/hour12", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 num13/minute13", "0", 2, 0, i++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 hour13/num14", "0", 2, 0, i++);
            // Final call, with position 96 and final argument 1833. Neither counter is used after
            // this, and the method returns nothing, so a caller gets no count of the entries
            // written.
            _Save_Template_Import_export.Save_Template_Import_export_Message(number_loop++, "Time table4 minute14/hour14", "0", 2, 0, i++);



        }



    }



}
