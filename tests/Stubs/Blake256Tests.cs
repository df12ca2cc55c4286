using System;
using BlakeSharp;
using Xunit;

namespace Tests.Stubs
{
    public class Blake256Tests
    {
        // The BLAKE specification's own BLAKE-256 examples: the one-byte message 0x00 and 72 zero bytes.
        [Theory]
        [InlineData(1, "0CE8D4EF4DD7CD8D62DFDED9D4EDB0A774AE6A41929A74DA23109E8F11139C87")]
        [InlineData(72, "D419BAD32D504FB7D44D460C42C5593FE544FA4C135DEC31E21BD9ABDCC22D41")]
        public void MatchesTheSpecificationTestVectors(int zeroBytes, string expected)
        {
            using (var blake = new Blake256())
                Assert.Equal(expected, BitConverter.ToString(blake.ComputeHash(new byte[zeroBytes])).Replace("-", ""));
        }
    }
}
