/*
 * Lays out a raw value against an input mask for display. In the mask, '0' takes a digit, 'L' a
 * letter and 'C' any character; a backslash makes the next mask character literal, and every other
 * character is also literal. Unfilled editable positions show the placeholder character.
 */
using System.Text;

namespace DevExpress.Maui.DataGrid.Internal {
    public static class MaskHelper {
        const char DigitSymbol = '0';
        const char LetterSymbol = 'L';
        const char AnySymbol = 'C';
        const char ShieldingSymbol = '\\';

        /// <summary>
        /// Walks the mask, using index for the mask position and count for the value position. With
        /// mask "000-00" and value "12345", the first three digits match, the '-' literal is
        /// emitted because '4' does not equal it, and 4 and 5 fill the rest, giving "123-45". With
        /// value "12" and placeholder '_', the result is "12_-__".
        /// </summary>
        public static string GetDisplayText(string mask, char placeholderChar, string value) {
            StringBuilder displayText = new StringBuilder();
            int index = 0, count = 0;
            while (index < mask.Length) {
                bool isShieledChar = false;
                if (mask[index] == ShieldingSymbol) {
                    ++index; isShieledChar = true;
                }
                char maskSymbol = mask[index];

                if (!isShieledChar)
                    isShieledChar = maskSymbol != DigitSymbol && maskSymbol != LetterSymbol && maskSymbol != AnySymbol;
                // A one-character value never fills a literal position, so the literal is written
                // out and the character is kept for the next editable slot.
                if (value.Length == 1 && isShieledChar) {
                    displayText.Append(maskSymbol); ++index;
                } else if (count == value.Length) {
                    displayText.Append(isShieledChar ? maskSymbol : placeholderChar);
                    ++index;
                } else while (count < value.Length) {
                        char character = value[count];
                        if (Accept(maskSymbol, isShieledChar, character)) {
                            displayText.Append(character);
                            ++count; ++index;
                            break;
                        } else if (isShieledChar) {
                            displayText.Append(maskSymbol);
                            ++index;
                            break;
                        } else if (character == placeholderChar) {
                            displayText.Append(character);
                            ++index; ++count;
                        } else { count = value.Length; }
                    }
            }
            return displayText.ToString();
        }
        /// <summary>
        /// For a literal position, only an exact character match is accepted. 'C', and any other
        /// symbol that reaches the switch, accepts any character.
        /// </summary>
        static bool Accept(char maskSymbol, bool isExactSymbol, char character) {
            if (isExactSymbol)
                return maskSymbol == character;
            switch (maskSymbol) {
                case DigitSymbol:
                    return char.IsDigit(character);
                case LetterSymbol:
                    return char.IsLetter(character);
                default:
                    return true;
            }
        }
    }
}
