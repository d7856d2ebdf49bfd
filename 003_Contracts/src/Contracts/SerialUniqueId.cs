/*
 * Pairs an integer serial number with a string unique identifier, both fixed after construction
 * because the setters are protected.
 */
namespace Contracts
{
    using System;
    using System.Diagnostics;

    [DebuggerDisplay("S = {SerialNumber}, U = {UniqueNumber}")]
    public class SerialUniqueId
    {
        private Int32 serialNumber;

        private String uniqueNumber;

        public Int32 SerialNumber
        {
            get
            {
                return serialNumber;
            }
            protected set
            {
                serialNumber = value;
            }
        }

        public String UniqueNumber
        {
            get
            {
                return uniqueNumber;
            }
            protected set
            {
                uniqueNumber = value;
            }
        }

        public SerialUniqueId(Int32 serialNumber, String uniqueNumber)
            :
base()
        {
            // The check runs before any assignment, so a null identifier never yields a half-built
            // object; the serial number is not range-checked and may be zero or negative.
            if (uniqueNumber == null)
            {
                throw new ArgumentNullException(Localization.StringTable.GetString106());
            }
            SerialNumber = serialNumber;
            UniqueNumber = uniqueNumber;
        }
    }
}
