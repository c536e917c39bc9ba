/*
 * Declares an immutable record describing one achievement with its point value.
 */
namespace Chronicles.AchievementSystem;

public sealed record AchievementDefinition(string Id, string Title, string Description, int Points);
