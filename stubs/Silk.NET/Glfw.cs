// Part of the stand-in for Silk.NET.Windowing and Silk.NET.Input (not served): the few GLFW 3.3
// entry points the window, its GL context and its input use. The library is found the way
// Silk.NET finds native libraries, through Silk.NET.Core's PathResolver.Default (so resolvers the
// launcher adds are honoured), and falls back to Debian's libglfw.so.3.
using System.Runtime.InteropServices;
using Silk.NET.Core.Loader;

namespace Silk.NET.Windowing;

internal static unsafe class Glfw
{
    private const string Library = "glfw";

    public const int Iconified = 0x00020002, Resizable = 0x00020003;
    public const int ClientApi = 0x00022001, ContextVersionMajor = 0x00022002, ContextVersionMinor = 0x00022003;
    public const int OpenGLForwardCompat = 0x00022006, OpenGLProfile = 0x00022008;
    public const int OpenGLApi = 0x00030001, OpenGLCoreProfile = 0x00032001;
    /// <summary>
    /// GLFW also reports a held key as GLFW_REPEAT (2), which has no constant here.
    /// </summary>
    public const int Release = 0, Press = 1;

    [StructLayout(LayoutKind.Sequential)]
    public struct Image
    {
        public int Width;
        public int Height;
        public byte* Pixels;
    }

    private static int resolverSet;

    // Registers the library lookup once, then starts GLFW. A failure carries GLFW's own description.
    public static void Initialize()
    {
        if (Interlocked.Exchange(ref resolverSet, 1) == 0)
            NativeLibrary.SetDllImportResolver(typeof(Glfw).Assembly, (name, _, _) => name == Library
                ? LibraryLoader.GetPlatformDefaultLoader().LoadNativeLibrary(OperatingSystem.IsWindows() ? "glfw3.dll" : OperatingSystem.IsMacOS() ? "libglfw.3.dylib" : "libglfw.so.3", PathResolver.Default)
                : 0);
        if (glfwInit() == 0)
            throw LastError("GLFW could not start");
    }

    public static Exception LastError(string what)
    {
        byte* description;
        glfwGetError(&description);
        return new InvalidOperationException(description is null ? what + "." : what + ": " + Marshal.PtrToStringUTF8((nint)description));
    }

    [DllImport(Library)] public static extern int glfwInit();
    [DllImport(Library)] public static extern void glfwTerminate();
    [DllImport(Library)] public static extern int glfwGetError(byte** description);
    [DllImport(Library)] public static extern void glfwWindowHint(int hint, int value);
    [DllImport(Library)] public static extern nint glfwCreateWindow(int width, int height, [MarshalAs(UnmanagedType.LPUTF8Str)] string title, nint monitor, nint share);
    [DllImport(Library)] public static extern void glfwDestroyWindow(nint window);
    [DllImport(Library)] public static extern int glfwWindowShouldClose(nint window);
    [DllImport(Library)] public static extern void glfwSetWindowShouldClose(nint window, int value);
    [DllImport(Library)] public static extern void glfwPollEvents();
    [DllImport(Library)] public static extern void glfwMakeContextCurrent(nint window);
    [DllImport(Library)] public static extern nint glfwGetCurrentContext();
    [DllImport(Library)] public static extern void glfwSwapBuffers(nint window);
    [DllImport(Library)] public static extern void glfwSwapInterval(int interval);
    [DllImport(Library)] public static extern nint glfwGetProcAddress([MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(Library)] public static extern void glfwSetWindowIcon(nint window, int count, Image* images);
    [DllImport(Library)] public static extern void glfwIconifyWindow(nint window);
    [DllImport(Library)] public static extern void glfwRestoreWindow(nint window);
    [DllImport(Library)] public static extern int glfwGetWindowAttrib(nint window, int attribute);
    [DllImport(Library)] public static extern void glfwGetWindowSize(nint window, int* width, int* height);
    [DllImport(Library)] public static extern void glfwGetFramebufferSize(nint window, int* width, int* height);
    [DllImport(Library)] public static extern void glfwSetWindowUserPointer(nint window, nint pointer);
    [DllImport(Library)] public static extern nint glfwGetWindowUserPointer(nint window);
    [DllImport(Library)] public static extern nint glfwSetDropCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, byte**, void> callback);
    [DllImport(Library)] public static extern nint glfwSetCursorPosCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> callback);
    [DllImport(Library)] public static extern nint glfwSetMouseButtonCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, void> callback);
    [DllImport(Library)] public static extern nint glfwSetScrollCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> callback);
    [DllImport(Library)] public static extern nint glfwSetKeyCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, int, void> callback);
    [DllImport(Library)] public static extern nint glfwSetCharCallback(nint window, delegate* unmanaged[Cdecl]<nint, uint, void> callback);
}
