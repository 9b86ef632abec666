namespace Numerics
{
    /// <summary>
    /// Sign of a BigNumber.
    /// </summary>
    internal enum Sign
    {
        Positive,
        Negative
    }
}
