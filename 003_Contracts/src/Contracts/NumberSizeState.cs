/*
 * Keeps a number and size pair that starts at zero or at given values and can be cleared back to
 * zero; only subclasses and Reset can change the values, because the setters are protected.
 */
namespace Contracts
{
    using System;

    public class NumberSizeState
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

        public NumberSizeState()
            :
base()
        {
            Number = 0;
            Size = 0;
        }

        public NumberSizeState(Int32 number, UInt32 size)
            :
base()
        {
            Number = number;
            Size = size;
        }

        /// <summary>
        /// Returns the object to the same state the parameterless constructor gives.
        /// </summary>
        public void Reset()
        {
            Number = 0;
            Size = 0;
        }
    }
}
