/*
 * Maps journal lines addressed to AddInJournaling onto static methods of this class, called by
 * name through reflection. Parse claims a line only when it splits on dots into exactly two parts
 * and the first is AddInJournaling; the second part supplies the method name and parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Reflection;
using AddInJournalEngine;
using System.Runtime.InteropServices;

namespace AddInJournaling
{
    class AddInJournalInstruction
    {
        [DllImport("kernel32.dll", EntryPoint = "Sleep")]
        private static extern void NativeSleep(uint milliseconds);

        /// <summary>
        /// The result is marshaled as a one-byte boolean; true means the line was claimed here,
        /// even when the invoked method threw, because that exception is only written out as a
        /// fatal error.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Parse(string journal)
        {
            var items = JournalParser.SplitWithDot(journal);
            if (items.Count == 2 && string.Compare(items[0], "AddInJournaling") == 0)
            {
                try
                {
                    var instruction = JournalParser.GetMethodName(items[1]);
                    var parameters = JournalParser.GetMethodParameters(items[1]);
                    string[] plist = new String[parameters.Count];
                    parameters.CopyTo(plist, 0);
                    // Every parameter is passed as a string, so invoked methods such as Sleep must
                    // take and parse string arguments.
                    typeof(AddInJournalInstruction).InvokeMember(instruction, BindingFlags.InvokeMethod, null, null, plist);
                }
                catch (Exception ex)
                {
                    AddInJournalWriter.WriteFatalError(ex.ToString());
                }
                return true;
            }
            return false;
        }

        public static void Sleep(string timeToSleep)
        {
            int nTime = 1000;
            TimeSpan tp = new TimeSpan();
            // For example, "-300" sleeps 300 ms, and the TimeSpan "00:00:01.5" sleeps 1500 ms,
            // with Duration turning negative spans positive.
            if (int.TryParse(timeToSleep, out nTime))
            {
                if (nTime < 0)
                {
                    nTime = -nTime;
                }
            }
            else if (TimeSpan.TryParse(timeToSleep, out tp))
            {
                nTime = (int)tp.Duration().TotalMilliseconds;
            }
            else
            {
                AddInJournalWriter.WriteFatalError("The time format input in" +
                    " AddInJournaling.Sleep() is incorect. Int or TimeSpan format is accepted only.");
            }
            NativeSleep((uint)nTime);
        }
    }
}
