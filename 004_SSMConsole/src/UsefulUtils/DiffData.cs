namespace UsefulUtils
{
    /// <summary>
    /// Data on one input file being compared.
    /// </summary>
    internal class DiffData
    {
        /// <summary>
        /// Holds the numbers for one compared file and a flag per element.
        /// </summary>
        internal DiffData(int[] initData)
        {
            data = initData;
            Length = initData.Length;
            // The flag array is two longer than the data. For example, 10 lines give 12 flags.
            modified = new bool[Length + 2];
        }
        internal int    Length;     // Number of elements (lines) in this file.
        internal int[] data;        // Buffer of numbers that will be compared.
        internal bool[] modified;   // Array of booleans that flag for modified data.
    }

}
