/*
 * Holds a signed integer as a sign plus base-10 digits kept least significant first in a fixed
 * array of MaxLength longs, with size counting the digits in use. Add and Subtract look at the two
 * signs, order the operands by magnitude, and hand them to AddMagnitudes or SubtractMagnitudes,
 * which need the larger magnitude first, then set the sign of the result. Multiply multiplies
 * magnitudes by the schoolbook method and sets the sign from the operands' signs. Comparison and
 * equality rely on size having no leading zero digits and on zero being positive, and the
 * arithmetic paths keep both. The operators forward to the named static methods.
 */
using System.Text;

namespace Numerics
{
    /// <summary>
    /// Signed integer of arbitrary length, stored as decimal digits.
    /// </summary>
    internal sealed partial class BigNumber
    {
        /// <summary>
        /// Each array slot holds one decimal digit, so every carry and borrow below is taken
        /// against 10.
        /// </summary>
        private const long Base = 10L;

        /// <summary>
        /// Every value allocates this many slots and no method grows the array, so a result needing
        /// more digits raises IndexOutOfRangeException.
        /// </summary>
        private const int MaxLength = 6400;

        /// <summary>
        /// Used for zero checks through == and !=, and returned as-is by Multiply when either
        /// factor is zero.
        /// </summary>
        private static readonly BigNumber Zero = new BigNumber();

        private static readonly BigNumber One = new BigNumber(1L);

        /// <summary>
        /// Digit i is the coefficient of 10^i; slots at or past size are not part of the value.
        /// </summary>
        private long[] digits;

        /// <summary>
        /// Count of digits in use, at least 1; IsGreater compares sizes before digits, so it relies
        /// on the top digit being non-zero unless the value is 0.
        /// </summary>
        private int size;

        private Sign sign;

        /// <summary>
        /// Sets the sign.
        /// </summary>
        /// <param name="value">Sign.</param>
        internal void SetSign(Sign value)
        {
            sign = value;
        }

        /// <summary>
        /// Creates a zero value.
        /// </summary>
        public BigNumber()
        {
            // A new long array is all zeros, so with size 1 the value reads as the single digit 0.
            digits = new long[MaxLength];
            size = 1;
            digits[size] = 0L;
            sign = Sign.Positive;
        }

        /// <summary>
        /// Creates a value from a long, over all of its range.
        /// </summary>
        /// <param name="value">Value.</param>
        public BigNumber(long value)
        {
            digits = new long[MaxLength];
            size = 0;
            // The sign is taken once up front; the loop then records only digit magnitudes.
            sign = value < 0L ? Sign.Negative : Sign.Positive;
            // A do-while gives 0 one digit; for -123 the loop stores 3, 2, 1 with size 3 and the
            // sign Negative.
            do
            {
                // The remainder keeps the value's sign, so long.MinValue needs no negation.
                long digit = value % Base;
                digits[size] = digit < 0L ? -digit : digit;
                size++;
                value /= Base;
            }
            while (value != 0L);
        }

        /// <summary>
        /// Creates a copy with its own digits.
        /// </summary>
        /// <param name="value">Value to copy.</param>
        public BigNumber(BigNumber value)
        {
            // Cloning gives the copy its own array, so the arithmetic helpers can change the
            // copy's digits without touching the source.
            digits = (long[])value.digits.Clone();
            size = value.size;
            sign = value.sign;
        }

