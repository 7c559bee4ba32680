/*
 * Maps numbers 1 to 61 to single address characters and back: 1–9 become '1'–'9', 10–35 become
 * 'A'–'Z', and 36–61 become 'a'–'z'. For example, 11 gives 65+11−10 = 66, which is 'B', and 'B'
 * gives 66−65+10 = 11. Input out of range yields character code 0 or the number 0.
 */
using System;

namespace BioShakeControlTool
{
	public class NumberAddressConverter
	{
		public static char numberToAddress(int number)
		{
			int returnNumber = 0;

			if (1 <= number && number <= 9)
			{
				returnNumber = 48 + number;
			}
			else if (10 <= number && number <= 35)
			{
				returnNumber = 65 + number - 10;
			}
			else if (36 <= number && number <= 61)
			{
				returnNumber = 97 + number - 36;
			}

			return Convert.ToChar(returnNumber);
		}

		public static int addressToNumber(char address)
		{
			int number = address;
			int returnNumber = 0;

			if (49 <= number && number <= 57)
			{
				returnNumber = number - 48;
			}
			else if (65 <= number && number <= 90)
			{
				returnNumber = number - 65 + 10;
			}
			else if (97 <= number && number <= 122)
			{
				returnNumber = number - 97 + 36;
			}

			return returnNumber;
		}

	}
}
