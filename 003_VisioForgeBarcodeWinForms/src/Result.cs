namespace VisioForge.Barcode.Types
{
    /// <summary>
    /// Decoded barcode.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Decoded text.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Takes over ZXing's result; null (nothing found) stays null.
        /// </summary>
        /// <param name="result">ZXing result.</param>
        public static implicit operator Result(ZXing.Result result)
        {
            if (result == null)
                return null;

            return new Result { Text = result.Text };
        }
    }
}
