// Stand-in for the host's tracing library, which can't be had here: it writes to standard error.
namespace Nokia.CareSuite.Diagnostics
{
    using System;

    /// <summary>
    /// Writes trace entries on behalf of <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The type that writes the entries.</typeparam>
    public static class Tracer<T>
    {
        /// <summary>
        /// Writes an error, with the type that met it, to standard error.
        /// </summary>
        /// <param name="exception">The error.</param>
        public static void WriteError(Exception exception)
        {
            Console.Error.WriteLine("{0}: {1}", typeof(T).FullName, exception);
        }
    }
}
