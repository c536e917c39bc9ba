// Stand-in for Silk.NET.OpenGL.Extensions.ImGui (not served): an ImGui context fed by the window's
// input context (GLFW callbacks) and drawn with OpenGL 3.3 core: one shader program, a VAO with a
// vertex and an index buffer, the font atlas as a texture, and each draw command clipped by scissor.
using System.Numerics;
using ImGuiNET;
using Silk.NET.Input;
using Silk.NET.Windowing;

namespace Silk.NET.OpenGL.Extensions.ImGui;

/// <summary>A TrueType font file and its pixel size, loaded as the first font.</summary>
public readonly record struct ImGuiFontConfig(string FontPath, int FontSize);

public sealed unsafe class ImGuiController : IDisposable
{
    private const string VertexSource = """
        #version 330 core
        layout (location = 0) in vec2 Position;
        layout (location = 1) in vec2 UV;
        layout (location = 2) in vec4 Color;
        uniform mat4 Projection;
        out vec2 FragUV;
        out vec4 FragColor;
        void main()
        {
            FragUV = UV;
            FragColor = Color;
            gl_Position = Projection * vec4(Position, 0, 1);
        }
        """;

    private const string FragmentSource = """
        #version 330 core
        in vec2 FragUV;
        in vec4 FragColor;
        uniform sampler2D Texture;
        layout (location = 0) out vec4 OutColor;
        void main()
        {
            OutColor = FragColor * texture(Texture, FragUV);
        }
        """;

    private readonly GL gl;
    private readonly GlfwWindow window;
    private readonly GlfwInput input;
    private readonly nint context;
    private readonly uint program, vertexArray, vertexBuffer, indexBuffer, fontTexture;
    private readonly int projectionLocation, textureLocation;

