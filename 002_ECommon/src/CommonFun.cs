using System.Text;

namespace E.Common
{
    public static class CommonFun
    {
        private const string Digits33 = "0123456789ABCDEFGHJKLMNPQRSTUVWXY";

        /// <summary>
        /// The number in base 33 (digits, then the letters without I, O and Z).
        /// </summary>
        public static string to33(int int_number)
        {
            StringBuilder sb = new StringBuilder();
            do
            {
                sb.Insert(0, Digits33[int_number % 33]);
                int_number /= 33;
            } while (int_number > 0);
            return sb.ToString();
        }
    }
}
