/*
 * AsyncCall awaits ProcessData, which returns its text after a one-second delay, and prints it; if
 * that throws, it awaits LogError, which after two seconds returns the exception message to print.
 */
using System;
using System.Threading.Tasks;

namespace cSharp6
{
   public class AsyncAwait
    {

        /// <summary>
        /// Async void: control returns to the caller at the first await, with no task to wait on.
        /// </summary>
        public async void AsyncCall()
        {
            Console.WriteLine("Called..");

            try
            {
                string data = await ProcessData();
                Console.WriteLine("Result: " + data);
            }
            catch (Exception ee)
            {
                string data = await LogError(ee);
                Console.WriteLine("Result: " + data);
            }

        }

        private async Task<string> ProcessData()
        {
            await Task.Delay(1000);
            return "Processed all records";
        }

        public async Task<string> LogError(Exception ee)
        {
            await Task.Delay(2000);
            Console.WriteLine("Logging....");
            return ee.Message;
        }
    }
}