    public ImGuiController(GL gl, IWindow window, IInputContext input, ImGuiFontConfig? fontConfig = null, Action? onConfigureIO = null)
    {
        this.gl = gl;
        // The window and input are cast to this stub's GLFW classes, so any other IWindow or
        // IInputContext throws InvalidCastException here; the Silk.NET controller accepts any view
        // and input context.
        this.window = (GlfwWindow)window;
        this.input = (GlfwInput)input;
        context = ImGuiNET.ImGui.CreateContext();
        ImGuiNET.ImGui.SetCurrentContext(context);
        var io = ImGuiNET.ImGui.GetIO();
        if (fontConfig is { } font)
            io.Fonts.AddFontFromFileTTF(font.FontPath, font.FontSize);
        onConfigureIO?.Invoke();
        io.BackendFlags |= ImGuiBackendFlags.RendererHasVtxOffset;

        program = CreateProgram();
        projectionLocation = gl.GetUniformLocation(program, "Projection");
        textureLocation = gl.GetUniformLocation(program, "Texture");
        vertexArray = gl.GenVertexArray();
        vertexBuffer = gl.GenBuffer();
        indexBuffer = gl.GenBuffer();
        gl.BindVertexArray(vertexArray);
        gl.BindBuffer(BufferTargetARB.ArrayBuffer, vertexBuffer);
        gl.BindBuffer(BufferTargetARB.ElementArrayBuffer, indexBuffer);
        // ImDrawVert: position (2 floats), uv (2 floats), colour (4 bytes), 20 bytes in all.
        var stride = (uint)sizeof(ImDrawVert);
        gl.EnableVertexAttribArray(0);
        gl.VertexAttribPointer(0, 2, VertexAttribPointerType.Float, false, stride, (void*)0);
        gl.EnableVertexAttribArray(1);
        gl.VertexAttribPointer(1, 2, VertexAttribPointerType.Float, false, stride, (void*)8);
        gl.EnableVertexAttribArray(2);
        gl.VertexAttribPointer(2, 4, VertexAttribPointerType.UnsignedByte, true, stride, (void*)16);
        gl.BindVertexArray(0);

        io.Fonts.GetTexDataAsRGBA32(out byte* pixels, out int width, out int height);
        fontTexture = gl.GenTexture();
        gl.BindTexture(TextureTarget.Texture2D, fontTexture);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)GLEnum.Linear);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)GLEnum.Linear);
        gl.PixelStore(PixelStoreParameter.UnpackAlignment, 1);
        gl.TexImage2D(TextureTarget.Texture2D, 0, InternalFormat.Rgba, (uint)width, (uint)height, 0, PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
        gl.BindTexture(TextureTarget.Texture2D, 0);
        io.Fonts.SetTexID((nint)fontTexture);
        io.Fonts.ClearTexData();

        this.input.MouseMove += OnMouseMove;
        this.input.MouseButton += OnMouseButton;
        this.input.Scroll += OnScroll;
        this.input.Key += OnKey;
        this.input.Character += OnCharacter;
    }

    /// <summary>Starts an ImGui frame: the time step, the window size and the input that arrived since the last frame.</summary>
    public void Update(float deltaSeconds)
    {
        // Unlike the Silk.NET controller, this stub keeps no frame-begun flag: a second Update
        // without a Render calls NewFrame again, Render without Update still calls ImGui.Render,
        // and the controller's context stays current afterwards instead of the previous one being
        // restored.
        ImGuiNET.ImGui.SetCurrentContext(context);
        var io = ImGuiNET.ImGui.GetIO();
        var (width, height) = window.Size;
        var (framebufferWidth, framebufferHeight) = window.FramebufferSize;
        io.DisplaySize = new Vector2(width, height);
        if (width > 0 && height > 0)
            io.DisplayFramebufferScale = new Vector2((float)framebufferWidth / width, (float)framebufferHeight / height);
        io.DeltaTime = deltaSeconds > 0 ? deltaSeconds : 1f / 60;
        ImGuiNET.ImGui.NewFrame();
    }

    /// <summary>Ends the frame and draws it into the current framebuffer.</summary>
    public void Render()
    {
        ImGuiNET.ImGui.Render();
        Draw(ImGuiNET.ImGui.GetDrawData());
    }

    private void Draw(ImDrawDataPtr data)
    {
        var scale = data.FramebufferScale;
        var framebufferWidth = (int)(data.DisplaySize.X * scale.X);
        var framebufferHeight = (int)(data.DisplaySize.Y * scale.Y);
        if (framebufferWidth <= 0 || framebufferHeight <= 0)
            return;

        // The Silk.NET controller saves the GL state it changes and restores it after drawing;
        // this stub leaves blending on, leaves culling, depth and stencil tests off and keeps the
        // viewport it set, and at the end only disables the scissor test and binds 0 for the
        // vertex array, the texture and the program.
        gl.Enable(EnableCap.Blend);
        gl.BlendEquation(BlendEquationModeEXT.FuncAdd);
        gl.BlendFuncSeparate(BlendingFactor.SrcAlpha, BlendingFactor.OneMinusSrcAlpha, BlendingFactor.One, BlendingFactor.OneMinusSrcAlpha);
        gl.Disable(EnableCap.CullFace);
        gl.Disable(EnableCap.DepthTest);
        gl.Disable(EnableCap.StencilTest);
        gl.Enable(EnableCap.ScissorTest);
        gl.Viewport(0, 0, (uint)framebufferWidth, (uint)framebufferHeight);

        // Maps ImGui's display rectangle (origin top-left, y down) onto clip space.
        float left = data.DisplayPos.X, right = left + data.DisplaySize.X, top = data.DisplayPos.Y, bottom = top + data.DisplaySize.Y;
        var projection = stackalloc float[]
        {
            2 / (right - left), 0, 0, 0,
            0, 2 / (top - bottom), 0, 0,
            0, 0, -1, 0,
            (right + left) / (left - right), (top + bottom) / (bottom - top), 0, 1,
        };
        gl.UseProgram(program);
        gl.Uniform1(textureLocation, 0);
        gl.UniformMatrix4(projectionLocation, 1, false, projection);
        gl.ActiveTexture(TextureUnit.Texture0);
        gl.BindVertexArray(vertexArray);
        gl.BindBuffer(BufferTargetARB.ArrayBuffer, vertexBuffer);

        for (var n = 0; n < data.CmdListsCount; n++)
        {
            var list = data.CmdListsRange[n];
            gl.BufferData(BufferTargetARB.ArrayBuffer, (nuint)(list.VtxBuffer.Size * sizeof(ImDrawVert)), (void*)list.VtxBuffer.Data, BufferUsageARB.StreamDraw);
            gl.BufferData(BufferTargetARB.ElementArrayBuffer, (nuint)(list.IdxBuffer.Size * sizeof(ushort)), (void*)list.IdxBuffer.Data, BufferUsageARB.StreamDraw);
            for (var c = 0; c < list.CmdBuffer.Size; c++)
            {
                var command = list.CmdBuffer[c];
                // The clip rectangle in framebuffer pixels; GL's scissor counts y from the bottom.
                var clip = command.ClipRect;
                var minX = (clip.X - data.DisplayPos.X) * scale.X;
                var minY = (clip.Y - data.DisplayPos.Y) * scale.Y;
                var maxX = (clip.Z - data.DisplayPos.X) * scale.X;
                var maxY = (clip.W - data.DisplayPos.Y) * scale.Y;
                if (maxX <= minX || maxY <= minY)
                    continue;
                gl.Scissor((int)minX, (int)(framebufferHeight - maxY), (uint)(maxX - minX), (uint)(maxY - minY));
                gl.BindTexture(TextureTarget.Texture2D, (uint)command.TextureId);
                gl.DrawElementsBaseVertex(PrimitiveType.Triangles, command.ElemCount, DrawElementsType.UnsignedShort, (void*)(command.IdxOffset * sizeof(ushort)), (int)command.VtxOffset);
            }
        }

        // Leaves no scissor behind, so the caller's next Clear covers the whole window.
        gl.Disable(EnableCap.ScissorTest);
        gl.BindVertexArray(0);
        gl.BindTexture(TextureTarget.Texture2D, 0);
        gl.UseProgram(0);
    }

    private uint CreateProgram()
    {
        var vertex = CompileShader(ShaderType.VertexShader, VertexSource);
        var fragment = CompileShader(ShaderType.FragmentShader, FragmentSource);
        var created = gl.CreateProgram();
        gl.AttachShader(created, vertex);
        gl.AttachShader(created, fragment);
        gl.LinkProgram(created);
        gl.GetProgram(created, ProgramPropertyARB.LinkStatus, out var linked);
        gl.DetachShader(created, vertex);
        gl.DetachShader(created, fragment);
        gl.DeleteShader(vertex);
        gl.DeleteShader(fragment);
        if (linked == 0)
            throw new InvalidOperationException("The ImGui shader program did not link: " + gl.GetProgramInfoLog(created));
        return created;
    }

    private uint CompileShader(ShaderType type, string source)
    {
        var shader = gl.CreateShader(type);
        gl.ShaderSource(shader, source);
        gl.CompileShader(shader);
        gl.GetShader(shader, ShaderParameterName.CompileStatus, out var compiled);
        if (compiled == 0)
            throw new InvalidOperationException($"The ImGui {type} did not compile: " + gl.GetShaderInfoLog(shader));
        return shader;
    }

    private void OnMouseMove(float x, float y) => ImGuiNET.ImGui.GetIO().AddMousePosEvent(x, y);

    private void OnMouseButton(int button, bool down)
    {
        // GLFW numbers left, right, middle as 0, 1, 2, as ImGui does.
        if (button < 5)
            ImGuiNET.ImGui.GetIO().AddMouseButtonEvent(button, down);
    }

    private void OnScroll(float x, float y) => ImGuiNET.ImGui.GetIO().AddMouseWheelEvent(x, y);

    private void OnKey(int key, bool down, int mods)
    {
        var io = ImGuiNET.ImGui.GetIO();
        // GLFW's modifier bits: 1 shift, 2 control, 4 alt, 8 super.
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Shift, (mods & 1) != 0);
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Ctrl, (mods & 2) != 0);
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Alt, (mods & 4) != 0);
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Super, (mods & 8) != 0);
        // Only the keys listed in ToImGuiKey reach ImGui as key events; function keys, punctuation
        // and keypad digits are dropped, whereas Silk.NET maps the whole keyboard.
        if (ToImGuiKey(key) is var mapped and not ImGuiKey.None)
            io.AddKeyEvent(mapped, down);
    }

    private void OnCharacter(uint codepoint) => ImGuiNET.ImGui.GetIO().AddInputCharacter(codepoint);

    // GLFW key codes: printable keys are their ASCII codes, the rest start at 256.
    private static ImGuiKey ToImGuiKey(int key) => key switch
    {
        >= 'A' and <= 'Z' => ImGuiKey.A + (key - 'A'),
        >= '0' and <= '9' => ImGuiKey._0 + (key - '0'),
        32 => ImGuiKey.Space,
        256 => ImGuiKey.Escape,
        257 => ImGuiKey.Enter,
        258 => ImGuiKey.Tab,
        259 => ImGuiKey.Backspace,
        260 => ImGuiKey.Insert,
        261 => ImGuiKey.Delete,
        262 => ImGuiKey.RightArrow,
        263 => ImGuiKey.LeftArrow,
        264 => ImGuiKey.DownArrow,
        265 => ImGuiKey.UpArrow,
        266 => ImGuiKey.PageUp,
        267 => ImGuiKey.PageDown,
        268 => ImGuiKey.Home,
        269 => ImGuiKey.End,
        335 => ImGuiKey.KeypadEnter,
        340 => ImGuiKey.LeftShift,
        341 => ImGuiKey.LeftCtrl,
        342 => ImGuiKey.LeftAlt,
        343 => ImGuiKey.LeftSuper,
        344 => ImGuiKey.RightShift,
        345 => ImGuiKey.RightCtrl,
        346 => ImGuiKey.RightAlt,
        347 => ImGuiKey.RightSuper,
        _ => ImGuiKey.None,
    };

    public void Dispose()
    {
        input.MouseMove -= OnMouseMove;
        input.MouseButton -= OnMouseButton;
        input.Scroll -= OnScroll;
        input.Key -= OnKey;
        input.Character -= OnCharacter;
        gl.DeleteBuffer(vertexBuffer);
        gl.DeleteBuffer(indexBuffer);
        gl.DeleteVertexArray(vertexArray);
        gl.DeleteTexture(fontTexture);
        gl.DeleteProgram(program);
        ImGuiNET.ImGui.DestroyContext(context);
    }
}
