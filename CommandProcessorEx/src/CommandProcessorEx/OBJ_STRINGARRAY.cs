/*
 * Wraps a fixed-size array of strings as a command-processor object. OBJOP_CREATE builds it with
 * every slot null.
 */
using System;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandProcessorEx
{
    public class OBJ_STRINGARRAY : OBJ_BASECLASS
    {
        string[] pVector;
        public int nElements
        {
            get { return pVector.Length; }
        }
        public static void OBJOP_CREATE(int nElements, out OBJ_STRINGARRAY p2)
        {

            p2 = new OBJ_STRINGARRAY();
            p2.pVector = new String[nElements];
        }
        public String this[int index]
        {

            get
            {
                return pVector[index];
            }
            set
            {
                pVector[index] = value;
            }



        }
        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_STRINGARRAY dup;

            // The copy is a new array of the same size that holds the same string references.
            OBJOP_CREATE(nElements, out  dup);

            for (int i = 0; i < nElements; i++)
            {
                dup[i] = this[i];
            }

            pDuplicate = dup;
        }

        public override void  OBJOP_GETARRAYDATA(out double[] dArray)
        {
 	        // Reports each string's length as a double, so {"ab", "xyz"} gives {2, 3}. Every slot
 	        // must hold a string, because its Length is read.
 	        dArray = new double[nElements];

            for (int i = 0; i < nElements; i++)
            {
                dArray[i] = (double) this[i].Length;
            }
	
        
        }

        public override String ToString()
        {
            return String.Format("ARRAY of strings of length {0}", nElements);
        }


        public static String OBJOP_GETCLASS()
        {
            return "String Array";
        }

    }
}
