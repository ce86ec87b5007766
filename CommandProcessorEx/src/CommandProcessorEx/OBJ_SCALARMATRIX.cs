using System;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandProcessorEx
{
    /// <summary>
    /// A two-dimensional array of numbers (DIM m, cols, rows), indexed [row, column] from 0.
    /// </summary>
    public class OBJ_SCALARMATRIX : OBJ_BASECLASS
    {
        double[,] pMatrix;

        public static void OBJOP_CREATE(int nColumns, int nRows, out OBJ_SCALARMATRIX p2)
        {
            p2 = new OBJ_SCALARMATRIX();
            p2.pMatrix = new double[nRows, nColumns];
        }

        public int NumRows
        {
            get { return pMatrix.GetLength(0); }
        }

        public int NumColumns
        {
            get { return pMatrix.GetLength(1); }
        }

        public double this[int row, int column]
        {
            get { return pMatrix[row, column]; }
            set { pMatrix[row, column] = value; }
        }

        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_SCALARMATRIX dup = new OBJ_SCALARMATRIX();
            dup.pMatrix = (double[,])pMatrix.Clone();
            pDuplicate = dup;
        }

        /// <summary>
        /// The elements row after row.
        /// </summary>
        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[pMatrix.Length];
            Buffer.BlockCopy(pMatrix, 0, dArray, 0, pMatrix.Length * sizeof(double));
        }

        public override String ToString()
        {
            return String.Format("MATRIX of scalars, {0} columns by {1} rows", NumColumns, NumRows);
        }

        public static String OBJOP_GETCLASS()
        {
            return "Matrix";
        }
    }
}
