/*
 * Encodes a count followed by a run of section strings as one text string: the count is converted
 * to binary with width 12, then each GPPSection adds its own item string in list order.
 */
using System.Collections.Generic;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class SectionRange
    {
        int amount;
        List<GPPSection> sections;

        public SectionRange(int amount, List<GPPSection> sections)
        {
            this.amount = amount;
            this.sections = sections;
        }

        /// <summary>
        /// Returns null when the count conversion gives nothing or the sections add nothing, an
        /// empty list included.
        /// </summary>
        public string? constructRange()
        {
            string? encodedAmountBinary = StringConverter.convertToBinary(this.amount, 12);
            if (string.IsNullOrEmpty(encodedAmountBinary))
                return null;

            string encodedSection = "";
            foreach (GPPSection item in sections)
            {
                encodedSection += item.constructItemString();
            }

            if (string.IsNullOrEmpty(encodedSection))
                return null;

            string encodedString = encodedAmountBinary + encodedSection;
            return encodedString;
        }
    }
}
