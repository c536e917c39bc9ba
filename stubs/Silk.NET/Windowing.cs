// Stand-in for Silk.NET.Windowing (not served): the window options and the window the launcher
// creates, with only the members it uses. The window is a GLFW window (Glfw.cs) with an OpenGL
// context that Silk.NET.OpenGL binds to through Silk.NET.Core's IGLContextSource.
using Silk.NET.Core;
using Silk.NET.Core.Contexts;
using Silk.NET.Maths;

namespace Silk.NET.Windowing;

public enum WindowBorder
{
    Resizable,
    Fixed
}

public enum WindowState
{
    Normal,
    Minimized
}

public enum ContextAPI
{
    OpenGL
}

public enum ContextProfile
{
    Core
}

[Flags]
public enum ContextFlags
{
    Default = 0,
    ForwardCompatible = 1
}

public readonly record struct APIVersion(int MajorVersion, int MinorVersion);

public readonly record struct GraphicsAPI(ContextAPI API, ContextProfile Profile, ContextFlags Flags, APIVersion Version);

public record struct WindowOptions(string Title, Vector2D<int> Size, WindowBorder WindowBorder, bool VSync, double FramesPerSecond, double UpdatesPerSecond, GraphicsAPI API)
{
    /// <summary>A resizable 1280x720 window with an OpenGL 3.3 core context, vsync on and no frame limit.</summary>
    public static WindowOptions Default { get; } = new("Window", new Vector2D<int>(1280, 720), WindowBorder.Resizable, true, 0, 0,
        new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.Default, new APIVersion(3, 3)));
}

public interface IWindow : IGLContextSource, IDisposable
{
    /// <summary>Raised once the window and its current GL context exist, before the first frame.</summary>
    event Action? Load;

    /// <summary>Raised once a frame with the seconds since the previous frame; the buffers are swapped after it.</summary>
    event Action<double>? Render;

    /// <summary>Raised when the loop ends, while the GL context is still current.</summary>
    event Action? Closing;

    /// <summary>Raised with the paths of files dropped onto the window.</summary>
    event Action<string[]>? FileDrop;

    WindowState WindowState { get; set; }

    void SetWindowIcon(ReadOnlySpan<RawImage> icons);

    /// <summary>Ends the loop after the current frame.</summary>
    void Close();

    /// <summary>Creates the window, then runs frames until it is closed.</summary>
    void Run();
}

public static class Window
{
    public static IWindow Create(WindowOptions options) => new GlfwWindow(options);
}
