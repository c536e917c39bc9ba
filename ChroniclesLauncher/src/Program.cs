/*
 * Runs the launcher: the update helper may handle the command-line arguments and exit first;
 * otherwise a fixed-size OpenGL window draws an ImGui front end for choosing a disc image and
 * starting the game. Any exception that escapes is written to launcher.log in the data directory
 * and gives exit code 1. Run keeps all state in locals that its lambdas capture: the disc path,
 * the status text and error flag, the running session task and the install task. Play starts a
 * validation process, and Render checks that task each frame; when validation exits with 0, Render
 * starts the real game and minimizes the window. Updates start in Load, and Render installs one
 * once it has been ready for ten seconds, closing the window if the install succeeds.
 */
using System.Numerics;
using ChroniclesLauncher;
using ImGuiNET;
using NativeFileDialogNET;
using Silk.NET.Input;
using Silk.NET.Maths;
using Silk.NET.OpenGL;
using Silk.NET.OpenGL.Extensions.ImGui;
using Silk.NET.Windowing;

try
{
    // When the update helper returns a value for these arguments, that value is the exit code and
    // no window is created.
    if (ChroniclesLauncher.Updates.UpdateHelper.HandleArguments(args) is { } updateResult)
        return updateResult;

    return Run(args);
}
catch (Exception exception)
{
    // The data directory is created before writing, so the log can be saved even on a first run;
    // each crash overwrites the previous launcher.log.
    var data = LauncherStorage.DataDirectory;
    Directory.CreateDirectory(data);
    File.WriteAllText(Path.Combine(data, "launcher.log"), exception.ToString());
    Console.Error.WriteLine(exception);
    return 1;
}

