/*
 * Checks identification and payment numbers by their check-digit rules and abbreviates personal
 * names. Each validator turns the characters into digits with Convert.ToInt32 and sums them with
 * position weights; digsum folds a doubled digit into the sum of its decimal digits, as the
 * Luhn-style checks need. ShortName splits a name on spaces and keeps initials or whole words
 * depending on its two flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using StringDefs.Common;

namespace StringDefs.Business
{
    public static class Business
    {
        #region Private Methods

        /// <summary>
        /// Adds the decimal digits: 14 gives 5 and 0 gives 0. A negative number gives a negative
        /// sum, since % keeps the sign.
        /// </summary>
        private static int digsum(this int number)
        {
            int sum = 0;
            while (number != 0)
            {
                sum += number % 10;
                number /= 10;
            }
            return sum;
        }

        #endregion

        /// <summary>
        /// Validates an ISBN value
        /// </summary>
        public static bool IsValidISBN(this string ISBN)
        {
            IList<string> tNgramList;
            int i = 1; int sum = 0;
            // Only exactly ten characters are checked; a last 'X' stands for 10, and any other
            // non-digit makes Convert.ToInt32 throw.
            if (ISBN.Length == 10)
            {
                // NGrams with q = 1 yields one-character strings. The first nine digits are
                // weighted 1 to 9: for "0306406152" the sum is 145, 145 % 11 is 2, and the last
                // digit is 2.
                tNgramList = Common.Common.NGrams(ISBN, 1);
                for (int tCounter = 0; tCounter < tNgramList.Count - 1; tCounter++, i++)
                    sum += Convert.ToInt32(tNgramList[tCounter]) * i;
                if (sum % 11 == (tNgramList[tNgramList.Count - 1] == "X" ? 10 : Convert.ToInt32(tNgramList[tNgramList.Count - 1])))
                    return true;
                else return false;
            }

            else return false;
        }

        /// <summary>
        /// Validates an ISBN-13 value
        /// </summary>
        public static bool IsValisISBN13(this string ISBN)
        {
            IList<string> tNgramList;
            // The first twelve digits are weighted 1 and 3 in turn, and the check digit brings the
            // sum to a multiple of 10.
            int i = 1; int sum = 0;

            if (ISBN.Length == 13)
            {
                tNgramList = Common.Common.NGrams(ISBN, 1);
                // i = 4 - i switches the weight between 1 and 3. For "9780306406157" the sum is 93
                // and (10 - 3) % 10 is 7, matching the last digit; the outer % 10 turns a sum
                // ending in 0 into check digit 0, not 10.
                for (int tCounter = 0; tCounter < tNgramList.Count - 1; tCounter++, i = 4 - i)
                    sum += Convert.ToInt32(tNgramList[tCounter]) * i;
                if ((10 - sum % 10) % 10 == Convert.ToInt32(tNgramList[tNgramList.Count - 1]))
                    return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Validates the Social Insurance Number (SIN)
        /// </summary>
        public static bool IsValidSIN(this string SIN)
        {
            // Length is not checked, and an empty string sums to 0 and passes. Digits at even
            // 1-based positions are doubled and folded: for "046454286" the odd positions give 19
            // and the even ones 8 + 8 + 8 + 7 = 31, totalling 50.
            IList<string> tSINList = Common.Common.NGrams(SIN, 1);
            int i = 1;
            int oddSum = 0, evenSum = 0;
            foreach (var number in tSINList)
            {
                if (i % 2 == 0)
                    evenSum += digsum(Convert.ToInt32(number) * 2);
                else oddSum += Convert.ToInt32(number);
                i++;
            }
            return ((evenSum + oddSum) % 10 == 0);
        }

        /// <summary>
        /// Determines whether the UPC is valid.
        /// </summary>
        public static bool IsValidUPC(this string upc)
        {
            // Odd 1-based positions count three times; digsum of a single digit is the digit
            // itself. For "036000291452" the odd positions give 14 * 3 = 42 and the even ones 18,
            // totalling 60. Length is not checked.
            IList<string> tUPCList = Common.Common.NGrams(upc, 1);
            int i = 1;
            int oddSum = 0, evenSum = 0;
            foreach (var number in tUPCList)
            {
                if (i % 2 != 0)
                    oddSum += digsum(Convert.ToInt32(number));
                else evenSum += Convert.ToInt32(number);

                i++;
            }
            return ((evenSum + oddSum * 3) % 10 == 0);
        }

        /// <summary>
        /// Enumeration for card type
        /// </summary>
        public enum CreditCardType
        {
            MasterCard,
            Visa,
            JCB15,
            JCB16,
            Amex,
            DinnersClub,
            Discover,
            enRoute
        }

        /// <summary>
        /// Determines whether the credit card number is valid.
        /// </summary>
        public static bool IsValidCreditCard(this string creditCard)
        {
            // Any length outside 13 to 16 fails.
            if (creditCard.Length == 13 || creditCard.Length == 14 ||
                creditCard.Length == 15 || creditCard.Length == 16)
            {

                int sum = 0;
                for (int i = 0; i < creditCard.Length; i++)
                {
                    int number = Convert.ToInt32(creditCard[i].ToString());
                    // Position is counted from the right, so the check digit is never doubled and
                    // every second digit to its left is. For "4111111111111111" the 4 doubles to
                    // 8, seven 1s double to 14 and eight 1s add 8, giving 30.
                    if ((creditCard.Length - 1 - i) % 2 != 0)
                    {
                        sum += digsum(number * 2);
                    }
                    else sum += number;
                }
                if (sum % 10 == 0) return true;
                else return false;
            }
            else return false;
        }


        /// <summary>
        ///To convert a name into a short name
        ///example : Get J.Doe from John Doe
        /// </summary>
        public static string ShortName(this string fullName, Boolean retainLastName, Boolean considerSalutation)
        {
            StringBuilder shortNameBuilder = new StringBuilder();
            string[] tNames;
            int i;
            // With retainLastName false, "John Doe" gives "J.D"; with it true, "J.Doe"; with
            // considerSalutation also true, the first word stays whole, so "Mr John Doe" gives "Mr
            // J.Doe".
            if (retainLastName == false)
            {
                tNames = fullName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (i = 0; i < tNames.Length - 1; i++)
                {
                    shortNameBuilder.Append(tNames[i][0] + ".");
                }
                shortNameBuilder.Append(tNames[i][0]);
                return shortNameBuilder.ToString();
            }
            else
            {
                if (considerSalutation == false)
                {
                    tNames = fullName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (i = 0; i < tNames.Length - 1; i++)
                    {
                        shortNameBuilder.Append(tNames[i][0] + ".");
                    }

                }
                else
                {
                    tNames = fullName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    shortNameBuilder.Append(tNames[0] + " ");
                    for (i = 1; i < tNames.Length - 1; i++)
                    {
                        shortNameBuilder.Append(tNames[i][0] + ".");
                    }
                }
                // i is left by whichever branch's loop ran at the index of the last word, which is
                // appended in full.
                shortNameBuilder.Append(tNames[i]);
                return shortNameBuilder.ToString();
            }
        }
    }
}
