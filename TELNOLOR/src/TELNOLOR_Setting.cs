using System;
using System.Globalization;
using System.Windows.Forms;

namespace TELNOLOR
{
    /// <summary>
    /// Settings that every screen of the program shares.
    /// </summary>
    public class TELNOLOR_Setting
    {
        /// <summary>
        /// Common screen setup: the screen fills its MDI parent, scrolls when it is larger than
        /// the window, and sees keys before its controls do.
        /// </summary>
        public void Form_Setting(Form frm)
        {
            frm.KeyPreview = true;
            frm.AutoScroll = true;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The date as the given SQL writes it between # signs: year/month/day in every culture,
        /// for example 2026/12/14.
        /// </summary>
        public static string YMD(DateTime Value)
        {
            return Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }
    }
}
