/*
 * Checks serial strings and scrambles date strings with an integer XOR. Validate upper-cases the
 * input, then requires 33 characters, fixed letters at two positions and a trailing four-digit
 * checksum, which IsValidCRC recomputes from the first 29 characters the same way CRC builds one.
 */
using System;

namespace Mideria.Cryptography
{
    internal sealed class Crypter
    {
        private const int KEY_1 = 2729372;
        private const int KEY_2 = 6557950;
        private const int KEY_3 = 38001;

        private const int CRCLength = 4;

        public Crypter()
        {
        }

        public static bool IsValidLength(String s)
        {
            if (s.Length == 33) return true;
            return false;
        }

        /// <summary>
        /// Sums the character codes, XORs the sum with KEY_3 and keeps the second through fifth
        /// digits of its decimal text, so a value printed as "123456" gives "2345". Because the
        /// slice is parsed as an int, "0000" formatting restores leading zeros, so "0234" stays
        /// four characters.
        /// </summary>
        public static String CRC(String s)
        {
            int checksum = 0;
            foreach (char c in s)
            {
                checksum += c;
            }
            checksum = checksum ^ KEY_3;
            checksum = int.Parse(checksum.ToString().Substring(1, CRCLength));
            return checksum.ToString("0000");
        }

        public static bool IsValidCRC(String s)
        {
            // The last four characters are the stored checksum; the rest is summed exactly as in
            // CRC and compared to it.
            String checksum = s.Substring(s.Length - CRCLength, CRCLength);
            s = s.Substring(0, (s.Length - CRCLength));

            int test = 0;

            foreach (char c in s)
            {
                test += c;
            }
            test = test ^ KEY_3;
            test = int.Parse(test.ToString().Substring(1, CRCLength));

            if (test.ToString("0000") == checksum) return true;
            return false;
        }

        //to validate just call this method
        public static bool Validate(String s)
        {
            s = s.ToUpper();
            if (!IsValidLength(s)) return false;
            
            // Index 25 must be 'E' and index 2 one of F, U or B; these are checked after
            // upper-casing, so lower-case input passes too.
            if (s.Substring(25, 1) != "E") return false;
            if ((s.Substring(2, 1) != "F") && (s.Substring(2, 1) != "U") && (s.Substring(2, 1) != "B")) return false;
            if (!IsValidCRC(s)) return false;

            return true;
        }

        /// <summary>
        /// Reorders an eight-digit date as characters 5–8, then 1–2, then 3–4 ("12345678" becomes
        /// "56781234"), parses it as an int and XORs it. An xorValue of 1 or 2 selects KEY_1 or
        /// KEY_2; any other value is used directly as the mask.
        /// </summary>
        public static String EncryptDate(String date, int xorValue)
        {
            switch (xorValue)
            {
                case 1:
                    xorValue = KEY_1;
                    break;
                case 2:
                    xorValue = KEY_2;
                    break;

            }
            //year needs to be moved to the front
            String newDate = string.Format("{0}{1}{2}", date.Substring(4, 4), date.Substring(0, 2), date.Substring(2, 2));
            int year = int.Parse(newDate);
            year = year ^ xorValue;
            
            return year.ToString();
        }
    }
}
