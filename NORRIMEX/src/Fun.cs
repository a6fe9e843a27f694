/*
 * Checks a typed key code. The code is lowercased, stripped to digits and a–z, and must then be
 * exactly 24 characters long. The first twenty characters form five four-character segments. Each
 * character of a segment is looked up in one row of Key's F3 or F2 table, with the row chosen by
 * the key field. Characters 21–23 must match a hexadecimal checksum of the first twenty. Key must
 * be assigned before UnForoNow is called, because checkStandardSegment reads its tables.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
namespace NORRIMEX
{
    public class Fun
    {

        public BaseKey Key = null;
        /// <summary>
        /// Row index into the F2/F3 tables. BaseKey gives them two rows, so only 0 and 1 stay in
        /// range.
        /// </summary>
        public int key ;
        public Fun()
        {
        }
        public bool UnForoNow(string KeyCode)
        {
            bool myUnForoMe = true;
            string Segment1, Segment2, Segment3, Segment4, Segment5;
            bool S1 = false;
            bool S2 = false;
            bool S3 = false;
            bool S4 = false;
            bool S5 = false;
            bool S6 = false;

            // Blank or all-space input is rejected before any parsing. A null KeyCode would throw
            // a NullReferenceException here.
            if (KeyCode.Trim() == "") return false;
            KeyCode = Cleanup(KeyCode).ToString();
            // Cleanup runs before the length test, so separators such as dashes or spaces do not
            // count toward the 24. Character 24 is never compared by anything below.
            if (KeyCode.Length != 24) return false;
            Segment1 = KeyCode.Substring(0, 4);
            Segment2 = KeyCode.Substring(4, 4);
            Segment3 = KeyCode.Substring(8, 4);
            Segment4 = KeyCode.Substring(12, 4);
            Segment5 = KeyCode.Substring(16, 4);
            // Segments follow the table pattern F3, F3, F2, F3, F2. All five must pass.
            S1 = (checkStandardSegment(Segment1, "F3"));
            S2 = (checkStandardSegment(Segment2, "F3"));
            S3 = (checkStandardSegment(Segment3, "F2"));
            S4 = (checkStandardSegment(Segment4, "F3"));
            S5 = (checkStandardSegment(Segment5, "F2"));
            string ExtractedChk = KeyCode.Substring(20, 3);
            string ComputedChk = CSum(KeyCode.Substring(0, 20));
            // Cleanup lowercased the input, while CSum emits uppercase hex, so both sides are
            // uppercased before comparing.
            if (ExtractedChk.ToUpper() == ComputedChk.ToUpper()) S6 = true;
            if (S1 == true)
            {
                if (S2 == true)
                {
                    if (S3 == true)
                    {
                        // myUnForoMe is always true here, so this requires the checksum to have
                        // matched as well.
                        if ((S4 == true) && (S5 == true) && (S6 == myUnForoMe)) return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Maps '0'–'9' to 1–10 and 'a'–'z' to 11–36; every other character gives 0. For example,
        /// 'a' is ASCII 97, and 97 - 86 = 11.
        /// </summary>
        protected int AscToSeq(string strItem)
        {
            int item, retValue;
            retValue = 0;
            item = Asc(strItem);
            if ((48 <= item) && (item <= 57))
            {
                retValue = item - 47;
            }
            else
            {
                if ((97 <= item) && (item <= 122))
                {
                    retValue = item - 86;
                }
            }
            return retValue;
        }
        protected int SeqToAsc(int intItem)
        {
            int item, retValue;
            retValue = 0;
            item = intItem;
            if ((1 <= item) && (item <= 10))
            {
                retValue = item + 47;
            }
            else
            {
                if ((11 <= item) && (item <= 36))
                {
                    retValue = item + 86;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Lowercases, then keeps only ASCII 48–57 and 97–122. For example, "Ab-1 2" becomes
        /// "ab12".
        /// </summary>
        protected string Cleanup(string strName)
        {
            int counter;
            int intAscii;
            System.Text.StringBuilder szRetVal = new System.Text.StringBuilder();
            strName = strName.ToLower().ToString();
            for (counter = 0; counter <= strName.Length - 1; counter++)
            {
                intAscii = Asc(strName.Substring(counter, 1));
                if (((48 <= intAscii) && (intAscii <= 57)) || ((97 <= intAscii) && (intAscii <= 122)))
                {
                    szRetVal.Append(Chr(intAscii));
                }
            }
            return szRetVal.ToString();
        }
        /// <summary>
        /// Returns the ASCII code of the first character after lowercasing. ASCIIEncoding turns
        /// non-ASCII characters into '?' (63). An empty string would throw when byteArray[0] is
        /// read.
        /// </summary>
        public int Asc(string sChar)
        {
            sChar = sChar.ToLower();
            System.Text.ASCIIEncoding oASCIIEncoding = new System.Text.ASCIIEncoding();
            byte[] byteArray = oASCIIEncoding.GetBytes(sChar);
            byteArray = oASCIIEncoding.GetBytes(sChar);
            return (Convert.ToInt32(byteArray[0].ToString()));
        }
        public string Chr(int iAsc)
        {
            char chr = Convert.ToChar(iAsc);
            return chr.ToString();
        }
        /// <summary>
        /// Sums the AscToSeq values, adds the sum mod 7, and formats the result as uppercase hex
        /// with one leading zero if it is under three digits. For example, twenty 'a' give 220; 220
        /// mod 7 = 3, and 223 is DF, so the result is "0DF". For twenty valid characters the total
        /// lies between 26 ("01A") and 726 ("2D6"), so the result is always three digits.
        /// </summary>
        protected string CSum(string sSegment)
        {
            int counter = 0, chkSum = 0;
            string value = "";
            if (sSegment.Length > 110)
            {
                sSegment = sSegment.Substring(1, 110);
            }
            for (counter = 0; counter <= sSegment.Length - 1; counter++)
            {
                chkSum = chkSum + AscToSeq(sSegment.Substring(counter, 1).ToString());
            }
            chkSum = chkSum + (chkSum % 7);
            value = chkSum.ToString("X");
            if (value.Length < 3) value = "0" + value;
            return value;
        }
        /// <summary>
        /// Every character must appear in names[key, position]. One miss makes the result false,
        /// but the loop still checks the rest. Segments longer than four would index past the
        /// table's second dimension.
        /// </summary>
        private Boolean checkStandardSegment(string Segment, string ArrayName)
        {
            string[,] names = new string[5, 4];
            string FindMe;
            Boolean myRetValue = true;
            if (ArrayName == "F2")
            {
                names = Key.F2;
            }
            else
            {
                if (ArrayName == "F3")
                {
                    names = Key.F3;
                }
            }
            for (int counter = 0; counter <= Segment.Length - 1; counter++)
            {
                FindMe = Segment.Substring(counter, 1).ToString();
                if (names[key, counter].IndexOf(FindMe) == -1) myRetValue = false;
            }
            return myRetValue;
        }
    }
}