        /// <summary>
        /// Compares with another value.
        /// </summary>
        /// <param name="other">Other value.</param>
        /// <returns>true, if sign and digits are equal.</returns>
        public bool IsEqualTo(BigNumber other)
        {
            if (sign != other.sign)
            {
                return false;
            }

            if (size != other.size)
            {
                return false;
            }

            for (int i = 0; i < size; i++)
            {
                if (digits[i] != other.digits[i])
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            // Null and other types give false; BigNumber values go to IsEqualTo.
            if (!(obj is BigNumber))
            {
                return false;
            }

            return IsEqualTo((BigNumber)obj);
        }

        public override int GetHashCode()
        {
            // Adding the digits gives equal values equal hashes; the sign is ignored, so x and -x
            // share a hash, as do 12 and 21.
            int hash = 0;
            for (int i = 0; i < size; i++)
            {
                hash += (int)digits[i];
            }

            return hash;
        }

        public override string ToString()
        {
            StringBuilder builder;
            if (sign == Sign.Negative)
            {
                // One extra slot of capacity for the minus sign.
                builder = new StringBuilder(size + 1);
                builder.Append('-');
            }
            else
            {
                builder = new StringBuilder(size);
            }

            // Digits are appended from the highest index down, since the array stores the lowest
            // digit first.
            for (int i = size - 1; i >= 0; i--)
            {
                builder.Append(digits[i]);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Negates the value.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>Result.</returns>
        public static BigNumber Negate(BigNumber value)
        {
            BigNumber result = new BigNumber(value);
            // Zero keeps its positive sign, so negating 0 still gives a value equal to Zero.
            if (result != Zero)
            {
                if (result.sign == Sign.Positive)
                {
                    result.sign = Sign.Negative;
                }
                else
                {
                    result.sign = Sign.Positive;
                }
            }

            return result;
        }

        /// <summary>
        /// Is the first value greater than the second?
        /// </summary>
        /// <param name="a">First value.</param>
        /// <param name="b">Second value.</param>
        /// <returns>Result.</returns>
        public static bool IsGreater(BigNumber a, BigNumber b)
        {
            // Differing signs decide the result at once: a positive value is greater than a
            // negative one.
            if (a.sign != b.sign)
            {
                if (a.sign == Sign.Negative && b.sign == Sign.Positive)
                {
                    return false;
                }

                if (a.sign == Sign.Positive && b.sign == Sign.Negative)
                {
                    return true;
                }

                return false;
            }

            // For two positives, the longer number is larger; at equal length the first differing
            // digit from the top decides.
            if (a.sign == Sign.Positive)
            {
                if (a.size > b.size)
                {
                    return true;
                }

                if (a.size < b.size)
                {
                    return false;
                }

                for (int i = a.size - 1; i >= 0; i--)
                {
                    if (a.digits[i] > b.digits[i])
                    {
                        return true;
                    }

                    if (a.digits[i] < b.digits[i])
                    {
                        return false;
                    }
                }

                return false;
            }

            // For two negatives the tests are reversed, because the larger magnitude is the
            // smaller value: -5 is greater than -12 since it has fewer digits.
            if (a.size < b.size)
            {
                return true;
            }

            if (a.size > b.size)
            {
                return false;
            }

            for (int i = a.size - 1; i >= 0; i--)
            {
                if (a.digits[i] < b.digits[i])
                {
                    return true;
                }

                if (a.digits[i] > b.digits[i])
                {
                    return false;
                }
            }

            return false;
        }

        public static bool IsGreaterOrEqual(BigNumber a, BigNumber b)
        {
            // object.Equals lets null operands reach equality without throwing, but IsGreater
            // reads a.sign first, so a null still throws there.
            return IsGreater(a, b) || object.Equals(a, b);
        }

        public static bool IsLess(BigNumber a, BigNumber b)
        {
            // Derived by negation, so it depends on IsGreater and Equals agreeing; for 3 and 3, >=
            // is true and < is false.
            return !IsGreaterOrEqual(a, b);
        }

        public static bool IsLessOrEqual(BigNumber a, BigNumber b)
        {
            return !IsGreater(a, b);
        }

        /// <summary>
        /// Absolute value.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>Result.</returns>
        public static BigNumber Abs(BigNumber value)
        {
            // Works on a copy, so the argument keeps its sign.
            BigNumber result = new BigNumber(value);
            result.sign = Sign.Positive;
            return result;
        }

        /// <summary>
        /// Adds two values.
        /// </summary>
        /// <param name="a">First value.</param>
        /// <param name="b">Second value.</param>
        /// <returns>Result.</returns>
        public static BigNumber Add(BigNumber a, BigNumber b)
        {
            BigNumber result = null;

            // Each branch passes the larger magnitude first, because AddMagnitudes walks only b's
            // digits and carries into a's higher ones.
            if (a.sign == Sign.Positive && b.sign == Sign.Positive)
            {
                if (a >= b)
                {
                    result = AddMagnitudes(a, b);
                }
                else
                {
                    result = AddMagnitudes(b, a);
                }

                result.sign = Sign.Positive;
            }

            if (a.sign == Sign.Negative && b.sign == Sign.Negative)
            {
                if (a <= b)
                {
                    // Unary minus makes positive copies; for two negatives, a <= b means |a| >=
                    // |b|, so -a goes first.
                    result = AddMagnitudes(-a, -b);
                }
                else
                {
                    result = AddMagnitudes(-b, -a);
                }

                result.sign = Sign.Negative;
            }

            // With mixed signs the smaller magnitude is taken from the larger, and the sign comes
            // from the larger operand: Add(5, -8) fails 5 >= 8, so it computes 8 - 5 = 3 and makes
            // it -3.
            if (a.sign == Sign.Positive && b.sign == Sign.Negative)
            {
                // At equal magnitudes this branch is taken and the zero result comes out positive.
                if (a >= -b)
                {
                    result = SubtractMagnitudes(a, -b);
                    result.sign = Sign.Positive;
                }
                else
                {
                    result = SubtractMagnitudes(-b, a);
                    result.sign = Sign.Negative;
                }
            }

            if (a.sign == Sign.Negative && b.sign == Sign.Positive)
            {
                // Using <= here sends equal magnitudes, such as -4 + 4, to the branch that yields
                // positive 0.
                if (-a <= b)
                {
                    result = SubtractMagnitudes(b, -a);
                    result.sign = Sign.Positive;
                }
                else
                {
                    result = SubtractMagnitudes(-a, b);
                    result.sign = Sign.Negative;
                }
            }

            return result;
        }

        /// <summary>
        /// Subtracts the second value from the first.
        /// </summary>
        /// <param name="a">First value.</param>
        /// <param name="b">Second value.</param>
        /// <returns>Result.</returns>
        public static BigNumber Subtract(BigNumber a, BigNumber b)
        {
            BigNumber result = null;

            // For two positives with a < b, b - a is computed and the sign is negative: 3 - 8
            // gives 8 - 3 = 5, then -5.
            if (a.sign == Sign.Positive && b.sign == Sign.Positive)
            {
                if (a >= b)
                {
                    result = SubtractMagnitudes(a, b);
                    result.sign = Sign.Positive;
                }
                else
                {
                    result = SubtractMagnitudes(b, a);
                    result.sign = Sign.Negative;
                }
            }

            if (a.sign == Sign.Negative && b.sign == Sign.Negative)
            {
                // For two negatives, a < b means |a| > |b|, so -7 - (-3) computes 7 - 3 = 4 and
                // makes it -4; equal values take the else branch and give positive 0.
                if (a < b)
                {
                    result = SubtractMagnitudes(-a, -b);
                    result.sign = Sign.Negative;
                }
                else
                {
                    result = SubtractMagnitudes(-b, -a);
                    result.sign = Sign.Positive;
                }
            }

            // Subtracting a negative adds magnitudes, with the larger one passed first as
            // AddMagnitudes needs.
            if (a.sign == Sign.Positive && b.sign == Sign.Negative)
            {
                if (a >= -b)
                {
                    result = AddMagnitudes(a, -b);
                }
                else
                {
                    result = AddMagnitudes(-b, a);
                }

                result.sign = Sign.Positive;
            }

            if (a.sign == Sign.Negative && b.sign == Sign.Positive)
            {
                if (-a >= b)
                {
                    result = AddMagnitudes(-a, b);
                }
                else
                {
                    result = AddMagnitudes(b, -a);
                }

                result.sign = Sign.Negative;
            }

            return result;
        }

        /// <summary>
        /// Multiplies two values.
        /// </summary>
        /// <param name="a">First value.</param>
        /// <param name="b">Second value.</param>
        /// <returns>Result.</returns>
        public static BigNumber Multiply(BigNumber a, BigNumber b)
        {
            // Returning early keeps zero positive: otherwise -3 * 0 would come out as a negative
            // zero that does not equal Zero. The shared Zero instance is returned, not a new
            // object.
            if (a == Zero || b == Zero)
            {
                return Zero;
            }

            BigNumber result = MultiplyMagnitudes(Abs(a), Abs(b));
            // Like signs give a positive product, unlike signs a negative one.
            if (a.sign == b.sign)
            {
                result.sign = Sign.Positive;
            }
            else
            {
                result.sign = Sign.Negative;
            }

            return result;
        }

        /// <summary>
        /// Lets longs mix freely with BigNumber values in the operators, as in a &gt;= 0.
        /// </summary>
        public static implicit operator BigNumber(long value)
        {
            return new BigNumber(value);
        }

        public static bool operator ==(BigNumber a, BigNumber b)
        {
            // Routes through object.Equals, so null == null is true and comparing null with a
            // value gives false without throwing.
            return object.Equals(a, b);
        }

        public static bool operator !=(BigNumber a, BigNumber b)
        {
            return !object.Equals(a, b);
        }

        public static bool operator >(BigNumber a, BigNumber b)
        {
            return IsGreater(a, b);
        }

        public static bool operator <(BigNumber a, BigNumber b)
        {
            return IsLess(a, b);
        }

        public static bool operator >=(BigNumber a, BigNumber b)
        {
            return IsGreaterOrEqual(a, b);
        }

        public static bool operator <=(BigNumber a, BigNumber b)
        {
            return IsLessOrEqual(a, b);
        }

        public static BigNumber operator -(BigNumber value)
        {
            return Negate(value);
        }

        public static BigNumber operator +(BigNumber a, BigNumber b)
        {
            return Add(a, b);
        }

        public static BigNumber operator -(BigNumber a, BigNumber b)
        {
            return Subtract(a, b);
        }

        public static BigNumber operator *(BigNumber a, BigNumber b)
        {
            return Multiply(a, b);
        }

        public static BigNumber operator ++(BigNumber value)
        {
            // Returns a new value rather than changing the operand's digits.
            return value + One;
        }

        public static BigNumber operator --(BigNumber value)
        {
            return value - One;
        }

        /// <summary>
        /// Adds the digits of two values, the larger one first.
        /// </summary>
        private static BigNumber AddMagnitudes(BigNumber a, BigNumber b)
        {
            BigNumber result = new BigNumber(a);
            long carry = 0L;
            long sum;
            int index;

            // Digit sums are at most 9 + 9 + 1 = 19, so each carry is 0 or 1.
            for (index = 0; index < b.size; index++)
            {
                sum = result.digits[index] + b.digits[index] + carry;
                result.digits[index] = sum % Base;
                carry = sum / Base;
            }

            // Carry runs through a's higher digits only while it is non-zero, since digits past
            // that point stay as copied. For 95 + 7: 5 + 7 = 12 leaves 2 and carries 1, then 9 + 1
            // = 10 leaves 0 and carries 1.
            for (index = b.size; index < a.size && carry > 0L; index++)
            {
                sum = result.digits[index] + carry;
                result.digits[index] = sum % Base;
                carry = sum / Base;
            }

            // A carry out of the top digit becomes one new digit, as in the 1 that makes 95 + 7
            // into 102.
            if (carry > 0L)
            {
                result.digits[result.size] = carry % Base;
                result.size++;
                carry /= Base;
            }

            return result;
        }

        /// <summary>
        /// Subtracts the digits of the smaller value from the larger one.
        /// </summary>
        private static BigNumber SubtractMagnitudes(BigNumber a, BigNumber b)
        {
            BigNumber result = new BigNumber(a);
            long borrow = 0L;
            long difference;
            bool trimming = true;
            int index;

            for (index = 0; index < b.size; index++)
            {
                difference = result.digits[index] - b.digits[index] - borrow;
                // A negative difference borrows 1 from the next digit and adds 10 to this one.
                if (difference < 0L)
                {
                    borrow = 1L;
                    difference += Base;
                }
                else
                {
                    borrow = 0L;
                }

                result.digits[index] = difference;
            }

            // A borrow runs upward through a's digits only while it is needed. For 100 - 99: 0 - 9
            // gives 1 with a borrow, 0 - 9 - 1 gives 0 with a borrow, and 1 - 1 gives 0.
            for (index = b.size; index < a.size && borrow > 0L; index++)
            {
                difference = result.digits[index] - borrow;
                if (difference < 0L)
                {
                    borrow = 1L;
                    difference += Base;
                }
                else
                {
                    borrow = 0L;
                }

                result.digits[index] = difference;
            }

            // Leading zeros are trimmed so size and comparisons stay exact, keeping at least one
            // digit; in the 100 - 99 trace, digits 1, 0, 0 shrink to size 1, giving 1.
            while (result.size - 1 > 0 && trimming)
            {
                if (result.digits[result.size - 1] == 0L)
                {
                    result.size--;
                }
                else
                {
                    trimming = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Multiplies the digits of two values.
        /// </summary>
        private static BigNumber MultiplyMagnitudes(BigNumber a, BigNumber b)
        {
            long carry = 0L;
            BigNumber result = new BigNumber();
            // The product of an m-digit and an n-digit number has m + n - 1 or m + n digits; the
            // extra top digit is handled after the carry pass.
            result.size = a.size + b.size - 1;

            // Clears the slot just past size too, because the final carry may be written there.
            for (int i = 0; i < result.size + 1; i++)
            {
                result.digits[i] = 0L;
            }

            // Every digit product a[i]*b[j] is added into slot i + j without carrying, and zero
            // digits are skipped. Each product is at most 81, so the slot sums stay far inside
            // long.
            for (int i = 0; i < a.size; i++)
            {
                if (a.digits[i] != 0L)
                {
                    for (int j = 0; j < b.size; j++)
                    {
                        if (b.digits[j] != 0L)
                        {
                            result.digits[i + j] += a.digits[i] * b.digits[j];
                        }
                    }
                }
            }

            // A single pass turns the slot sums into digits. For 99 * 99 the slots 81, 162, 81
            // become 1 (carry 8), 170 gives 0 (carry 17), 98 gives 8 (carry 9).
            for (int i = 0; i < result.size; i++)
            {
                long value = result.digits[i] + carry;
                result.digits[i] = value % Base;
                carry = value / Base;
            }

            // The product has at most m + n digits, so the last carry is below 10 and fits in one
            // new digit: the 9 that makes 9801.
            if (carry > 0L)
            {
                result.digits[result.size] = carry % Base;
                result.size++;
                carry /= Base;
            }

            return result;
        }
    }
}
