using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Chronicles;

/// <summary>
/// Optional up-front preparation of the recompiled game methods, so the first stage does not stall on
/// compiling them lazily.
/// </summary>
public static class CodeWarmup
{
    private static readonly object Gate = new();

    private static bool _prepared;

    /// <summary>
    /// Compiles every public static method of the generated game types once. Returns the number of methods
    /// prepared, or 0 if this already ran.
    /// </summary>
    public static int Prepare()
    {
        // Concurrent callers wait here, and only the first one does the work.
        lock (Gate)
        {
            if (_prepared)
            {
                return 0;
            }

            var timer = Stopwatch.StartNew();
            Console.WriteLine("[Warmup] Preparing game code...");
            var methodCount = 0;
            foreach (var type in typeof(Recompiled.Entry).Assembly.GetTypes())
            {
                // Only the generated game types are prepared. Other types in the assembly are
                // skipped.
                if (type.Namespace != "Recompiled" ||
                    !type.Name.StartsWith("CastlevaniaChronicles_", StringComparison.Ordinal))
                {
                    continue;
                }

                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    // Open generic methods cannot be compiled without type arguments, and methods
                    // without a body have nothing to compile.
                    if (method.ContainsGenericParameters || method.GetMethodBody() is null)
                    {
                        continue;
                    }

                    RuntimeHelpers.PrepareMethod(method.MethodHandle);
                    methodCount++;
                }
            }

            // This is set only after the loop completes, so a run that throws midway is attempted
            // again on the next call.
            _prepared = true;
            Console.WriteLine($"[Warmup] Prepared {methodCount} game methods in {timer.ElapsedMilliseconds}ms.");
            return methodCount;
        }
    }
}
