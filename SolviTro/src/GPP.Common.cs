/*
 * Builds an encoded GPP header string from a set of section IDs. setupEncodedHeader sorts the IDs,
 * splits them into runs of consecutive values, and turns each run into a GPPSection. The first run
 * is built from its start value; each later run is built from its offset past the previous run's
 * end, plus the first-to-last span when the run holds more than one ID. These sections are wrapped
 * in a SectionRange inside a GPPHeader. constructHeader then joins the 6-bit type, the 6-bit
 * version and the range string and passes them to StringConverter. FibonacciEncoder is a separate
 * helper that turns a positive int into its Fibonacci-code bit string.
 */
using System.Linq;
using System.Collections.Generic;
using SolviTro;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    /// <summary>
    /// Encode number to BitString using closest fibonacci number
    /// </summary>
    public class FibonacciEncoder
    {
        /// <summary>
        /// Table size: closestFibNum returns -1 as soon as the next entry would need index 50.
        /// </summary>
        static int maxFibNum = 50;
        static int[] allFibNums = new int[maxFibNum];

        /// <summary>
        /// Rebuilds the shared table from 1, 2 upward and returns the index of the largest entry
        /// not above num. Example: num 4 fills 1, 2, 3, 5, stops because 5 &gt; 4, and returns 2
        /// (value 3). Any num below 2, including 0 and negatives, returns 0.
        /// </summary>
        public static int closestFibNum(int num)
        {
            allFibNums[0] = 1;
            allFibNums[1] = 2;
            var index = 1;
            while (num >= allFibNums[index])
            {
                if (maxFibNum <= index + 1)
                {
                    return -1;
                }
                allFibNums[index + 1] = allFibNums[index] + allFibNums[index - 1];
                index++;
            }
            return index - 1;
        }

        /// <summary>
        /// Greedy Fibonacci coding. It writes a 1 at the largest entry that fits, subtracts that
        /// entry and repeats, writes 0 for each skipped entry, and then appends a terminating 1.
        /// The string runs from the smallest term upward. Example: 4 becomes slots 1,0,1,1, giving
        /// "1011" (1 + 3, then the end marker).
        /// </summary>
        public static string performEncoding(int num)
        {
            // Must run first, because it fills allFibNums, which the loop below reads.
            var fibNum = closestFibNum(num);
            if (num <= 0 || fibNum < 0)
                return null;
            var resultSize = fibNum + 1;
            // One slot for each table index 0..fibNum plus one for the terminator. Every slot gets
            // written, because the inner loop keeps writing 0s down to index 0 once the remainder
            // reaches zero (3 gives "0011").
            var resultArray = new string[resultSize + 1];
            var currentNum = num;
            // the last digit is always 1
            resultArray[fibNum + 1] = "1";
            var closestFibIndex = fibNum;

            // Find the Greedy rule value for the closes fibonacci number
            while (currentNum > 0)
            {
                // The greedy rule sets num to 1
                resultArray[closestFibIndex] = "1";
                currentNum -= allFibNums[closestFibIndex];
                closestFibIndex--;
                while (closestFibIndex >= 0 && allFibNums[closestFibIndex] > currentNum)
                {
                    resultArray[closestFibIndex] = "0";
                    closestFibIndex--;
                }
            }
            var resultString = string.Join("", resultArray);
            return resultString;
        }
    }

    /// <summary>
    /// Construct GPP Header
    /// </summary>
    public class GPPHeader
    {
        public int type = 0;
        public int version = 0;
        public SectionRange range;

        public static GPPHeader setupEncodedHeader(GPPSectionID[] listOfSections)
        {
            var sectionGrouped = sortAndGroup(listOfSections);
            var sectionItems = generateSectionItems(sectionGrouped);
            // An empty input gives no groups and a SectionRange with a count of 0.
            var rangeVal = new SectionRange(sectionGrouped.Count(), sectionItems);
            var headerVal = new GPPHeader(rangeVal);
            return headerVal;
        }

        private static List<List<GPPSectionID>> sortAndGroup(GPPSectionID[] sectionIDs)
        {
            var myArray = sectionIDs;
            // myArray is the same reference as sectionIDs, so this sort reorders the caller's
            // array.
            System.Array.Sort(myArray);
            var index = 0;
            var groupedList = new List<List<GPPSectionID>>();
            generateSequenceAndUpdate(ref groupedList, ref index, myArray);
            return groupedList;
        }

        public string constructHeader()
        {
            var typeBit = StringConverter.convertToBinary(type, 6);
            var versionBit = StringConverter.convertToBinary(version, 6);
            var rangeHeader = range.constructRange();
            // Returns null before any encoding if any of the three parts is null or empty.
            if (string.IsNullOrEmpty(typeBit) || string.IsNullOrEmpty(versionBit) || string.IsNullOrEmpty(rangeHeader))
                return null;
            var bitVal = typeBit + versionBit + rangeHeader;
            var valEncoded = StringConverter.convertToSixBitAndPerformBase64Encode(bitVal);
            return valEncoded;
        }

        /// <summary>
        /// Defaults of 3 and 1 apply when setupEncodedHeader passes only the range. The field
        /// initialisers of 0 are always overwritten here.
        /// </summary>
        public GPPHeader(SectionRange range, int type = 3, int version = 1)
        {
            this.range = range;
            this.type = type;
            this.version = version;
        }

        /// <summary>
        /// Example with groups [2,3] and [7,8]: the first gives GPPSection(true, 2, 1). The second
        /// gives GPPSection(false, 4, 1), where 4 is 7 minus the previous group's last value 3. A
        /// group holding one ID omits the span argument.
        /// </summary>
        private static List<GPPSection> generateSectionItems(List<List<GPPSectionID>> groupedSections)
        {
            var sections = new List<GPPSection>();
            for (int i = 0; i < groupedSections.Count(); i++)
            {
                var item = groupedSections[i];
                if (i == 0)
                {
                    if (item.Count() == 1)
                    {
                        // i is 0 here, so item[i] is the group's first ID.
                        var si = new GPPSection(true, (int)item[i]);
                        sections.Add(si);
                    }
                    else
                    {

                        var firstElem = (int)item.First();
                        var lastElem = (int)item.Last();
                        var gapVal = lastElem - firstElem;
                        var si = new GPPSection(true, (int)item[i], gapVal);
                        sections.Add(si);
                    }
                }
                else
                {
                    var existingItem = groupedSections[i - 1];
                    var lastExistingElem = (int)existingItem.Last();
                    var firstElem = (int)item.First();
                    var gapVal = firstElem - lastExistingElem;
                    if (item.Count() == 1)
                    {
                        var si = new GPPSection(false, gapVal);
                        sections.Add(si);
                    }
                    else
                    {

                        var lastElem = (int)item.Last();
                        var gapValNew = lastElem - firstElem;
                        var si = new GPPSection(false, gapVal, gapValNew);
                        sections.Add(si);
                    }
                }
            }
            return sections;
        }

        /// <summary>
        /// Extends the current run while the next value is exactly one higher. On any other step it
        /// stores the run and recurses with the shared index to start the next run, and the
        /// recursion consumes the rest of the array. isLastGroupUpdatedToList stops the outer call
        /// from adding its run a second time. Equal neighbours (difference 0) start a new group, so
        /// duplicates end up as separate single-ID groups.
        /// </summary>
        private static void generateSequenceAndUpdate(ref List<List<GPPSectionID>> groupedList, ref int index, GPPSectionID[] sectionsToBeSorted)
        {
            var count = sectionsToBeSorted.Count();
            if (index >= count)
                return;
            var existingList = new List<GPPSectionID>() { sectionsToBeSorted[index] };
            var isLastGroupUpdatedToList = true;
            while (index + 1 < count)
            {
                var diff = (int)sectionsToBeSorted[index + 1] - (int)sectionsToBeSorted[index];
                if (diff == 1)
                {
                    existingList.Add(sectionsToBeSorted[index + 1]);
                    index = index + 1;
                    continue;
                }
                else
                {
                    groupedList.Add(existingList);
                    index = index + 1;
                    generateSequenceAndUpdate(ref groupedList, ref index, sectionsToBeSorted);
                    isLastGroupUpdatedToList = false;
                }
            }
            if (isLastGroupUpdatedToList == false)
                return;
            groupedList.Add(existingList);
        }
    }
}
