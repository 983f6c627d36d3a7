/*
 * Checks two kinds of account numbers by checksum. CheckRoute tests whether a nine-digit number's
 * last digit equals the 3-7-1 weighted check digit of its first eight digits. CheckCredit applies
 * the Luhn test to the rightmost nineteen digits. Both return 1 on a match and 0 otherwise.
 * CheckRoute keeps its digits and sums in instance fields, while CheckCredit uses only locals.
 */
using System;
namespace Bank
{
    public class BankValidate
    {
        /// <summary>
        /// Holds the digits of the last number passed to CheckRoute, most significant first.
        /// </summary>
        int[] i_Digit_a = new int[9];
        int i_AmtCheck_i;
        int i_Partno_i;
        int i_PartRate_i;
        int i_LeftOver_i;
        int i_PartThere_i;
        int i_CheckDigit_i;
        /// <summary>
        /// Rounds down: truncation toward zero is lowered by one for negative non-whole values, so
        /// -2.5 gives -3.
        /// </summary>
        int math(double a_num_i)
        {
            if (a_num_i < (int)a_num_i)
                return ((int)a_num_i - 1);
            else return ((int)a_num_i);
        }
        public int CheckRoute(int a_num_i)
        {
            // Each digit is the integer quotient minus the higher digits shifted into place.
            i_Digit_a[0] = math(a_num_i / 100000000);
            i_Digit_a[1] = math((a_num_i / 10000000) - i_Digit_a[0] * 10);
            i_Digit_a[2] = math((a_num_i / 1000000) - i_Digit_a[0] * 100 - i_Digit_a[1] * 10);
            i_Digit_a[3] = math((a_num_i / 100000) - i_Digit_a[0] * 1000 - i_Digit_a[1] * 100 - i_Digit_a[2] * 10);
            i_Digit_a[4] = math((a_num_i / 10000) - i_Digit_a[0] * 10000 - i_Digit_a[1] * 1000 - i_Digit_a[2] * 100 - i_Digit_a[3] * 10);
            i_Digit_a[5] = math((a_num_i / 1000) - i_Digit_a[0] * 100000 - i_Digit_a[1] * 10000 - i_Digit_a[2] * 1000 - i_Digit_a[3] * 100 - i_Digit_a[4] * 10);
            i_Digit_a[6] = math((a_num_i / 100) - i_Digit_a[0] * 1000000 - i_Digit_a[1] * 100000 - i_Digit_a[2] * 10000 - i_Digit_a[3] * 1000 - i_Digit_a[4] * 100 - i_Digit_a[5] * 10);
            i_Digit_a[7] = math((a_num_i / 10) - i_Digit_a[0] * 10000000 - i_Digit_a[1] * 1000000 - i_Digit_a[2] * 100000 - i_Digit_a[3] * 10000 - i_Digit_a[4] * 1000 - i_Digit_a[5] * 100 - i_Digit_a[6] * 10);
            i_Digit_a[8] = math((a_num_i / 1) - i_Digit_a[0] * 100000000 - i_Digit_a[1] * 10000000 - i_Digit_a[2] * 1000000 - i_Digit_a[3] * 100000 - i_Digit_a[4] * 10000 - i_Digit_a[5] * 1000 - i_Digit_a[6] * 100 - i_Digit_a[7] * 10);
            i_AmtCheck_i = i_Digit_a[0] * 3 + i_Digit_a[1] * 7 + i_Digit_a[2] + i_Digit_a[3] * 3 + i_Digit_a[4] * 7 +
               i_Digit_a[5] + i_Digit_a[6] * 3 + i_Digit_a[7] * 7;
            i_Partno_i = math(i_AmtCheck_i / 10);
            i_PartRate_i = i_Partno_i * 10;
            i_LeftOver_i = i_AmtCheck_i - i_PartRate_i;
            // For 011000015 the weighted sum is 7+1+7 = 15, so the next multiple of ten is 20 and
            // the check digit 5 matches the last digit. A sum already divisible by ten yields
            // minus the sum, whose last character is 0.
            if (i_LeftOver_i <= 0)
                i_PartThere_i = 0;
            else i_PartThere_i = (i_Partno_i + 1) * 10;
            i_CheckDigit_i = i_PartThere_i - i_AmtCheck_i;
            if (i_CheckDigit_i.ToString().EndsWith(i_Digit_a[8].ToString()))
                return 1;
            else return 0;
        }
        public int CheckCredit(long a_num_l)
        {
            int[] i_Luhn_a = new int[20];
            int i_Count = 0;
            // Zero-padding lets positions be read from the right without length checks.
            string stringNum = string.Format("{0:D20}", a_num_l);
            while (i_Count != 19)
            {
                // Position one, the rightmost digit, is weighted 1, position two is weighted 2,
                // and so on alternately.
                i_Luhn_a[i_Count] = Convert.ToInt32(stringNum.Substring(stringNum.Length - i_Count - 1, 1)) * this.MultipliedBy(i_Count + 1);
                i_Count++;
            }
            int[] i_Luhn_Counted_a = new int[20];
            int i_Counted_Total = 0;
            i_Count = 0;
            while (i_Count != 19)
            {
                try
                {
                    // Products of ten or more count as their digit sum, so 16 counts as 7.
                    if (i_Luhn_a[i_Count] < 10)
                        i_Luhn_Counted_a[i_Count] = i_Luhn_a[i_Count];
                    else i_Luhn_Counted_a[i_Count] = math(i_Luhn_a[i_Count] / 10) + (i_Luhn_a[i_Count] % 10);
                }
                catch { i_Luhn_Counted_a[i_Count] = 0; }
                i_Counted_Total += i_Luhn_Counted_a[i_Count];
                i_Count++;
            }
            // For 18, 8 plus 1 doubled gives 10, which passes.
            if (i_Counted_Total % 10 == 0)
                return 1;
            else return 0;
        }
        /// <summary>
        /// Any nonzero remainder converts to true, so odd positions return 1.
        /// </summary>
        int MultipliedBy(int a_num_i)
        {
            if (Convert.ToBoolean(a_num_i % 2))
            {

                return (1);
            }
            else return (2);
        }
    }
}
