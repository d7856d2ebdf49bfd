/*
 * Converts between Unicode strings and their Punycode ASCII form. Encode copies every character
 * below 0x80 in order and adds the delimiter if any were copied. It then emits each remaining code
 * point as a variable-length base-36 number. Decode reverses this by inserting code points into
 * the basic prefix. Both share Adapt to update the bias after each coded point, plus the digit
 * maps EncodeDigit and DecodeDigit. Invalid digits, or arithmetic that would pass int.MaxValue,
 * raise PunycodeException.
 */
using System;
using Renrorix.Net;

namespace App.Text
{
	internal class Punycode
	{
		#region Constants
		internal const int Base = 36;
		internal const int MinT = 1;
		internal const int AlphabetSize = 26;
		internal const int Skew = 38;
		internal const int Damp = 700;
		internal const int InitialBias = 72;
		internal const char Delimiter = '-';       // символ "-".
		internal const int InitialN = 0x80;
		#endregion

		/// <summary>Кодирование строки в Punycode.</summary>
		/// <returns>Результат операции.</returns>
		public static string Encode(string input)
		{
			int n = Punycode.InitialN;
			int delta = 0;
			int bias = Punycode.InitialBias;
			System.Text.StringBuilder output = new System.Text.StringBuilder();

			int basic = 0;
			foreach (char inputChar in input)
			{
				if (IsBasic(inputChar))
				{
					output.Append(inputChar);
					++basic;
				}
			}

			if (0 < basic)
				output.Append(Delimiter);

			int processed = basic;
			while (processed < input.Length)
			{
				// Each pass picks m, the smallest code point not below n, and adds to delta (m -
				// n) times the count of handled points plus one. Tracing "aü": 'a' is copied to
				// give "a-", m is 252, delta becomes 248, then 249 after counting 'a'. The digits
				// 'e', 'h' and 'a' then give "a-eha".
				int m = int.MaxValue;
				foreach (var inputChar in input)
				{
					if ((int)inputChar >= n && (int)inputChar < m)
						m = (int)inputChar;
				}

				if (m - n > (0x7FFFFFFF - delta) / (processed + 1))
					throw new PunycodeException(PunycodeException.ErrorMessage);

				delta += (m - n) * (processed + 1);
				n = m;

				foreach (char inputChar in input)
				{
					int c = (int)inputChar;
					if (c < n)
					{
						++delta;
						if (delta == 0)
							throw new PunycodeException(PunycodeException.ErrorMessage);
					}

					if (c == n)
					{
						// Writes delta as digits from least significant up. Threshold t is k minus
						// bias, clamped between 1 and 26. A digit below t ends the number, and
						// larger values carry (q - t) / (36 - t) to the next position.
						int q = delta;
						int k = Punycode.Base;
						for (; ; )
						{
							int t;
							if (k <= bias)
								t = 1;
							else if (k >= bias + Punycode.AlphabetSize)
								t = Punycode.AlphabetSize;
							else
								t = k - bias;
							if (q < t)
								break;
							output.Append((char)EncodeDigit(t + (q - t) % (Punycode.Base - t)));
							q = (q - t) / (Punycode.Base - t);

							k += Punycode.Base;
						}
						output.Append((char)EncodeDigit(q));

						bias = Adapt(delta, processed + 1, processed == basic);

						delta = 0;
						++processed;
					}
				}

				++delta;
				++n;
			}

			return output.ToString();
		}

