/*
 * Feeds RsaCipher scripted console input (two primes, an exponent, a message, blank lines) and
 * checks the keys, ciphertext and errors it prints.
 */
using System;
using System.IO;
using Xunit;

namespace RSA_algorithm.Tests
{
    public class RsaCipherTests
    {
        static string Run(string input)
        {
            // SetIn and SetOut swap process-wide streams, so start reads the script and prints
            // into this writer.
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            new RsaCipher().start();
            return output.ToString();
        }

        [Fact]
        public void EncryptsAndDecryptsTheMessage()
        {
            // n is 61 times 53, euler is 60 times 52, and 17 times 2753 is 46801, one more than 15
            // times 3120.
            string output = Run("61\n53\n17\nHA\n\n\n");
            Assert.Contains("n =     : 3233", output);
            Assert.Contains("euler = : 3120", output);
            Assert.Contains("encrypted text : 3000 2790 ", output);
            Assert.Contains("d= : 2753 ", output);
            Assert.EndsWith("HA", output);

            output = Run("211\n223\n17\nHA\n\n\n");
            Assert.Contains("d= : 38393 ", output);
            Assert.EndsWith("HA", output);
        }

        [Fact]
        public void StopsWithAnErrorWhenTheMessageCannotBeDecrypted()
        {
            // Exponent 2 shares a factor with 3120, so no inverse exists.
            string output = Run("61\n53\n2\nHA\n\n\n");
            Assert.Contains("d= : 0 ", output);
            Assert.EndsWith("e has no inverse mod euler, so the message cannot be decrypted\n", output);

            // Primes 3 and 11 give n 33, below 97, the code of 'a'.
            output = Run("3\n11\n3\nab\n\n\n");
            Assert.EndsWith("n must be larger than every character code of the message\n", output);
        }
    }
}
