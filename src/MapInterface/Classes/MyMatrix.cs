/*
 * Stores a dense grid of doubles with element access, element-wise addition and the standard
 * matrix product; both operators return a new zero-filled matrix filled by accumulation, and
 * return null rather than throwing when shapes do not fit.
 */
namespace MapInterface.Classes
{
    public class MyMatrix
    {
        public int Rows { get; }
        public int Cols { get; }

        readonly double[,] _values;

        public MyMatrix(int rows, int cols)
        {
            Rows = rows;
            Cols = cols;

            _values = new double[rows, cols];

            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Cols; c++)
                {
                    _values[r, c] = 0.0;
                }
            }
        }

        /// <summary>
        /// Indices are zero-based; an index outside the grid throws from the underlying array.
        /// </summary>
        public double GetValue(int row, int col)
        {
            return _values[row, col];
        }

        public void SetValue(int row, int col, double value)
        {
            _values[row, col] = value;
        }

        //Summing operator
        public static MyMatrix operator +(MyMatrix m1, MyMatrix m2)
        {
            // Callers must check for null, since mismatched shapes do not throw.
            if (m1.Rows != m2.Rows || m1.Cols != m2.Cols)
                return null;

            var result = new MyMatrix(m1.Rows, m1.Cols);

            for (int r = 0; r < m1.Rows; r++)
            {
                for (int c = 0; c < m1.Cols; c++)
                {
                    result._values[r, c] += m1._values[r, c] + m2._values[r, c];
                }
            }

            return result;
        }

        //Multiplication operator
        public static MyMatrix operator *(MyMatrix m1, MyMatrix m2)
        {
            // A 2x3 times a 3x4 passes this check and yields a 2x4 result.
            if (m1.Cols != m2.Rows)
                return null;

            var result = new MyMatrix(m1.Rows, m2.Cols);

            for (int r = 0; r < m1.Rows; r++)
            {
                for (int c = 0; c < m2.Cols; c++)
                {
                    for (int n = 0; n < m1.Cols; n++)
                    {
                        // Each cell sums row r of m1 times column c of m2 over n.
                        result._values[r, c] += m1._values[r, n] * m2._values[n, c];
                    }
                }
            }

            return result;
        }
    }
}
