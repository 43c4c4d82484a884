/*
 * Drives the game scripts through Program's helpers and the stub frame loop. It checks which
 * pieces a column takes, that the destroyer acts only on tagged pieces, that the score shows just
 * its digits, and that spawns wait for Playing and follow the score. Dispose empties the stub's
 * object list after each test, so leftover objects can't be found by the next test.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class Tests : System.IDisposable {

	public void Dispose() => Object.objects.Clear();

	[Fact]
	public void ColumnTakesTwoPiecesAtItsAnchorsNeverTheFirst() {
		GameObject template = Column(false);
		for (int i = 0; i < 40; i++)
			Object.Instantiate(template, default, Quaternion.identity);
		Run(0.02f);
		// Instantiate copies shallowly, so every copy's top is the template's own Transform.
		Transform top = template.GetComponent<RandomPipeSelection>().top, piece = Pieces(Columns()[0])[0].transform;
		Assert.Equal((top.position, top.rotation), (piece.position, piece.rotation));
		string[] tags = Columns().SelectMany(Pieces).Select(p => p.tag).ToArray();
		Assert.DoesNotContain("Pipe", tags);
		Assert.Contains("sticky", tags);
	}

	[Fact]
	public void DestroyerRemovesTheColumnOfATaggedPieceOnly() {
		PipeDestroyerScript destroyer = Add<PipeDestroyerScript>();
		Object.Instantiate(Column(false), default, Quaternion.identity);
		Run(0.02f);
		// A lone Player collider must leave the column in place; the column's second piece then
		// removes it.
		destroyer.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player"));
		Assert.Single(Columns());
		destroyer.SendMessage("OnTriggerEnter2D", Pieces(Columns()[0])[1]);
		Assert.Empty(Columns());
	}

	[Fact]
	public void ScoreShowsItsDigitsOnly() {
		ScoreManagerScript score = ScoreManager();
		foreach (int shown in new[] { 257, 42, 7 }) {
			score.setScore(shown);
			Assert.Equal($"{shown}", Shown(score));
		}
	}

	// Bounds of 3 s lose 0.5 s a spawn at 10, down to 2 s; below 2, new bounds take hold.
	[Theory]
	[InlineData(10, 4)]
	[InlineData(11, 3)]
	[InlineData(1, 9)]
	public void SpawnerSendsColumnsOncePlayingAtDelaysSetByTheScore(int score, int spawns) {
		SpawnerScript spawner = Spawner();
		spawner.Score.setScore(score);
		spawner.timeMin = spawner.timeMax = 3;
		GameStateManager.GameState = GameState.Intro;
		Run(3);
		Assert.Empty(Columns());
		spawner.timeMin = spawner.timeMax = 1;
		GameStateManager.GameState = GameState.Playing;
		Run(8.2f);
		Assert.Equal(spawns, Columns().Length);
		foreach (RandomPipeSelection column in Columns()) {
			upAndDownAnimation animation = column.gameObject.GetComponent<upAndDownAnimation>();
			Assert.Equal(5, column.transform.position.x);
			// Only Column(true) sets isPower, so power columns should bob and plain ones stay
			// still.
			Assert.Equal(animation.isPower, animation.Move);
		}
	}
}
