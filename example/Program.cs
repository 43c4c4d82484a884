/*
 * Builds a spawner holding two inactive column templates and a three-image score display, runs the
 * stub frame loop in Playing state, then prints each live column's height, piece tags and Move
 * flag while handing its first piece to a pipe destroyer. It ends by printing the columns left and
 * the digits shown. The first argument sets the seconds to run (default 8), the second the
 * starting score (default 0).
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

class Program {

	static void Main(string[] args) {
		ScoreManagerScript score = Spawner().Score;
		score.setScore(args.Length > 1 ? int.Parse(args[1]) : 0);
		PipeDestroyerScript destroyer = Add<PipeDestroyerScript>();
		GameStateManager.GameState = GameState.Playing;
		Run(args.Length > 0 ? float.Parse(args[0]) : 8);
		// Columns() returns a new array on each call, so columns the destroyer removes inside the
		// loop don't disturb the iteration.
		foreach (RandomPipeSelection column in Columns()) {
			Collider2D[] pieces = Pieces(column);
			System.Console.WriteLine($"column at {column.transform.position.y:0.00}: {pieces[0].tag} over {pieces[1].tag}, moving: {column.gameObject.GetComponent<upAndDownAnimation>().Move}");
			destroyer.SendMessage("OnTriggerEnter2D", pieces[0]);
		}
		System.Console.WriteLine($"columns left: {Columns().Length}; score shows {Shown(score)}");
	}

	public static ScoreManagerScript ScoreManager() {
		ScoreManagerScript score = Add<ScoreManagerScript>();
		score.numberSprites = Enumerable.Range(0, 10).Select(i => new Sprite { name = $"{i}" }).ToArray();
		score.Units = Add<Image>();
		score.Tens = Add<Image>();
		score.Hundreds = Add<Image>();
		return score;
	}

	public static string Shown(ScoreManagerScript score) =>
		string.Concat(new[] { score.Hundreds, score.Tens, score.Units }.Where(i => i.gameObject.activeSelf).Select(i => i.sprite.name));

	public static GameObject Column(bool isPower) {
		RandomPipeSelection selection = Add<RandomPipeSelection>();
		GameObject column = selection.gameObject;
		selection.top = new GameObject().transform;
		selection.top.position = new Vector3(0, 1, 0);
		selection.top.rotation = new Quaternion { z = 1 };
		selection.bottom = new GameObject().transform;
		selection.pipes = new[] { "Pipe", "Pipeblank", "powerup", "powerdown", "sticky" }.Select(tag => Add<Collider2D>(tag).gameObject).ToArray();
		foreach (GameObject piece in selection.pipes)
			piece.SetActive(false);
		column.AddComponent<upAndDownAnimation>().isPower = isPower;
		// FindObjectsOfType skips the inactive template and its inactive pieces, so Columns() and
		// Pieces() count only active copies.
		column.SetActive(false);
		return column;
	}

	public static SpawnerScript Spawner() {
		SpawnerScript spawner = Add<SpawnerScript>();
		spawner.transform.position = new Vector3(5, 0, 0);
		spawner.SpawnObjects = new[] { Column(false), Column(true) };
		spawner.Score = ScoreManager();
		return spawner;
	}

	public static T Add<T>(string tag = null) where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

	public static void Run(float seconds) {
		// Frames run while the count is below seconds × 50, so 8 s is 400 frames and 0.03 s rounds
		// up to 2.
		for (int frame = 0; frame < seconds * 50; frame++)
			MonoBehaviour.Frame(0.02f);
	}

	public static RandomPipeSelection[] Columns() => Object.FindObjectsOfType<RandomPipeSelection>();
	public static Collider2D[] Pieces(Component column) => Object.FindObjectsOfType<Collider2D>().Where(p => p.transform.parent == column.transform).ToArray();
}
