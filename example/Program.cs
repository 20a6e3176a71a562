// The host's part that Unity would play: each line of standard input is one button click,
// handed as its item id to the demo's dispatcher.
using System;
using FenvaDex.Union;

namespace FenvaDex.Union.Example
{
    public static class Program
    {
        public static void Main() {
            IFunctionDispatcher dispatcher = Singeton<AdFunctionScript>.Instance;
            string line;
            while ((line = Console.ReadLine()) != null) {
                dispatcher.FunctionDispatch(line.Trim());
            }
        }
    }
}
