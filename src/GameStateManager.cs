/// <summary>
/// Global game state, starting as Intro, the enum's zero value.
/// </summary>
public enum GameState { Intro, Playing, Dead }

public static class GameStateManager {
	public static GameState GameState { get; set; }
}
