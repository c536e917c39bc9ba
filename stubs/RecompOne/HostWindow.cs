// Stand-in for the RecompOne runtime's host window (the engine is not served): the registries
// that hooks add strings, popups, menus and settings pages to. There is no window to show them in,
// so they only hold what is registered.
using System.Numerics;
using System.Text.Json;

namespace RecompOne.Runtime.Host.Window;

public static class Localization
{
    private static readonly Dictionary<string, Dictionary<string, string>> Strings = new(StringComparer.Ordinal);

    /// <summary>Adds the {"strings": {key: {language: text}}} entries of a JSON document; later merges win.</summary>
    public static void Merge(string json)
    {
        using var document = JsonDocument.Parse(json);
        foreach (var key in document.RootElement.GetProperty("strings").EnumerateObject())
        {
            if (!Strings.TryGetValue(key.Name, out var texts))
                Strings[key.Name] = texts = new(StringComparer.Ordinal);
            foreach (var text in key.Value.EnumerateObject())
                texts[text.Name] = text.Value.GetString() ?? "";
        }
    }
}

/// <summary>A popup page that the host window draws with ImGui when it is open.</summary>
public abstract class Popup
{
    protected abstract string TitleKey { get; }
    protected abstract Vector2 Size { get; }
    protected abstract void DrawContent();
}

public static class PopupManager
{
    private static readonly List<Popup> Registered = [];
    public static IReadOnlyList<Popup> Popups => Registered;
    public static void Register(Popup popup) => Registered.Add(popup);
}

public static class MenuRegistry
{
    private static readonly List<MenuEntry> Registered = [];
    public static IReadOnlyList<MenuEntry> Menus => Registered;

    public static MenuEntry Menu(string titleKey)
    {
        var menu = new MenuEntry(titleKey);
        Registered.Add(menu);
        return menu;
    }
}

/// <summary>A top-level menu: where it stands and the popups its items open.</summary>
public sealed class MenuEntry(string titleKey)
{
    public string TitleKey { get; } = titleKey;
    public string? AfterKey { get; private set; }
    public List<(string LabelKey, Type Popup)> Items { get; } = [];

    public MenuEntry After(string menuKey) { AfterKey = menuKey; return this; }

    public MenuEntry Popup<T>(string labelKey) where T : Popup { Items.Add((labelKey, typeof(T))); return this; }
}

/// <summary>A page of the runtime's settings window.</summary>
public abstract class SettingsSection
{
    public abstract string Id { get; }
    public abstract void Draw();
}

public static class SettingsRegistry
{
    public static List<SettingsSection> Sections { get; } = [];
}
