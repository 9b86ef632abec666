/*
 * Checks BigNumber's arithmetic, negation and comparison operators against BigInteger on the same
 * long pairs. Results are compared as ToString output, so both types must also print identical
 * decimal text.
 */
using System.Numerics;
using Numerics;
using Xunit;

namespace Tests
{
    public class BigNumberTests
    {
        /// <summary>
        /// The cases cover a carry across 999 + 1, mixed signs, zero and equal operands. The
        /// long.MaxValue and long.MinValue pairs exceed the range of long, for example MinValue ×
        /// MinValue = 2^126, and so does -long.MinValue.
        /// </summary>
        [Theory]
        [InlineData(999L, 1L)]
        [InlineData(1000L, -1L)]
        [InlineData(-1000L, 1L)]
        [InlineData(-999L, -999L)]
        [InlineData(-12345L, 12345L)]
        [InlineData(0L, -7L)]
        [InlineData(long.MaxValue, long.MinValue)]
        [InlineData(long.MinValue, long.MinValue)]
        public void OperatorsAgreeWithBigInteger(long a, long b)
        {
            BigNumber x = a, y = b;
            BigInteger p = a, q = b;

            Assert.Equal((p + q).ToString(), (x + y).ToString());
            Assert.Equal((p - q).ToString(), (x - y).ToString());
            // Running each operation with the operands reversed checks that subtraction and the
            // comparisons get the sign right in both directions.
            Assert.Equal((q - p).ToString(), (y - x).ToString());
            Assert.Equal((p * q).ToString(), (x * y).ToString());
            Assert.Equal((-p).ToString(), (-x).ToString());
            Assert.Equal(p == q, x == y);
            Assert.Equal(p != q, x != y);
            Assert.Equal(p < q, x < y);
            Assert.Equal(p > q, x > y);
            Assert.Equal(p <= q, x <= y);
            Assert.Equal(p >= q, x >= y);
            Assert.Equal(q < p, y < x);
            Assert.Equal(q >= p, y >= x);
        }
    }
}
