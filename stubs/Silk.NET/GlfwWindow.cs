// Part of the stand-in for Silk.NET.Windowing (not served): the GLFW window behind IWindow, its
// OpenGL context (IGLContext over glfwGetProcAddress, glfwMakeContextCurrent and glfwSwapBuffers)
// and its frame loop. Xvfb ignores vsync, so the loop also sleeps to keep to FramesPerSecond.
using System.Buffers;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Silk.NET.Core;
using Silk.NET.Core.Contexts;
using Silk.NET.Core.Loader;

namespace Silk.NET.Windowing;

internal sealed unsafe class GlfwWindow : IWindow
{
    private readonly WindowOptions options;
    private GCHandle self;
    private bool initialized;

    public GlfwWindow(WindowOptions options) => this.options = options;

    /// <summary>The GLFW window, or 0 before Run and after the window is destroyed.</summary>
    public nint Handle { get; private set; }

    /// <summary>The input context GLFW's input callbacks are handed to (see Input.cs).</summary>
    internal Silk.NET.Input.GlfwInput? Input { get; set; }

    public IGLContext? GLContext { get; private set; }

    public event Action? Load;
    public event Action<double>? Render;
    public event Action? Closing;
    public event Action<string[]>? FileDrop;

    /// <summary>
    /// Only Minimized and Normal are told apart here: a maximized or fullscreen window reads as
    /// Normal, and setting Maximized or Fullscreen restores the window, where Silk.NET would
    /// maximize it or make it fullscreen.
    /// </summary>
    public WindowState WindowState
    {
        get => Handle != 0 && Glfw.glfwGetWindowAttrib(Handle, Glfw.Iconified) != 0 ? WindowState.Minimized : WindowState.Normal;
        set
        {
            if (value == WindowState.Minimized)
                Glfw.glfwIconifyWindow(Handle);
            else
                Glfw.glfwRestoreWindow(Handle);
        }
    }

    /// <summary>The window's size in screen coordinates, which is what the cursor positions use.</summary>
    public (int Width, int Height) Size
    {
        get
        {
            int width, height;
            Glfw.glfwGetWindowSize(Handle, &width, &height);
            return (width, height);
        }
    }

    public (int Width, int Height) FramebufferSize
    {
        get
        {
            int width, height;
            Glfw.glfwGetFramebufferSize(Handle, &width, &height);
            return (width, height);
        }
    }

    public void SetWindowIcon(ReadOnlySpan<RawImage> icons)
    {
        // GLFW copies the pixels before returning, so they only need pinning for the call.
        var images = new Glfw.Image[icons.Length];
        var pins = new MemoryHandle[icons.Length];
        try
        {
            for (var i = 0; i < icons.Length; i++)
            {
                pins[i] = icons[i].Pixels.Pin();
                images[i] = new Glfw.Image { Width = icons[i].Width, Height = icons[i].Height, Pixels = (byte*)pins[i].Pointer };
            }
            fixed (Glfw.Image* first = images)
                Glfw.glfwSetWindowIcon(Handle, images.Length, first);
        }
        finally
        {
            foreach (var pin in pins)
                pin.Dispose();
        }
    }

    public void Close() => Glfw.glfwSetWindowShouldClose(Handle, 1);

    public void Run()
    {
        Initialize();
        Load?.Invoke();
        var clock = Stopwatch.StartNew();
        var previous = clock.Elapsed;
        var frame = options.FramesPerSecond > 0 ? TimeSpan.FromSeconds(1 / options.FramesPerSecond) : TimeSpan.Zero;
        while (Glfw.glfwWindowShouldClose(Handle) == 0)
        {
            Glfw.glfwPollEvents();
            var start = clock.Elapsed;
            // Silk.NET also raises an Update event on each pass of its loop; this loop raises only
            // Render, with the seconds since the previous Render.
            Render?.Invoke((start - previous).TotalSeconds);
            previous = start;
            Glfw.glfwSwapBuffers(Handle);
            var rest = start + frame - clock.Elapsed;
            if (rest > TimeSpan.Zero)
                Thread.Sleep(rest);
        }
        Closing?.Invoke();
        DestroyWindow();
    }

    private void Initialize()
    {
        Glfw.Initialize();
        initialized = true;
        var api = options.API;
        // The OpenGL client API and the core profile are requested whatever options.API asks,
        // where Silk.NET also honours OpenGL ES, no API and the compatibility profile.
        Glfw.glfwWindowHint(Glfw.ClientApi, Glfw.OpenGLApi);
        Glfw.glfwWindowHint(Glfw.ContextVersionMajor, api.Version.MajorVersion);
        Glfw.glfwWindowHint(Glfw.ContextVersionMinor, api.Version.MinorVersion);
        Glfw.glfwWindowHint(Glfw.OpenGLProfile, Glfw.OpenGLCoreProfile);
        Glfw.glfwWindowHint(Glfw.OpenGLForwardCompat, api.Flags.HasFlag(ContextFlags.ForwardCompatible) ? 1 : 0);
        // Only resizability is set, so a Hidden border, which Silk.NET shows as an undecorated
        // window, still gets a decorated fixed-size window here.
        Glfw.glfwWindowHint(Glfw.Resizable, options.WindowBorder == WindowBorder.Resizable ? 1 : 0);
        Handle = Glfw.glfwCreateWindow(options.Size.X, options.Size.Y, options.Title, 0, 0);
        if (Handle == 0)
            throw Glfw.LastError("The window could not be created");
        self = GCHandle.Alloc(this);
        Glfw.glfwSetWindowUserPointer(Handle, GCHandle.ToIntPtr(self));
        Glfw.glfwSetDropCallback(Handle, &OnDrop);
        GLContext = new Context(this);
        GLContext.MakeCurrent();
        GLContext.SwapInterval(options.VSync ? 1 : 0);
    }

    /// <summary>The window a GLFW callback came from.</summary>
    internal static GlfwWindow From(nint handle) => (GlfwWindow)GCHandle.FromIntPtr(Glfw.glfwGetWindowUserPointer(handle)).Target!;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnDrop(nint handle, int count, byte** paths)
    {
        var dropped = new string[count];
        for (var i = 0; i < count; i++)
            dropped[i] = Marshal.PtrToStringUTF8((nint)paths[i])!;
        From(handle).FileDrop?.Invoke(dropped);
    }

    private void DestroyWindow()
    {
        if (Handle == 0)
            return;
        Glfw.glfwDestroyWindow(Handle);
        Handle = 0;
        self.Free();
    }

    public void Dispose()
    {
        DestroyWindow();
        if (initialized)
            Glfw.glfwTerminate();
        initialized = false;
    }

    private sealed class Context(GlfwWindow window) : IGLContext
    {
        public nint Handle => window.Handle;
        public IGLContextSource Source => window;
        public bool IsCurrent => Glfw.glfwGetCurrentContext() == window.Handle;

        public nint GetProcAddress(string proc, int? slot = null) =>
            TryGetProcAddress(proc, out var address, slot) ? address : throw new SymbolLoadingException(proc);

        public bool TryGetProcAddress(string proc, out nint address, int? slot = null) => (address = Glfw.glfwGetProcAddress(proc)) != 0;

        public void SwapInterval(int interval) => Glfw.glfwSwapInterval(interval);
        public void SwapBuffers() => Glfw.glfwSwapBuffers(window.Handle);
        public void MakeCurrent() => Glfw.glfwMakeContextCurrent(window.Handle);
        public void Clear() => Glfw.glfwMakeContextCurrent(0);

        // The context belongs to the window and ends with it.
        public void Dispose() { }
    }
}
