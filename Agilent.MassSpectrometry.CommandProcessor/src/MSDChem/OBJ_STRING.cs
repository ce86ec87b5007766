namespace Agilent.MassSpectrometry.MSDChem
{
    using System;
    using System.Text;

    /// <summary>
    /// String class for Client use in CP environment.
    /// </summary>
    public class OBJ_STRING : OBJ_BASECLASS
    {
        // Note that string attributes cannot be distinguished
        // so a string and varname are both strings.
        public string szStr;

        /// <summary>
        /// Provides string version of the string object.
        /// </summary>
        /// <returns>String version of the string object.</returns>
        public override string ToString()
        {
            return this.szStr;
        }

        /// <summary>
        /// Creates a command processor object of type string.
        /// </summary>
        /// <param name="stringObj">The string to be created.</param>
        /// <param name="stringVal">A C# string to initialize the CP string.</param>
        protected static void strng_Create(out OBJ_STRING stringObj, string stringVal)
        {
            stringObj = new OBJ_STRING();
            stringObj.szStr = stringVal;
        }

        

        // Conversion methods

        /// <summary>
        /// Converts an element in an array (maintained by the CP) to string.
        /// </summary>
        /// <param name="argv">Array of objects to be examined.</param>
        /// <param name="idx">The 1-based index of the element containing the string value</param>
        /// <returns> The underlying string representation of the element.</returns>
        public static string CP_STRINGPARAM(OBJ_BASECLASS[] argv, ushort idx)
        {
            return ((OBJ_STRING)argv[idx - 1]).szStr;
        }

        /// <summary>
        /// Converts an element in an array (maintained by the CP) to string.
        /// </summary>
        /// <param name="argv">Array of objects to be examined.</param>
        /// <param name="idx">The 1-based index of the element containing the string value.</param>
        /// <param name="defaultVal">The default value returned if not successful.</param>
        /// <returns> The underlying string representation of the element.</returns>
        public static string CP_STRINGPARAMDEFAULT(OBJ_BASECLASS[] argv, ushort idx, string defaultVal)
        {
            string returnVal;
            // A null slot gives the default, but a missing slot still throws
            // IndexOutOfRangeException.
            if (argv[idx - 1] == null)
            {
                returnVal = defaultVal;
            }
            else
            {
                returnVal = ((OBJ_STRING)argv[idx - 1]).szStr;
            }

            return returnVal;
        }

        /// <summary>
        /// Method for creating String objects maintained by the CP.
        /// </summary>
        /// <param name="strValue">C# string initializes the object.</param>
        /// <param name="p2">The CP string being created.</param>
        public static void OBJOP_CREATE(string strValue, out OBJ_STRING p2)
        {
            // create the string object
            strng_Create(out p2, strValue);
        }

        // Operators

        /// <summary>
        /// This method is an alternative way to create a new CP string.
        /// </summary>
        /// <param name="pDuplicate">The duplicate CP string being created.</param>
        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            //Duplicate string and its attributes
            OBJ_STRING pDup;
            strng_Create(out pDup, this.szStr);

            pDuplicate = pDup;
        }

        /// <summary>
        /// This method overrides the base method to return the array value.
        /// </summary>
        /// <param name="dArray">An array of doubles</param>
        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[1];
            dArray[0] = this.szStr.Length;
        }

        // Relational operator methods

        /// <summary>
        /// Adds two strings.
        /// </summary>
        /// <param name="pCpClient">The calling client.</param>
        /// <param name="operand1">A pointer to the first string to be added.</param>
        /// <param name="operand2">A pointer to the second string to be added.</param>
        /// <param name="ppResult">The concatenated string.</param>
        public static void strng_Add(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            StringBuilder pStrBase = new StringBuilder();

            // The concatenated string
            pStrBase.Append(((OBJ_STRING)operand1).szStr);
            pStrBase.Append(((OBJ_STRING)operand2).szStr);

            OBJ_STRING p2;
            strng_Create(out p2, pStrBase.ToString());
            ppResult = p2;
        }

        // Methods

        /// <summary>
        /// Gets string version of the string type.
        /// </summary>
        /// <returns>The string version of the string type.</returns>
        public static string OBJOP_GETCLASS()
        {
            return "String";
        }
    }

    /// <summary>
    /// A subclass of OBJ_STRING used for variable names.
    /// </summary>
    public class OBJ_VARNAMECLASS : OBJ_STRING
    {
        /// <summary>
        /// Hides the base static method. The result depends on the type named in the call.
        /// </summary>
        public static new string OBJOP_GETCLASS()
        {
            return "Symbol";
        }
    }
}
