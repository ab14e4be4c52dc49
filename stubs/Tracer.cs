// Stand-in for the outside logger: writes errors to standard error.
using System;

namespace Dazzle.Logger
{
    public class Tracer
    {
        public static readonly Tracer Launch = new Tracer();

        public void Error(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
