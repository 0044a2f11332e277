/*
 * A dense matrix of doubles, held in a two-dimensional array whose size is fixed at construction;
 * both operators build a new matrix and leave their operands unchanged.
 */
using System;

namespace Mivatix.Mathematics
{
    /// <summary>
    /// A matrix of doubles with addition and multiplication
    /// </summary>
    public class Matrix
    {
        private readonly double[,] m;

        public Matrix(int rows, int cols)
        {
            m = new double[rows, cols];
        }

        public int Rows { get { return m.GetLength(0); } }
        public int Cols { get { return m.GetLength(1); } }

        public double this[int r, int c]
        {
            get { return m[r, c]; }
            set { m[r, c] = value; }
        }

        /// <summary>
        /// Adds cell by cell over a's size. b must have at least as many rows and columns as a, or
        /// its indexer throws IndexOutOfRangeException.
        /// </summary>
        public static Matrix operator +(Matrix a, Matrix b)
        {
            Matrix result = new Matrix(a.Rows, a.Cols);
            for (int r = 0; r < a.Rows; r++)
                for (int c = 0; c < a.Cols; c++)
                    result[r, c] = a[r, c] + b[r, c];
            return result;
        }

        /// <summary>
        /// Row-by-column product: a 2x3 times a 3x4 gives a 2x4, each cell summing three products;
        /// b needs at least a.Cols rows.
        /// </summary>
        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix result = new Matrix(a.Rows, b.Cols);
            for (int r = 0; r < a.Rows; r++)
                for (int c = 0; c < b.Cols; c++)
                    for (int k = 0; k < a.Cols; k++)
                        result[r, c] += a[r, k] * b[k, c];
            return result;
        }
    }
}
