using System.Runtime.CompilerServices;

namespace IWatermarkPro.Tests
{
    // Magick.NET's native library must be loaded before GDI+ as in Program.Main: first thing when the test assembly loads.
    internal static class NativeStart
    {
        [ModuleInitializer]
        internal static void Start()
        {
            Program.InitializeNativeLibraries();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
