/*
 * Runs the Example program's Main in-process for five formats with console output captured. Each
 * run must print the text it encoded and leave a 300×300 image in the file.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        [Theory]
        [InlineData("Example Code 128", "CODE_128")]
        [InlineData("Example QR code", "QR_CODE")]
        [InlineData("Example PDF417", "PDF_417")]
        [InlineData("Example DataMatrix", "DATA_MATRIX")]
        [InlineData("Example Aztec", "AZTEC")]
        public void EachEncodeCallWritesAnImageOfTheAskedSizeThatReadsBack(string text, string format)
        {
            string file = Path.GetTempFileName();
            // The original writer is kept so the finally block can restore it even when Main
            // throws. Without this, later output would go into this StringWriter.
            TextWriter console = System.Console.Out;
            var output = new StringWriter();
            using (var closer = new MessageBoxCloser())
            {
                System.Console.SetOut(output);
                try
                {
                    // Invoke takes its parameters as an object array, so Main's string[] is
                    // wrapped as that array's single element.
                    Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { text, format, file } });
                }
                finally
                {
                    System.Console.SetOut(console);
                }

                // One box at Encode, one at Detect.
                Assert.Equal(2, closer.Closed);
            }

            // Trim removes the line break that WriteLine adds after the decoded text.
            Assert.Equal(text, output.ToString().Trim());
            // The expected 300×300 is Program's Width and Height.
            using (var image = new Bitmap(file))
                Assert.Equal(new Size(300, 300), image.Size);
            File.Delete(file);
        }
    }
}
