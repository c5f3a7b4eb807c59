/*
 * Times the same CPU-bound calculation over 10000 random doubles twice, each pass repeated 100
 * times: first with a plain sequential loop, then with Parallel.For. It prints both elapsed times
 * and their ratio as the speedup. Both passes read the same input array and write to separate
 * result arrays.
 */
using System;
using System.Threading.Tasks;
namespace ParallelFor
{
    class Program
    {
        /// <summary>
        /// For inputs in [0,1), Asin(Sin(x)) gives back about x, so ten rounds only create work to
        /// time.
        /// </summary>
        static double obliczenia(double argument)
        {
            for (int i = 0; i < 10; i++)
                argument = Math.Asin(Math.Sin(argument));
            return argument;
        }
        static void Main(string[] args)
        {
            int rozmiar = 10000;
            Random losowa = new Random();
            double[] tablica = new double[rozmiar];
            for (int i = 0; i < tablica.Length; i++)
                tablica[i] = losowa.NextDouble();
            int powtórzenia = 100;
            int t1, t2;
            double[] wyniki1 = new double[tablica.Length];
            // TickCount counts milliseconds, so very short passes can measure as zero.
            int start1 = Environment.TickCount;
            for (int iii = 0; iii < powtórzenia; iii++)
            for (int i = 0; i < tablica.Length; i++)            
                wyniki1[i] = obliczenia(tablica[i]);
            
            int stop1 = Environment.TickCount;
            t1 = stop1 - start1;
            Console.WriteLine("TT1: " + t1);
            {
                double[] wyniki = new double[tablica.Length];
                int start2 = Environment.TickCount;
                for (int iii = 0; iii < powtórzenia; iii++)
                    Parallel.For(0, tablica.Length,
                        (i) =>
                        {
                            // Each index is written by only one iteration, so no locking is
                            // needed.
                            wyniki[i] = obliczenia(tablica[i]);
                        });

                int stop2 = Environment.TickCount;
                t2 = stop2 - start2;
            }
            Console.WriteLine("TT2: " + t2);
            // The cast makes this a floating-point division, so t2 of zero gives Infinity or NaN
            // rather than an exception.
            Console.WriteLine("Przyspieszenie: " + (double)t1 / t2);
        }
       
    }
}
