/*
 * Runs a console RSA round trip: it reads primes p and q, derives n and euler, reads e and a
 * message, encrypts each character code, then finds d by search and decrypts back to text. Main
 * builds one RsaCipher and calls start, which keeps all its state in locals. The steps must run in
 * this order because decryption reuses the ciphertext array and the n computed earlier.
 */
using System;

namespace RSA_algorithm
{
    public class RsaCipher
    {
        int mod1(double num, int a)
        {
            int c = 0, m;
            for (m = 0; m < num; m++)
            {
                c = (c * 10 + (int)num - 48) % a;
            }
            return c;
        }
        public void start()
        {
            int i, p, q;
            double n, euler, e, d;
            double dd=0;
            Console.Write("enter p       : ");
            p = Convert.ToInt32(Console.ReadLine());
            Console.Write("enter q       : ");
            q = Convert.ToInt32(Console.ReadLine());

            // With p=3 and q=11, n is 33 and euler is 20.
            n = p * q;
            Console.Write("n =     : ");
            Console.WriteLine(n);
            euler = (p - 1) * (q - 1);
            Console.Write("euler = : ");
            Console.WriteLine(euler);
            Console.Write("enter e       : ");
            e = Convert.ToInt32(Console.ReadLine());
            Console.Write("enter message : ");
            string msg = Console.ReadLine();
           
            //encrytion method
            double[] crpt = new double[msg.Length];
            double[] dpt = new double[msg.Length];
            // Every character code must be below n, since ModPow reduces modulo n and a larger
            // code could not come back; with n=33, a message containing 'A' (code 65) ends the
            // run.
            foreach (char ch in msg)
            {
                if (ch >= n)
                {
                    Console.WriteLine("n must be larger than every character code of the message");
                    return;
                }
            }
            Console.Write("encrypted text : ");
            for (i = 0; i < msg.Length; i++)
            {
                // Each ciphertext value is the character code to the power e, mod n; code 2 with
                // e=3 and n=33 gives 8.
                crpt[i] = (double)System.Numerics.BigInteger.ModPow(msg[i], (System.Numerics.BigInteger)e, (System.Numerics.BigInteger)n);
                Console.Write(string.Format("{0} ",crpt[i] ));
             }
             Console.WriteLine();
            Console.WriteLine("enter any key to decrypt the msg");
            Console.ReadLine();
            
            // decrypting

            for (i = 0; i < euler; i++)
            {
                // This searches i from 0 to euler-1 for i*e ≡ 1 (mod euler). With p=3, q=11 and e=3,
                // euler=20 and i=7 gives 21 % 20 = 1, so d=7. If no i matches, dd stays 0.
                double res = (i * e) % euler;
                if (res == 1)
                {
                    dd = i;
                    break;
                }
            }
            // d is 0 only when the search found no inverse.
            d = dd % (euler);
            Console.WriteLine(string.Format("d= : {0} ",d));
            if (d == 0)
            {
                Console.WriteLine("e has no inverse mod euler, so the message cannot be decrypted");
                return;
            }
            for (i = 0; i < msg.Length; i++)
            {
                // Raising each ciphertext to d mod n recovers the code: 8 to the 7th mod 33 is 2,
                // undoing the encryption example.
                dpt[i] = (long)System.Numerics.BigInteger.ModPow((System.Numerics.BigInteger)crpt[i], (System.Numerics.BigInteger)d, (System.Numerics.BigInteger)n);
                Console.Write(string.Format("{0}",(char)dpt[i]));
            }
            Console.ReadLine();
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            new RsaCipher().start();
        }
    }
}
