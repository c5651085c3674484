/*
 * Runs the sample classes and checks what they print to the console, return or throw. Capture
 * swaps Console.Out for a StringWriter around one action and hands back the text. Lines splits
 * that text into non-empty lines for comparison. Tests that also replace Console.In, the current
 * culture or the working folder save the old value first and restore it in a finally block, so a
 * failing assertion cannot leak state into the next test.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xunit;

// Every test swaps the process-wide Console.Out (and In or the working folder), so none may run alongside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cSharp6.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Restores the original writer in finally even when the action throws, so later tests
        /// still write to the real console. The exception then propagates and the captured text is
        /// discarded.
        /// </summary>
        static string Capture(Action action)
        {
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(original); }
            return output.ToString();
        }

        /// <summary>
        /// RemoveEmptyEntries drops blank lines and the empty piece after the final newline. For
        /// example, "a" + NewLine + NewLine + "b" + NewLine gives {"a", "b"}.
        /// </summary>
        static string[] Lines(string output) => output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void StartPrintsTheNullCheckLineAndReadsOneCharacter()
        {
            // With "xy" as input, the remaining "y" asserted below shows the constructor consumed
            // exactly one character.
            var input = new StringReader("xy");
            var original = Console.In;
            Console.SetIn(input);
            try
            {
                string output = Capture(() => new NullCheckOperator());
                Assert.Equal(new[] { "Splited Data FrstName :  LastName :" }, Lines(output));
                Assert.Equal("y", input.ReadToEnd());
            }
            finally { Console.SetIn(original); }
        }

        [Fact]
        public async Task AsyncCallPrintsAtOnceThenTheResultAndLogErrorReturnsTheMessage()
        {
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try
            {
                // Checking the output straight after the call shows it returns with only
                // "Called.." written, before the result line exists.
                new AsyncAwait().AsyncCall();
                Assert.Equal("Called.." + Environment.NewLine, output.ToString());

                // Polls every 50 ms for up to 10 seconds. If the result line never arrives, the
                // assertion below fails instead of the test hanging.
                var clock = Stopwatch.StartNew();
                while (!output.ToString().Contains("Result: Processed all records") && clock.Elapsed < TimeSpan.FromSeconds(10))
                    await Task.Delay(50);
                Assert.Equal(new[] { "Called..", "Result: Processed all records" }, Lines(output.ToString()));

                // The awaited result is the exception's message. The EndsWith check then shows
                // that "Logging...." was the last line written.
                Assert.Equal("disk full", await new AsyncAwait().LogError(new Exception("disk full")));
                Assert.EndsWith("Logging...." + Environment.NewLine, output.ToString());
            }
            finally { Console.SetOut(original); }
        }

        [Fact]
        public void CustomersDictionaryAndMoneyHoldWhatTheyAreGiven()
        {
            // Each new Customer gets its own non-empty NewId, while Id keeps the default
            // Guid.Empty.
            var first = new Customer();
            var second = new Customer();
            Assert.NotEqual(Guid.Empty, first.NewId);
            Assert.NotEqual(first.NewId, second.NewId);
            Assert.Equal(Guid.Empty, first.Id);

            var clist = new DictionaryInitializer().clist;
            Assert.Equal(2, clist.Count);
            Assert.Equal("Ron", clist["a"].CustomerName);
            Assert.Equal("Robert", clist["b"].CustomerName);

            var money = new Money("EUR", 12.5m);
            Assert.Equal("EUR", money.Currency);
            Assert.Equal(12.5m, money.Amount);
        }

        [Fact]
        public void ExceptionFiltersLetOnlyDivisionByZeroOut()
        {
            var filter = new ExceptionFilter();
            // With a non-zero divisor neither method prints anything. The next two lines show that
            // a zero divisor lets DivideByZeroException escape both.
            Assert.Empty(Capture(() => { filter.CalculateO(4, 2); filter.CalculateN(4, 2); }));
            Assert.Throws<DivideByZeroException>(() => filter.CalculateO(4, 0));
            Assert.Throws<DivideByZeroException>(() => filter.CalculateN(4, 0));
        }

        [Fact]
        public void ExpressionBodiedFormsMatchTheOldForms()
        {
            var members = new ExpressionBodied();
            Assert.Equal("Lionel Messi", members.GetName0("Lionel Messi"));
            Assert.Equal("Lionel Messi", members.GetNameN("Lionel Messi"));
            Assert.Equal("Total:5" + Environment.NewLine, Capture(() => members.Calculate0(2, 3)));
            Assert.Equal(Capture(() => members.Calculate0(2, 3)), Capture(() => members.CalculateN(2, 3)));
        }

        [Fact]
        public void ParamsSumTheirArgumentsAndOverflowThrows()
        {
            var sums = new Params();
            // Method-group conversion to Func<int[], int> runs the same three cases against both
            // forms.
            foreach (Func<int[], int> total in new Func<int[], int>[] { sums.Gettotal0, sums.GettotalN })
            {
                Assert.Equal(6, total(new[] { 1, 2, 3 }));
                // An empty array sums to 0 rather than throwing.
                Assert.Equal(0, total(new int[0]));
                // int.MaxValue + 1 must raise OverflowException, so the sum has to be computed in
                // a checked context.
                Assert.Throws<OverflowException>(() => total(new[] { int.MaxValue, 1 }));
            }
        }

        [Fact]
        public void StringInterpolationPrintsFiveLinesAndRetiresPast35()
        {
            var culture = CultureInfo.CurrentCulture;
            // Invariant culture makes currency format as the generic sign ¤ with two decimals,
            // giving "¤36.00" for 36.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var interpolation = new StringInterpolation();
                Assert.Equal(new[]
                {
                    "My fav football player is Lionel Messi",
                    "My fav football player is Lionel Messi",
                    "My fav football player is Lionel Messi",
                    "Lionel Messi ¤36.00",
                    "Lionel Messi retired",
                }, Lines(Capture(() => interpolation.FunctionCall("Lionel", "Messi", 36))));
                // Age 35 still prints "playing" while 36 prints "retired", so the switch happens
                // above 35. TrimEnd strips the trailing newline before the EndsWith check.
                Assert.EndsWith("Lionel Messi playing", Capture(() => interpolation.FunctionCall("Lionel", "Messi", 35)).TrimEnd());
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void UsingStaticAddsThroughItsOwnWriteLineAndReadsTheSampleFile()
        {
            var usingStatic = new UsingStatic();
            Assert.Equal("Writeline Method: Addition = 5" + Environment.NewLine, Capture(() => usingStatic.Addition(2, 3)));

            // Runs in a fresh temporary folder. The first ReadFile call, made before the test
            // folder exists, must throw DirectoryNotFoundException.
            string folder = Directory.CreateTempSubdirectory().FullName;
            string original = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                Assert.Throws<DirectoryNotFoundException>(() => usingStatic.ReadFile());

                Directory.CreateDirectory("c:/test");
                File.WriteAllLines("c:/test/sample.txt", new[] { "first", "second" });
                Assert.Equal(new[]
                {
                    "Reading file:samle.txt",
                    "--------------------------------------",
                    "first",
                    "second",
                }, Lines(Capture(() => usingStatic.ReadFile())));
            }
            finally
            {
                // Moves back to the old working folder before deleting the temporary one
                // recursively, along with the sample file written inside it.
                Directory.SetCurrentDirectory(original);
                Directory.Delete(folder, true);
            }
        }
    }
}
