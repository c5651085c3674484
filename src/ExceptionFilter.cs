/*
 * Contrasts testing an exception inside catch and rethrowing with a when filter; both methods
 * compute x*10/y and discard the result.
 */
using System;

namespace cSharp6
{
   public class ExceptionFilter
    {
        public void CalculateO(int x, int y)
        {
            try
            {
                int a = 10;
                int c = x * a / y;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("InvalidOperationException"))
                    Console.WriteLine("Mail error 2:" + e.Message);

                // throw; rethrows with the original stack trace, so the DivideByZeroException from
                // y = 0 still reaches the caller.
                throw;
            }

        }

        public void CalculateN(int x, int y)
        {
            try
            {
                int a = 10;
                // Only an InvalidOperationException whose message mentions "unknown error" is
                // caught; y = 0 throws DivideByZeroException, which passes through uncaught.
                int c = x * a / y;
            }
            catch (InvalidOperationException e) when (e.Message.Contains("unknown error"))
            {
                Console.WriteLine("Mail error 1:" + e.Message);
            }


        }
    }
}
