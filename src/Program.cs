using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace POS
{
    public static class Program
    {
        /// <summary>
        /// The program starts in its main window, Login, which signs the user in and opens every
        /// screen from its menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            UseShopCulture();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }

        /// <summary>
        /// The screens write and read dates as dd/MM/yyyy and times as hh:mm tt (their time pickers'
        /// format), as on the shop's machines.
        /// </summary>
        public static void UseShopCulture()
        {
            CultureInfo shop = (CultureInfo)CultureInfo.GetCultureInfo("en-GB").Clone();
            shop.DateTimeFormat.ShortTimePattern = "hh:mm tt";
            shop.DateTimeFormat.AMDesignator = "AM";
            shop.DateTimeFormat.PMDesignator = "PM";
            CultureInfo.DefaultThreadCurrentCulture = shop;
            CultureInfo.DefaultThreadCurrentUICulture = shop;
            Thread.CurrentThread.CurrentCulture = shop;
            Thread.CurrentThread.CurrentUICulture = shop;
        }
    }
}
