/*
 * Checks, character by character, whether a typed string fits a numeric field's Precision and
 * Scale. A partial entry such as "-" or "12." passes, and an empty or null string also passes.
 */
namespace Cyritro.Service.Messaging.Form {
	public static class NumericInputFilter {
		const char D = '.';
		const char ZERO = '0';
		const char NINE = '9';
		const char NEGATIVE = '-';
		public static bool IsInRange(this string val, DigitalField field) {
			if(string.IsNullOrEmpty(val))
				return true;
			bool decimalMark = false;
			char prevChar = ' ';
			char firstNumber = ' ';
			int decimalCount = 0; // After dot
			int digitalCount = 0; // Before dot
			int idx = 0;

			// A minus sign is allowed only as the first character. A single dot is allowed, but
			// not right after the minus sign and not when Scale is 0. Digits are counted
			// separately before and after the dot.
			foreach(var c in val) {
				if(c == NEGATIVE) {
					if(idx != 0)
						return false;
				} else if(c == D) {
						if(decimalMark || prevChar == NEGATIVE || field.Scale == 0)
							return false;
						decimalMark = true;
					} else {
						if(c < ZERO || c > NINE)
							return false;
						if(decimalMark) {
							decimalCount++;
						} else {
							digitalCount++;
							if(digitalCount == 1)
								firstNumber = c;
						}
					}
				prevChar = c;
				idx++;
			}
			if(decimalCount > field.Scale)
				return false;
			// When Precision equals Scale there is no room for integer digits, so at most one
			// leading digit may appear. For example, with Precision 5 and Scale 2, "123.45" passes
			// but "1234" fails, because 4 is greater than 5 - 2.
			if(field.Precision == field.Scale) {
				if((firstNumber != ZERO && val[0] != NEGATIVE)
					| digitalCount > 1)
					return false;
			} else if(digitalCount > field.Precision - field.Scale)
				return false;
			return true;
		}
	}
}
