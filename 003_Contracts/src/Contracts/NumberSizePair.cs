/*
 * Holds one signed number paired with an unsigned size, fixed at construction because both setters
 * are protected, and renders the pair as text.
 */
namespace Contracts
{
    using System;
    using System.Diagnostics;

    [DebuggerDisplay("Number = {Number}, Size = {Size}")]
    public class NumberSizePair
    {
        private Int32 number;

        private UInt32 size;

        public Int32 Number
        {
            get
            {
                return number;
            }
            protected set
            {
                number = value;
            }
        }

        public UInt32 Size
        {
            get
            {
                return size;
            }
            protected set
            {
                size = value;
            }
        }

        public NumberSizePair(Int32 number, UInt32 size)
            :
base()
        {
            Number = number;
            Size = size;
        }

        /// <summary>
        /// Builds the text as the number, then a separator string from the string table, then the
        /// size; for Number 3 and Size 1200 the text starts with 3 and ends with 1200.
        /// </summary>
        public override String ToString()
        {
            return Number.ToString() + Localization.StringTable.GetString105() + Size.ToString();
        }
    }
}
