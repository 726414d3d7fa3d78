/*
 * Compares two strings in natural order for sorting. Each string is cut into runs of digits and
 * runs of other characters, and the runs at the same place are compared in pairs. Digit runs
 * compare by integer value; other runs compare letter by letter, with a Cyrillic letter sorting
 * before a Latin one at the first differing position. The thread culture is switched to Russian
 * for the comparison and put back before every return, so upper-casing and culture-aware string
 * comparison follow Russian rules.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    class AdvSort
    {

        /// <summary>
        /// True when every character is a Latin letter; an empty string also gives true, since
        /// nothing can match the negated class.
        /// </summary>
        public bool IsEng(string strToCheck)
        {
            Regex objAlphaPattern = new Regex("[^a-zA-Z]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        /// <summary>
        /// Same test for the ranges а–я and А–Я; letters outside them, such as ё, give false.
        /// Compare calls both tests on single characters.
        /// </summary>
        public bool IsRus(string strToCheck)
        {
            Regex objAlphaPattern = new Regex("[^а-яА-Я]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        public int Compare(object x, object y)
        {
            // The caller's culture is saved here and restored on each exit path below; any return
            // added later must restore it too.
            CultureInfo CurrentCi = Thread.CurrentThread.CurrentCulture;
            CultureInfo Ci = new CultureInfo("ru-Ru");
            Thread.CurrentThread.CurrentCulture = Ci;


            // A non-string on either side compares as equal (0).
            string s1 = x as string;
            if (s1 == null)
            {
                Thread.CurrentThread.CurrentCulture = CurrentCi;
                return 0;
            }

            string s2 = y as string;
            if (s2 == null)
            {
                Thread.CurrentThread.CurrentCulture = CurrentCi;
                return 0;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;
            int marker1 = 0;
            int marker2 = 0;

            // Each pass takes the next run from both strings, e.g. "item10b" yields "item", "10"
            // and "b"; the loop stops once either string is used up.
            while(marker1 < len1 && marker2 < len2)
            {
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];

                char[] space1 = new char[len1];
                int loc1 = 0;


                char[] space2 = new char[len2];
                int loc2 = 0;

                // Collects characters while each one is of the same kind (digit or not) as the
                // run's first character.
                do
                {
                    space1[loc1++] = ch1;
                    marker1++;

                    if(marker1 < len1)
                    {
                        ch1 = s1[marker1];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch1) == char.IsDigit(space1[0]));

                do
                {
                    space2[loc2++] = ch2;
                    marker2++;

                    if (marker2 < len2)
                    {
                        ch2 = s2[marker2];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch2) == char.IsDigit(space2[0]));

                string str1 = new string(space1);
                string str2 = new string(space2);

                int result;

                // If both strings starting words are digits
                // сравнивать как числа
                if(char.IsDigit(space1[0]) && char.IsDigit(space2[0]))
                {
                    // Both runs are digits, so they compare as numbers: 2 against 10 gives -1,
                    // where text order would put "10" first.
                    int thisNumericChunk = int.Parse(str1);
                    int thatNumericChunk = int.Parse(str2);
                    result = thisNumericChunk.CompareTo(thatNumericChunk);
                }
                else {
                    result = 0;
                    str1 = str1.ToUpper();
                    str2 = str2.ToUpper();

                    // Upper-casing makes case irrelevant. At the first differing character, a
                    // Cyrillic letter in the first string against a Latin one gives -1, the
                    // reverse gives 1, and any other pair falls back to a culture comparison of
                    // the two characters.
                    for (int k = 0; k < len1 && k < len2; k++)
                    {
                        if (str1[k] != str2[k])
                        {
                            if (IsRus(str1[k].ToString()) && IsEng(str2[k].ToString()))
                                result = -1;
                            else
                                if (IsEng(str1[k].ToString()) && IsRus(str2[k].ToString()))
                                    result = 1;
                                else
                                    result = str1[k].ToString().CompareTo(str2[k].ToString());
                            break;
                        }
                    }
                    // No difference within the shorter length, so the whole runs decide, compared
                    // under the current (Russian) culture.
                    if (result == 0)
                        result = str1.CompareTo(str2);

                }

                // The first run pair that differs decides the result; equal runs move on to the
                // next pair.
                if(result != 0)
                {
                    Thread.CurrentThread.CurrentCulture = CurrentCi;
                    return result;
                }

            }

            Thread.CurrentThread.CurrentCulture = CurrentCi;
            // Every compared run was equal and one string ran out, so the length difference
            // decides and the shorter string sorts first.
            return len1 - len2;

        }

    }
}
