// Stand-in for Silk.NET.Input (not served): the input context the launcher creates for its window.
// It takes GLFW's cursor, button, scroll, key and character callbacks, so a press and release
// between two frames is still seen, and hands them on to whoever listens (the ImGui controller).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Silk.NET.Windowing;

namespace Silk.NET.Input;

public interface IInputContext : IDisposable
{
}

public static class InputWindowExtensions
{
    public static IInputContext CreateInput(this IWindow window) => new GlfwInput((GlfwWindow)window);
}

internal sealed unsafe class GlfwInput : IInputContext
{
    private readonly GlfwWindow window;

    public GlfwInput(GlfwWindow window)
    {
        this.window = window;
        window.Input = this;
        Glfw.glfwSetCursorPosCallback(window.Handle, &OnCursorPos);
        Glfw.glfwSetMouseButtonCallback(window.Handle, &OnMouseButton);
        Glfw.glfwSetScrollCallback(window.Handle, &OnScroll);
        Glfw.glfwSetKeyCallback(window.Handle, &OnKey);
        Glfw.glfwSetCharCallback(window.Handle, &OnChar);
    }

    /// <summary>The cursor moved to (x, y) in window coordinates.</summary>
    public event Action<float, float>? MouseMove;

    /// <summary>A GLFW mouse button (0 left, 1 right, 2 middle) went down (true) or up.</summary>
    public event Action<int, bool>? MouseButton;

    public event Action<float, float>? Scroll;

    /// <summary>A GLFW key code went down (true, also on repeat) or up, with GLFW's modifier bits.</summary>
    public event Action<int, bool, int>? Key;

    /// <summary>A character was typed (a Unicode code point).</summary>
    public event Action<uint>? Character;

    private static GlfwInput? Of(nint handle) => GlfwWindow.From(handle).Input;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnCursorPos(nint handle, double x, double y) => Of(handle)?.MouseMove?.Invoke((float)x, (float)y);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnMouseButton(nint handle, int button, int action, int mods) => Of(handle)?.MouseButton?.Invoke(button, action == Glfw.Press);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnScroll(nint handle, double x, double y) => Of(handle)?.Scroll?.Invoke((float)x, (float)y);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnKey(nint handle, int key, int scancode, int action, int mods) => Of(handle)?.Key?.Invoke(key, action != Glfw.Release, mods);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void OnChar(nint handle, uint codepoint) => Of(handle)?.Character?.Invoke(codepoint);

    public void Dispose()
    {
        if (window.Handle != 0)
        {
            Glfw.glfwSetCursorPosCallback(window.Handle, null);
            Glfw.glfwSetMouseButtonCallback(window.Handle, null);
            Glfw.glfwSetScrollCallback(window.Handle, null);
            Glfw.glfwSetKeyCallback(window.Handle, null);
            Glfw.glfwSetCharCallback(window.Handle, null);
        }
        window.Input = null;
    }
}
