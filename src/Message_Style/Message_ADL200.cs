/*
 * Builds a fixed list of ADL200 template entries by calling Save_Template_Import_export_Message
 * once per entry through one shared helper object. Each call passes a running index, a text label,
 * the string "0", the constants 2 and 0, and a number. That number is a literal for the first two
 * entries and comes from a counter for the rest. The calls follow a set order: two single entries,
 * six time zone rows, then four time tables of 21 rows each. This order fixes both the index and
 * the number each entry gets.
 */
namespace multiple_meter.Message_Style
{
    /// <summary>
    /// Holds only the helper field and one method. Both counters are locals, so a second call to
    /// Save_Message_ADL200 repeats the same 92 calls with the same indices and numbers, starting
    /// again from 0.
    /// </summary>
    class Message_ADL200
    {
        /// <summary>
        /// The field is public, so other code can read or replace it. The method uses whatever
        /// instance the field holds when it runs. If the field is set to null, the first call
        /// throws a NullReferenceException.
        /// </summary>
        public Save_Template_Import_export _Save_Template_Import_export = new Save_Template_Import_export();
        /// <summary>
        /// Makes 92 calls in a fixed sequence. Inserting, removing or moving any call shifts the
        /// index of every later entry by one. Inside the counted blocks it also shifts every later
        /// counter number.
        /// </summary>
        public void Save_Message_ADL200()
        {
            // Post-increment gives the first call index 0 and each later call the next index, with
            // no gaps or resets across the whole method. BackLight gets index 0 with literal
            // number 22. The next entry gets index 1 with literal number 69. Neither literal
            // touches adl200_number.
            int databind = 0;
            //背光模式
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "BackLight", "0", 2, 0, 22);

            //多费率/方向选择/视在功率模型
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Multi-Rated/Wire Direction/Apparent", "0", 2, 0, 69);

            // Starting value for every counted entry up to the end of time table 2. From here each
            // call passes the current value and then increments it, so the first time zone row
            // gets 124.
            int adl200_number = 124;

            //时区表数 日时区表 数据库绑定

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone num1/day1", "0", 2, 0, adl200_number++);

            // The six time zone rows take indices 2 through 7 and numbers 124 through 129. Their
            // labels pair two fields per row, cycling through num, day and month. Six rows
            // therefore cover four numbered entries of three fields each.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone month1/num2", "0", 2, 0, adl200_number++);


            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone day2/nmonth2", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone num3/day3", "0", 2, 0, adl200_number++);


            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone month3/num4", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time zone day4/nmonth4", "0", 2, 0, adl200_number++);

            //时段1 日时段
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num1/minute1", "0", 2, 0, adl200_number++);
            // Time table 1 begins with index 8 and number 130, right after the last time zone row
            // at 129. Labels again pair two fields per row, cycling through num, minute and hour.
            // Every three rows cover two numbered entries.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour1/num2", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute2/hour2", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num3/minute3", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour3/num4", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute4/hour4", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num5/minute5", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour5/num6", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute6/hour6", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num7/minute7", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour7/num8", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute8/hour8", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num9/minute9", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour9/num10", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute10/hour10", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num11/minute11", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour11/num21", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute12/hour12", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 num13/minute13", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 hour13/num14", "0", 2, 0, adl200_number++);
            // Last row of time table 1, with index 28 and number 150. Fourteen entries of three
            // fields make 21 rows, running 130 through 150. The counter is left at 151 for time
            // table 2.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table1 minute14/hour14", "0", 2, 0, adl200_number++);


            //时段2
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num1/minute1", "0", 2, 0, adl200_number++);
            // Time table 2 continues the counter without a reset. Its 21 rows take indices 29
            // through 49 and numbers 151 through 171.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour1/num2", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute2/hour2", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num3/minute3", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour3/num4", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute4/hour4", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num5/minute5", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour5/num6", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute6/hour6", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num7/minute7", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour7/num8", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute8/hour8", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num9/minute9", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour9/num10", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute10/hour10", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num11/minute11", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour11/num21", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute12/hour12", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 num13/minute13", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 hour13/num14", "0", 2, 0, adl200_number++);
            // Last row of time table 2, with index 49 and number 171. After this call the counter
            // holds 172, but that value is never passed. The counter is reassigned before the next
            // call.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table2 minute14/hour14", "0", 2, 0, adl200_number++);



            //时段3
            adl200_number = 208;
            // After the counter is reassigned to 208, time table 3 takes numbers 208 through 228
            // with indices 50 through 70. The index keeps counting with no break. The number jumps
            // by 36, from 172 to 208, so numbers 172 through 207 are not passed by this method.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num1/minute1", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour1/num2", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute2/hour2", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num3/minute3", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour3/num4", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute4/hour4", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num5/minute5", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour5/num6", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute6/hour6", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num7/minute7", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour7/num8", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute8/hour8", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num9/minute9", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour9/num10", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute10/hour10", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num11/minute11", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour11/num21", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute12/hour12", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 num13/minute13", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 hour13/num14", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table3 minute14/hour14", "0", 2, 0, adl200_number++);




            //时段4
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num1/minute1", "0", 2, 0, adl200_number++);
            // Time table 4 continues from time table 3 without a reset. Its 21 rows take indices
            // 71 through 91 and numbers 229 through 249. Its first row, at index 71 and number
            // 229, sits just above this line.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour1/num2", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute2/hour2", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num3/minute3", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour3/num4", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute4/hour4", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num5/minute5", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour5/num6", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute6/hour6", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num7/minute7", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour7/num8", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute8/hour8", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num9/minute9", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour9/num10", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute10/hour10", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num11/minute11", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour11/num21", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute12/hour12", "0", 2, 0, adl200_number++);

            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 num13/minute13", "0", 2, 0, adl200_number++);
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 hour13/num14", "0", 2, 0, adl200_number++);
            // Final call, with index 91 and number 249. This completes 92 calls: 2 literal
            // entries, 6 time zone rows and 4 time tables of 21 rows each. Both counters end one
            // past their last passed values, at 92 and 250, and go out of scope unused.
            _Save_Template_Import_export.Save_Template_Import_export_Message(databind++, "Time table4 minute14/hour14", "0", 2, 0, adl200_number++);
        }
    }
}
