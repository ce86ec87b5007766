/*
 * Represents a numeric interval as a command-processor object, stored so the left bound never
 * exceeds the right. It can duplicate itself, expose its bounds as a two-element array and format
 * itself as "left:right". Static helpers read range arguments from a 1-based argument vector.
 * Static handlers build a range from two scalars, compare two ranges, combine them and negate one.
 * OBJOP_GETCLASS supplies the type name that the commands report finds by reflection.
 */
using System;
using Agilent.MassSpectrometry.MSDChem;
namespace CommandProcessorEx
{
    public class OBJ_RANGE : OBJ_BASECLASS
    {
        readonly double dLeftBound;
        readonly double dRightBound;

        /// <summary>
        /// The bounds are sorted here, so (5, 2) stores left 2 and right 5; every other member
        /// relies on this order.
        /// </summary>
        public OBJ_RANGE(double d1, double d2)
		{
            dLeftBound = Math.Min(d1, d2);
            dRightBound = Math.Max(d1, d2);
		}
        public double LeftBound
        {
            get { return dLeftBound; }
        }

        public double RightBound
        {
            get { return dRightBound; }
        }

        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_RANGE dup = new OBJ_RANGE(dLeftBound, dRightBound);
            pDuplicate = dup;
        }


        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[] { dLeftBound, dRightBound};
        }


        public static void OBJOP_CREATE(double d1, double d2, out OBJ_RANGE objRange)
        {
            objRange = new OBJ_RANGE(d1, d2);
        }


        public override String ToString()
        {
            // Bounds 2 and 5 format as "2:5", using the current culture's number format.
            return String.Format("{0}:{1}", dLeftBound, dRightBound);
        }
        //////////////////////////
        //////////////////////////
        // OPERATOR OVERLOADS
        // (and some helper functions)
        //////////////////////////

        //////////////////////////
        // HELPER FUNCTIONS
        //////////////////////////

	    /// <summary>
	    /// extracts the specified parameter from the specified argvector,
	    /// converts it to a lo-range value, and returns that value.
	    /// </summary>
	    public static double CP_LORANGEPARAM(OBJ_BASECLASS[] argv, ushort usParamNum) 
	    {
		    OBJ_RANGE pRange;
		    // usParamNum is 1-based, so parameter 1 is argv[0]. The element must be an OBJ_RANGE,
		    // or the cast throws InvalidCastException.
		    pRange = (OBJ_RANGE) argv[usParamNum-1];
		    return pRange.dLeftBound;
	    }

	    /// <summary>
	    /// extracts the specified parameter from the specified argvector,
	    /// converts it to a hi-range value, and returns that value.
	    /// </summary>
	    public static double CP_HIRANGEPARAM(OBJ_BASECLASS[] argv, ushort usParamNum)
	    {
            OBJ_RANGE pRange;
            pRange = (OBJ_RANGE)argv[usParamNum-1];
            return pRange.dRightBound;
	    }

	    public static double CP_LORANGEPARAMDEFAULT(OBJ_BASECLASS[] argv, ushort usParamNum, double dDefaultValue)
	    {
		    // Falls back to dDefaultValue whenever CP_PARAM returns null for that position.
		    if ( CP_PARAM(argv, usParamNum) != null )
			    return CP_LORANGEPARAM(argv, usParamNum);
		    return dDefaultValue;
	    }


	    public static double CP_HIRANGEPARAMDEFAULT(OBJ_BASECLASS[] argv, ushort usParamNum, double dDefaultValue)
	    {
		    if ( CP_PARAM(argv, usParamNum) != null )
			    return CP_HIRANGEPARAM(argv, usParamNum);
		    return dDefaultValue;
	    }

        //////////////////////////
        // RANGE-SPECIFIC OPERATORS
        //////////////////////////

        /////////////
        // ::  (create range from scalars)
        //
        // ARGUMENT LIST OF ::
        //
        // X::Y -> scalar :: scalar
        //

        public static void ScalarRangeConstruct(CCpClient pCpClient,OBJ_BASECLASS operand1, OBJ_BASECLASS operand2 , 
            out OBJ_BASECLASS ppResult )
        {

             // Both operands must be scalars. The constructor orders them, so 7 and 3 give 3:7.
             double d1 = ((OBJ_SCALAR) operand1).Value;
            double d2 = ((OBJ_SCALAR) operand2).Value;
            OBJ_RANGE pRange = new OBJ_RANGE(d1, d2);
            ppResult = pRange;

        }
	    
	    public static void RangeEqual(CCpClient pCpClient,OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
	    {
		    double result=0.0;

            // The result is scalar 1.0 only when both bounds match exactly, otherwise 0.0.
            if (((OBJ_RANGE)operand1).LeftBound == ((OBJ_RANGE)operand2).LeftBound && ((OBJ_RANGE)operand1).RightBound == ((OBJ_RANGE)operand2).RightBound)
                result = 1.0;

		    OBJ_SCALAR pResult;
            OBJ_SCALAR.OBJOP_CREATE(result, out pResult );
            ppResult = pResult;


	    }

	    public static void RangeNotEqual(CCpClient pCpClient,OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
	    {

            double result = 0.0;

            if (((OBJ_RANGE)operand1).LeftBound != ((OBJ_RANGE)operand2).LeftBound || ((OBJ_RANGE)operand1).RightBound != ((OBJ_RANGE)operand2).dRightBound)
                result = 1.0;

		    OBJ_SCALAR pResult;
            OBJ_SCALAR.OBJOP_CREATE(result, out pResult);
            ppResult = pResult;

	    }

        public static void RangeAdd(CCpClient pCpClient,OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
	    {
            OBJ_RANGE pResult;
	        // Gives the smallest range covering both, gap included: 1:3 and 5:8 give 1:8.
	        double left = Math.Min( ((OBJ_RANGE)operand1).LeftBound, ((OBJ_RANGE)operand2).LeftBound);
		    double right = Math.Max(((OBJ_RANGE)operand1).dRightBound, ((OBJ_RANGE)operand2).dRightBound);

            pResult = new OBJ_RANGE(left, right );
            ppResult = pResult;
	    }




	    public static void RangeNegate(CCpClient pCpClient,OBJ_BASECLASS operand1, out OBJ_BASECLASS ppResult)
	    {

            // Negating swaps the bounds so the result stays ordered: 2:5 becomes -5:-2.
            double d1 = -((OBJ_RANGE)operand1).RightBound;
		    double d2 = -((OBJ_RANGE)operand1).LeftBound;

            ppResult = new OBJ_RANGE(d1, d2);

	    }
        public static String OBJOP_GETCLASS()
        {
            return "Range";
        }
    }



}
