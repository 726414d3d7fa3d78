/*
 * Orders mark strings by splitting them into runs of digits and non-digits and comparing the runs
 * in turn. Digit runs compare as integers, so "9" sorts before "10" (Int32.Parse gives 9 against
 * 10, result -1). Text runs compare under the ru-RU culture, with Cyrillic letters placed before
 * Latin ones. The thread culture is switched for the call and restored on every return. Null or
 * non-string operands compare as equal.
 */
using System;
using System.Text.RegularExpressions;  // это для регулярных выражений
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Threading;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
	/// <summary>
	/// Сортировка ражем(и) детали, лежит на колоке Mark. Выглядит она так: 1,2,3,11,12,13,101,102,103
	/// </summary>
	public class MarkComparer : IComparer
	{
		private string Rplc(string x)
		{
			// Upper-cases the text, then replaces nine Latin capitals with the Cyrillic capitals
			// of the same shape.
			string ResVal = x.ToUpper();

			ResVal = ResVal.Replace("A", "А");
			ResVal = ResVal.Replace("H", "Н");
			ResVal = ResVal.Replace("K", "К");
			ResVal = ResVal.Replace("E", "Е");
			ResVal = ResVal.Replace("T", "Т");
			ResVal = ResVal.Replace("Y", "У");
			ResVal = ResVal.Replace("O", "О");
			ResVal = ResVal.Replace("C", "С");
			ResVal = ResVal.Replace("B", "В");


			return ResVal;
		}

		public bool IsEng(string strToCheck)
		{
			// True when every character is a Latin letter; an empty string also gives true.
			Regex objAlphaPattern = new Regex("[^a-zA-Z]");
			return !objAlphaPattern.IsMatch(strToCheck);
		}

		public bool IsRus(string strToCheck)
		{
			Regex objAlphaPattern = new Regex("[^а-яА-Я]");
			return !objAlphaPattern.IsMatch(strToCheck);
		}

		public int Compare(object x, object y)
		{
			CultureInfo orig = Thread.CurrentThread.CurrentCulture;
			CultureInfo tmp = new CultureInfo("ru-Ru");
			// string.CompareTo below is culture-sensitive, so this makes text runs sort by Russian
			// rules.
			Thread.CurrentThread.CurrentCulture = tmp;
			
			
			string a = x as string;
			if (a == null)
			{
				Thread.CurrentThread.CurrentCulture = orig;
				return 0;
			}
			string b = y as string;
			if (b == null)
			{
				Thread.CurrentThread.CurrentCulture = orig;
				return 0;
			}
			int aLen = a.Length;
			int bLen = b.Length;

			int aIndex = 0;
			int bIndex = 0;
			while (aIndex < aLen && bIndex < bLen)
			{
				char aChar = a[aIndex];
				char bChar = b[bIndex];
				// each array contains all consecutive digits or all consecutive non-digits
				char[] aBuf = new char[aLen];
				int aBufIndex = 0;
				char[] bBuf = new char[bLen];
				int bBufIndex = 0;
				do
				{
					aBuf[aBufIndex++] = aChar;
					aIndex++;
					if (aIndex < aLen)
					{
						aChar = a[aIndex];
					}
					else
					{
						break;
					}
				} while (char.IsDigit(aChar) == char.IsDigit(aBuf[0]));
				do
				{
					bBuf[bBufIndex++] = bChar;
					bIndex++;
					if (bIndex < bLen)
					{
						bChar = b[bIndex];
					}
					else
					{
						break;
					}
				} while (char.IsDigit(bChar) == char.IsDigit(bBuf[0]));
				string aBufStr = new string(aBuf);
				string bBufStr = new string(bBuf);
				int result;
				if (char.IsDigit(aBuf[0]) && char.IsDigit(bBuf[0]))
				{
					// A digit run outside the int range makes Int32.Parse throw.
					int aNum = Int32.Parse(aBufStr);
					int bNum = Int32.Parse(bBufStr);
					result = aNum.CompareTo(bNum);
				}
				else
				{
					result = 0;
					aBufStr = aBufStr.ToUpper();
					bBufStr = bBufStr.ToUpper();

					for (int i = 0; (i < aLen) && (i < bLen); i++)
					{
						if (aBufStr[i] != bBufStr[i])
						{
							// At the first differing character, a Cyrillic letter against a Latin
							// one gives -1, and the reverse gives 1.
							if (IsRus(aBufStr[i].ToString()) && IsEng(bBufStr[i].ToString()))
								result = -1;
							else if (IsEng(aBufStr[i].ToString()) && IsRus(bBufStr[i].ToString()))
								result = 1;
							else
								result = aBufStr[i].ToString().CompareTo(bBufStr[i].ToString());

							break;
						}
					}

					if (result == 0)
						result = aBufStr.CompareTo(bBufStr);
				}

				// The first run pair that differs decides the result.
				if (result != 0)
				{
					Thread.CurrentThread.CurrentCulture = orig;
					return result;
				}
			}

			Thread.CurrentThread.CurrentCulture = orig;

			// Once one string runs out with no run pair differing, the shorter string sorts first.
			return aLen - bLen;
		}
	}
}
