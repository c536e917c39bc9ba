/*
 * Initialize runs its setup once: it merges two localized strings, registers the controls popup
 * and adds a System-menu entry that opens it. When drawn, the popup shows the settings section
 * whose id is "input", or a notice if that section is missing.
 */
using System.Numerics;
using RecompOne.Runtime.Host.Window;
using ImGuiNET;

namespace Chronicles;

/// <summary>Exposes keyboard and gamepad bindings from a dedicated System-menu popup.</summary>
public static class Controls
{
    private static bool _initialized;

    public static void Initialize()
    {
        if (_initialized)
        {
            return;
        }

        // The flag is set before any registration, so a repeated call returns early and never
        // registers the popup or menu a second time.
        _initialized = true;
        Localization.Merge("""
{"strings": {
  "chronicles.controls": {"en": "Controls"},
  "chronicles.controls.configure": {"en": "Keyboard and gamepad..."}
}}
""");
        PopupManager.Register(new ControlsPopup());
        MenuRegistry.Menu("chronicles.controls").After("menu.system")
            .Popup<ControlsPopup>("chronicles.controls.configure");
    }
}

/// <summary>The embedded settings page used as the editor surface for game bindings.</summary>
public sealed class ControlsPopup : Popup
{
    protected override string TitleKey => "chronicles.controls";

    protected override Vector2 Size => new(700, 500);

    protected override void DrawContent()
    {
        ImGui.TextWrapped("Choose Keyboard or Gamepad, click a binding, then press the new key or button. Changes are saved automatically.");
        ImGui.Spacing();

        // The section is looked up on every draw, so an input section registered after Initialize
        // still appears once it exists.
        var input = SettingsRegistry.Sections.FirstOrDefault(section => section.Id == "input");
        if (input is not null)
        {
            input.Draw();
        }
        else
        {
            ImGui.TextDisabled("Controls are not available yet.");
        }
    }
}