static int Run(string[] args)
{
    // The lease is keyed on the canonical install root, so a second launcher for the same install
    // gets null and exits quietly with 0; the using releases it when Run returns.
    using var installationLease = ChroniclesLauncher.Updates.InstallationLease.TryAcquireLauncher(ChroniclesLauncher.Updates.InstallationLease.CanonicalRoot(AppContext.BaseDirectory));
    if (installationLease is null)
        return 0;

    // The added resolver looks for every native library Silk.NET loads by its file name in the
    // bundled runtime folder, so a request for "x/libfoo.so" resolves to runtime/libfoo.so.
    var runtime = Path.Combine(AppContext.BaseDirectory, "runtime");
    ((Silk.NET.Core.Loader.DefaultPathResolver)Silk.NET.Core.Loader.PathResolver.Default).Resolvers.Add(name => [Path.Combine(runtime, Path.GetFileName(name))]);

    // The hard-coded cursor positions and widths in Render assume this fixed 960x580 layout, so
    // resizing the window means changing those numbers too.
    var options = WindowOptions.Default with
    {
        Title = "Castlevania Chronicles",
        Size = new Vector2D<int>(960, 580),
        WindowBorder = WindowBorder.Fixed,
        VSync = true,
        FramesPerSecond = 30,
        UpdatesPerSecond = 30,
        API = new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.ForwardCompatible, new APIVersion(3, 3))
    };
    using var window = Window.Create(options);
    GL? gl = null;
    uint artworkTexture = 0, logoTexture = 0;
    Vector2 logoSize = default;
    IInputContext? input = null;
    ImGuiController? ui = null;
    // The game executable sits in the same runtime folder and has an .exe suffix only on Windows.
    string status = "Select your disc to get started.", game = Path.Combine(runtime, OperatingSystem.IsWindows() ? "CastlevaniaChronicles.exe" : "CastlevaniaChronicles"), data = LauncherStorage.DataDirectory;
    bool validating = false;
    Task<int>? session = null;
    // The starting disc is the first argument unless it begins with "--", then the saved
    // selection, and finally an empty string.
    string disc = (args.FirstOrDefault() is { } first && !first.StartsWith("--") ? first : null) ?? LauncherStorage.LoadSelectedPath(data) ?? "";
    bool error = false;
    // Cancelled on close and in the finally block, this token stops background update work and is
    // also passed to installs and retries.
    using var updateLifetime = new CancellationTokenSource();
    using var client = ChroniclesLauncher.Updates.ReleaseClient.CreateHttpClient();
    var updates = ChroniclesLauncher.Updates.UpdateCoordinator.Create(client, ChroniclesLauncher.Updates.InstallationLease.CanonicalRoot(AppContext.BaseDirectory), data);
    // Holds the pending install attempt; a true result closes the window, and a false one lets
    // Render schedule another attempt.
    Task<bool>? installing = null;
    Action chooseDisc = () =>
    {
        try
        {
            using var dialog = new NativeFileDialog().SelectFile().AddFilter("PlayStation disc", "cue,chd");
            // The dialog opens in the folder of the current disc only when that file exists.
            if (dialog.Open(out var selected, File.Exists(disc) ? Path.GetDirectoryName(disc) : null) == DialogResult.Okay && selected is not null)
            {
                disc = selected;
                status = "Ready to play.";
                error = false;
            }
        }
        catch (Exception exception)
        {
            status = exception.Message;
            error = true;
        }
    };
    Action play = () =>
    {
        // Play does nothing while an update is being installed.
        if (updates.Status.Phase == ChroniclesLauncher.Updates.UpdatePhase.Installing)
            return;

        var validation = DiscSelection.Validate(disc);
        if (!validation.IsValid)
        {
            status = validation.Error!;
            error = true;
            return;
        }
        if (!File.Exists(game))
        {
            status = "Game files are missing. Extract the entire download and try again.";
            error = true;
            return;
        }
        try
        {
            // The path is replaced with the one returned by validation, and that path is what gets
            // saved and passed to the game.
            disc = validation.Path!;
            LauncherStorage.SaveSelectedPath(data, disc);
            status = "Checking disc...";
            error = false;
            // This flag marks the session as the validation pass, so Render knows to start the
            // real game when it succeeds.
            validating = true;
            session = GameSession.RunAsync(GameLaunch.CreateValidationStartInfo(game, disc, data), Path.Combine(data, "validate.log"));
        }
        catch (Exception exception)
        {
            status = exception.Message;
            error = true;
            // Clearing the session keeps the controls enabled and the button labelled Play after a
            // failed start.
            session = null;
        }
    };
    Action openLogs = () =>
    {
        try
        {
            Directory.CreateDirectory(data);
            // On Windows the folder is opened through the shell; on macOS the path is passed to
            // "open" and on other systems to "xdg-open".
            var information = OperatingSystem.IsWindows()
                ? new System.Diagnostics.ProcessStartInfo(data) { UseShellExecute = true }
                : new System.Diagnostics.ProcessStartInfo(OperatingSystem.IsMacOS() ? "open" : "xdg-open") { UseShellExecute = false };
            if (!OperatingSystem.IsWindows())
                information.ArgumentList.Add(data);
            System.Diagnostics.Process.Start(information);
        }
        catch (Exception exception)
        {
            status = exception.Message;
            error = true;
        }
    };
    Action importCard = () =>
    {
        try
        {
            using var dialog = new NativeFileDialog().SelectFile().AddFilter("PlayStation memory card", "sav,mcr,mcd");
            if (dialog.Open(out var source) is not DialogResult.Okay || source is null)
            {
                return;
            }
            // The target defaults to carda.sav in the data directory. A non-empty CardAPath in
            // settings.json overrides it and is resolved against the data directory, so
            // "cards/a.mcd" becomes data/cards/a.mcd.
            var card = Path.Combine(data, "carda.sav");
            var settingsFile = Path.Combine(data, "settings.json");
            if (File.Exists(settingsFile))
            {
                using var document = System.Text.Json.JsonDocument.Parse(File.ReadAllText(settingsFile));
                if (document.RootElement.TryGetProperty("CardAPath", out var value) && value.GetString() is { Length: > 0 } configured)
                {
                    card = Path.GetFullPath(configured, data);
                }
            }
            MemoryCardStorage.Import(source, card);
            status = "Memory card imported into slot 1. Previous card backed up.";
            error = false;
        }
        catch (Exception exception)
        {
            status = exception.Message;
            error = true;
        }
    };

    // Everything that needs the GL context is set up here, because the context exists only once
    // the window has loaded. The icon is skipped on macOS, and the update helper acknowledges the
    // arguments before update checks start.
    window.Load += () =>
    {
        gl = GL.GetApi(window);
        if (!OperatingSystem.IsMacOS())
        {
            using var iconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ChroniclesLauncher.AppIcon.png")!;
            var icon = StbImageSharp.ImageResult.FromStream(iconStream, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            window.SetWindowIcon(new[] { new Silk.NET.Core.RawImage(icon.Width, icon.Height, icon.Data.AsMemory()) });
        }
        artworkTexture = LoadTexture("ChroniclesLauncher.Artwork.jpg", out _);
        logoTexture = LoadTexture("ChroniclesLauncher.Logo.png", out logoSize);
        input = window.CreateInput();
        ui = new ImGuiController(gl, window, input, null, () => ImGui.GetIO().Fonts.AddFontDefault());
        ChroniclesLauncher.Updates.UpdateHelper.Acknowledge(args);
        updates.StartAsync(updateLifetime.Token);
        window.FileDrop += paths =>
        {
            // Drops are ignored while a session runs or an install is in progress. Only the first
            // path is taken, and it is not validated until Play.
            if (session is null && updates.Status.Phase != ChroniclesLauncher.Updates.UpdatePhase.Installing && paths.Length > 0)
            {
                disc = paths[0];
                status = "Ready to play.";
                error = false;
            }
        };
    };
    window.Render += delta =>
    {
        // The session task is checked once per frame instead of awaited, so the UI stays
        // responsive while the game runs.
        if (session is { IsCompleted: true })
        {
            try
            {
                var exitCode = session.GetAwaiter().GetResult();
                session = null;
                // A successful validation pass leads straight into the real run. Any other
                // completion restores the window and reports the exit code.
                if (validating && exitCode == 0)
                {
                    validating = false;
                    status = "Game is running.";
                    session = GameSession.RunAsync(GameLaunch.CreateStartInfo(game, disc, data), Path.Combine(data, "run.log"));
                    window.WindowState = WindowState.Minimized;
                }
                else
                {
                    window.WindowState = WindowState.Normal;
                    if (exitCode != 0)
                    {
                        // The message depends on whether the failed process was the validation
                        // pass or the game itself.
                        status = validating ? "Disc could not be opened. Open logs for details." : $"Game stopped (code {exitCode}). Open logs to share run.log.";
                        error = true;
                    }
                    else
                    {
                        status = "Ready to play again.";
                        error = false;
                    }
                }
            }
            catch (Exception exception)
            {
                session = null;
                window.WindowState = WindowState.Normal;
                status = exception.Message;
                error = true;
            }
        }
        // The coordinator is told on every frame whether a validation or game process is still
        // active.
        updates.SetGameRunning(session is not null);
        if (installing?.IsCompleted == true)
        {
            if (installing.GetAwaiter().GetResult())
            {
                window.Close();
                return;
            }
            installing = null;
        }
        // An install starts only when no attempt is pending and an update has been ready for at
        // least ten seconds, matching the countdown shown in UpdatePanel.
        if (installing is null && updates.ReadySince is { } readySince && DateTimeOffset.UtcNow - readySince >= TimeSpan.FromSeconds(10))
        {
            installing = updates.InstallIfReadyAsync(updateLifetime.Token);
        }

        ui!.Update((float)delta);
        gl!.Clear(ClearBufferMask.ColorBufferBit);
        var size = ImGui.GetIO().DisplaySize;
        ImGui.SetNextWindowPos(Vector2.Zero);
        ImGui.SetNextWindowSize(size);
        ImGui.Begin("Launcher", ImGuiWindowFlags.NoDecoration | ImGuiWindowFlags.NoMove | ImGuiWindowFlags.NoSavedSettings);
        var drawList = ImGui.GetWindowDrawList();
        // The artwork is placed at the right edge, spans the full height and is 0.75 times the
        // height wide; at 960x580 it is 435 wide, starting at x=525.
        var artworkHeight = size.Y * 0.75f;
        var artworkLeft = size.X - artworkHeight;
        if (artworkTexture != 0)
        {
            drawList.AddImage((nint)artworkTexture, new Vector2(artworkLeft, 0), size);
            var backdrop = ImGui.ColorConvertFloat4ToU32(new Vector4(0.055f, 0.06f, 0.08f, 1));
            var transparentBackdrop = ImGui.ColorConvertFloat4ToU32(new Vector4(0.055f, 0.06f, 0.08f, 0));
            // Corner colours run upper-left, upper-right, lower-right, lower-left, so this 180 px
            // strip fades from the opaque backdrop at the artwork's left edge to transparent.
            drawList.AddRectFilledMultiColor(new Vector2(artworkLeft, 0), new Vector2(artworkLeft + 180, size.Y), backdrop, transparentBackdrop, transparentBackdrop, backdrop);
            var bottom = ImGui.ColorConvertFloat4ToU32(new Vector4(0.055f, 0.06f, 0.08f, 0.8f));
            // The bottom 130 px of the artwork darken downward to 80% opacity.
            drawList.AddRectFilledMultiColor(new Vector2(artworkLeft, size.Y - 130), size, transparentBackdrop, transparentBackdrop, bottom, bottom);
        }
        var accent = new Vector4(0.78f, 0.24f, 0.3f, 1);
        var muted = new Vector4(0.57f, 0.59f, 0.65f, 1);
        ImGui.TextColored(accent, "PLAYSTATION RECOMPILATION");
        var logoWidth = 300f;
        // The logo is drawn 300 wide with its height kept in proportion and centred in the 480 px
        // column that starts at x=36: 36 + (480 - 300) / 2 = 126.
        var logoDrawSize = new Vector2(logoWidth, logoWidth * logoSize.Y / logoSize.X);
        var logoPosition = new Vector2(36 + (480 - logoDrawSize.X) / 2f, 52);
        drawList.AddImage((nint)logoTexture, logoPosition, logoPosition + logoDrawSize);
        ImGui.SetCursorPosY(268);
        ImGui.TextColored(muted, "Your disc. The classic, on your desktop.");
        ImGui.SetCursorPosY(312);
        ImGui.TextUnformatted("GAME DISC");
        ImGui.SameLine();
        ImGui.TextColored(muted, "USA  /  CUE + BIN or CHD");
        // The disc field, Browse and Play stay disabled while a process runs or an update
        // installs, so the disc cannot change during a session.
        ImGui.BeginDisabled(session is not null || updates.Status.Phase == ChroniclesLauncher.Updates.UpdatePhase.Installing);
        ImGui.SetNextItemWidth(356);
        // The value 4096 is the maximum length of the path buffer, and edits go straight into
        // disc.
        ImGui.InputTextWithHint("##disc", "Choose or drop your disc image here", ref disc, 4096);
        ImGui.SameLine();
        if (ImGui.Button("Browse", new Vector2(112, 46))) chooseDisc();
        ImGui.SetCursorPosY(405);
        ImGui.PushStyleColor(ImGuiCol.Button, accent);
        ImGui.PushStyleColor(ImGuiCol.ButtonHovered, new Vector4(0.9f, 0.3f, 0.36f, 1));
        ImGui.PushStyleColor(ImGuiCol.ButtonActive, new Vector4(0.64f, 0.18f, 0.24f, 1));
        if (ImGui.Button(session is null ? "Play" : "Running...", new Vector2(480, 52))) play();
        // Pops the three button colours pushed above.
        ImGui.PopStyleColor(3);
        ImGui.EndDisabled();
        ImGui.SetCursorPosY(475);
        ImGui.PushTextWrapPos(516);
        ImGui.TextColored(error ? new Vector4(1, 0.48f, 0.48f, 1) : muted, status);
        ImGui.PopTextWrapPos();
        ImGui.SetCursorPosY(size.Y - 54);
        if (ImGui.SmallButton("Open logs")) openLogs();
        ImGui.SameLine();
        // Card import is disabled under the same conditions as the disc controls.
        ImGui.BeginDisabled(session is not null || updates.Status.Phase == ChroniclesLauncher.Updates.UpdatePhase.Installing);
        if (ImGui.SmallButton("Import card (slot 1)")) importCard();
        ImGui.EndDisabled();
        // The update panel draws inside the launcher window, so it must come before End.
        UpdatePanel.Draw(updates, updateLifetime.Token);
        ImGui.End();
        ui.Render();
    };
    // Releases the UI, input and textures while the GL context still exists, then nulls or zeroes
    // each one so the finally block does not release them a second time.
    window.Closing += () =>
    {
        updateLifetime.Cancel();
        ui?.Dispose(); ui = null;
        input?.Dispose(); input = null;
        if (artworkTexture != 0) { gl?.DeleteTexture(artworkTexture); artworkTexture = 0; }
        if (logoTexture != 0) { gl?.DeleteTexture(logoTexture); logoTexture = 0; }
        gl?.Dispose(); gl = null;
    };

    try
    {
        window.Run();
        return 0;
    }
    catch (Exception exception)
    {
        Directory.CreateDirectory(data);
        File.WriteAllText(Path.Combine(data, "launcher.log"), exception.ToString());
        Console.Error.WriteLine(exception);
        return 1;
    }
    finally
    {
        // Before exiting, waits for any session task to complete and ignores its errors, then
        // releases whatever Closing did not.
        updateLifetime.Cancel();
        if (session is not null)
        {
            try
            {
                session.GetAwaiter().GetResult();
            }
            catch
            {
            }
        }
        ui?.Dispose();
        input?.Dispose();
        if (artworkTexture != 0)
        {
            gl?.DeleteTexture(artworkTexture);
        }
        if (logoTexture != 0)
        {
            gl?.DeleteTexture(logoTexture);
        }
        gl?.Dispose();
    }

    // Decodes an embedded image to RGBA, uploads it as a 2D texture with linear filtering and edge
    // clamping, and unbinds it; it throws if the resource is missing. It uses gl, so it can only
    // be called after Load.
    unsafe uint LoadTexture(string resource, out Vector2 dimensions)
    {
        using var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resource) ?? throw new InvalidOperationException("Missing launcher image: " + resource);
        var image = StbImageSharp.ImageResult.FromStream(stream, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
        dimensions = new Vector2(image.Width, image.Height);
        var texture = gl!.GenTexture();
        gl.BindTexture(TextureTarget.Texture2D, texture);
        // The pixel array is pinned only for the upload call.
        fixed (byte* pixels = image.Data)
        {
            gl.TexImage2D(TextureTarget.Texture2D, 0, InternalFormat.Rgba, (uint)image.Width, (uint)image.Height, 0, PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
        }
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)GLEnum.Linear);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)GLEnum.Linear);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)GLEnum.ClampToEdge);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)GLEnum.ClampToEdge);
        gl.BindTexture(TextureTarget.Texture2D, 0);
        return texture;
    }
}