		/// <summary>Punycode decode a Unicode string.</summary>
		public static string Decode(string input)
		{
			int n = Punycode.InitialN;
			int i = 0;
			int bias = Punycode.InitialBias;
			System.Text.StringBuilder output = new System.Text.StringBuilder();

			// Only the last delimiter splits the basic prefix from the digits; when it is absent
			// or at index 0, the whole input is read as digits.
			int delmiter = input.LastIndexOf(Delimiter);
			if (delmiter > 0)
			{
				for (int j = 0; j < delmiter; ++j)
				{
					char inputChar = input[j];

					if (!IsBasic(inputChar))
						throw new PunycodeException(PunycodeException.DetailMessage);
					output.Append(inputChar);
				}
				delmiter = delmiter + 1;
			}
			else
				delmiter = 0;


			for (; delmiter < input.Length; )
			{
				int oldi = i;
				int w = 1;
				for (int k = Punycode.Base; ; k += Punycode.Base)
				{
					int t;

					if (delmiter == input.Length)
						throw new PunycodeException(PunycodeException.DetailMessage);
					int digit = input[delmiter++];
					int digitval = DecodeDigit(digit);

					if (digitval > (0x7FFFFFFF - i) / w)
						throw new PunycodeException(PunycodeException.ErrorMessage);

					i += digitval * w;

					if (k <= bias)
						t = 1;
					else if (k >= bias + Punycode.AlphabetSize)
						t = Punycode.AlphabetSize;
					else
						t = k - bias;
					if (digitval < t)
						break;
					if (w > 0x7FFFFFFF / (Punycode.Base - t))
						throw new PunycodeException(PunycodeException.ErrorMessage);
					w = w * (Punycode.Base - t);
				}

				bias = Adapt(i - oldi, output.Length + 1, oldi == 0);

				// n grows by the number of full passes over output length plus one, and the
				// remainder is the insertion position. For "a-eha", i is 249, so n becomes 252 and
				// the character goes at index 1, giving "aü".
				if (i / (output.Length + 1) > 0x7FFFFFFF - n)
					throw new PunycodeException(PunycodeException.ErrorMessage);

				n += i / (output.Length + 1);
				i %= output.Length + 1;

				output.Insert(i, new[] { (char)n });
				++i;
			}

			return output.ToString();
		}

		/// <summary>Эта функция нужна для Encode/Decode.</summary>
		/// <returns>Изменяет смещение.</returns>
		public static int Adapt(int delta, int numpoints, bool first)
		{
			// Example: Adapt(745, 1, true) divides by 700 to get 1, adds 1/1 to get 2, skips the
			// loop since 2 is not above 455, and returns 0 + 36*2/40 = 1.
			if (first)
				delta /= Punycode.Damp;
			else
				delta /= 2;
			delta += delta / numpoints;

			int k = 0;
			for (; delta > ((Punycode.Base - Punycode.MinT) * Punycode.AlphabetSize) / 2; k += Punycode.Base)
				delta /= Punycode.Base - Punycode.MinT;

			return k + (Punycode.Base - Punycode.MinT + 1) * delta / (delta + Punycode.Skew);
		}

		/// <summary>Basic code point?</summary>
		/// <returns>Возвращается результат выполнения операции.</returns>
		public static bool IsBasic(char cp)
		{
			return cp < InitialN;
		}


		/// <summary>Бьет цифру в кодируемый код.</summary>
		/// <returns>Возвращается результат выполнения операции.</returns>
		public static int EncodeDigit(int d)
		{
			if (d < Punycode.AlphabetSize)
				return d + 97;      // 97 = код char 'a'
			if (d < Punycode.Base)
				return d - AlphabetSize + 48;   // 48 = код char '0'
			throw new PunycodeException(PunycodeException.DetailMessage);
		}


		/// <summary>Унесите цифру к коду декодирования.</summary>
		/// <returns>Возвращается результат выполнения операции.</returns>
		public static int DecodeDigit(int cp)
		{
			// Digits and letters are decoded, uppercase as lowercase; anything else is no digit.
			if (cp >= 48 && cp - 48 < 10)
				return cp - 48 + AlphabetSize;
			if (cp >= 65 && cp - 65 < AlphabetSize)
				return cp - 65;
			if (cp >= 97 && cp - 97 < AlphabetSize)
				return cp - 97;
			throw new PunycodeException(PunycodeException.DetailMessage);
		}
	}
}
