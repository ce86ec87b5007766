/*
 * Defines the license-key exception types, with LicenseKeyException as the base and
 * InvalidLicenseKeyException beneath it, so catching the base covers both. Each offers the usual
 * message, inner-exception and empty constructors, plus a protected one that rebuilds the
 * exception from SerializationInfo.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

    [Serializable]
    public class LicenseKeyException : Exception
    {
        /// <summary>
        /// Needed with [Serializable] so a deserialized exception can be reconstructed; the derived
        /// type chains to it.
        /// </summary>
        protected LicenseKeyException(SerializationInfo info, StreamingContext context)
		    : base(info, context)
        {
        }

        public LicenseKeyException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }

        public LicenseKeyException(string message)
            : base(message)
        {
        }

        public LicenseKeyException()
        {
        }
    }

    [Serializable]
    public class InvalidLicenseKeyException : LicenseKeyException
    {
        protected InvalidLicenseKeyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public InvalidLicenseKeyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public InvalidLicenseKeyException(string message)
            : base(message)
        {
        }

        public InvalidLicenseKeyException()
        {
        }
    }
}
