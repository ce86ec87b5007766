using System;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandProcessorEx
{
    /// <summary>
    /// A one-dimensional array of numbers (DIM a, n). Elements start at 0.
    /// </summary>
    public class OBJ_SCALARARRAY : OBJ_BASECLASS
    {
        double[] pVector;

        public int nElements
        {
            get { return pVector.Length; }
        }

        public static void OBJOP_CREATE(int nElements, out OBJ_SCALARARRAY p2)
        {
            p2 = new OBJ_SCALARARRAY();
            p2.pVector = new double[nElements];
        }

        public double this[int index]
        {
            get { return pVector[index]; }
            set { pVector[index] = value; }
        }

        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_SCALARARRAY dup;
            OBJOP_CREATE(nElements, out dup);
            Array.Copy(pVector, dup.pVector, nElements);
            pDuplicate = dup;
        }

        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = (double[])pVector.Clone();
        }

        public override String ToString()
        {
            return String.Format("ARRAY of scalars of length {0}", nElements);
        }

        public static String OBJOP_GETCLASS()
        {
            return "Array";
        }

        /// <summary>
        /// Element-wise sum of two arrays of the same length.
        /// </summary>
        public static void ScalarArrayAdd(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            OBJ_SCALARARRAY left = (OBJ_SCALARARRAY)operand1;
            OBJ_SCALARARRAY right = (OBJ_SCALARARRAY)operand2;
            if (left.nElements != right.nElements)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS",
                    String.Format("Arrays of {0} and {1} elements cannot be added", left.nElements, right.nElements));
            }

            OBJ_SCALARARRAY sum;
            OBJOP_CREATE(left.nElements, out sum);
            for (int i = 0; i < sum.nElements; i++)
            {
                sum[i] = left[i] + right[i];
            }

            ppResult = sum;
        }

        /// <summary>
        /// 1 when both arrays have the same length and elements, else 0.
        /// </summary>
        public static void ScalarArrayEqual(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            OBJ_SCALAR result;
            OBJ_SCALAR.OBJOP_CREATE(SameElements(operand1, operand2) ? 1.0 : 0.0, out result);
            ppResult = result;
        }

        public static void ScalarArrayNotEqual(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            OBJ_SCALAR result;
            OBJ_SCALAR.OBJOP_CREATE(SameElements(operand1, operand2) ? 0.0 : 1.0, out result);
            ppResult = result;
        }

        private static bool SameElements(OBJ_BASECLASS operand1, OBJ_BASECLASS operand2)
        {
            double[] left = ((OBJ_SCALARARRAY)operand1).pVector;
            double[] right = ((OBJ_SCALARARRAY)operand2).pVector;
            if (left.Length != right.Length)
            {
                return false;
            }

            for (int i = 0; i < left.Length; i++)
            {
                if (left[i] != right[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
