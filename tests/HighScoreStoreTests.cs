/*
 * Tests HighScoreStore against a real scores file in the program folder. Before each test, an
 * empty HighScore element is written and loaded, so every level reads 0, and afterwards the file
 * is deleted. The store is used through static calls, so each test relies on this reset.
 */
using System;
using System.IO;
using Xunit;

public class HighScoreStoreTests : IDisposable
{
	// The six level names and the scores file name, as the string table gives them.
	static readonly string[] Levels = { "-1813768838", "-1813768855", "-1813768866", "-1813768896", "-1813768912", "-1813768915" };
	static readonly string ScoresFile = PathProvider.GetApplicationFolder() + StringTable.Get(-1813768830);

	// Each test starts from a file of unset scores, loaded.
	public HighScoreStoreTests()
	{
		File.WriteAllText(ScoresFile, "<HighScore />");
		HighScoreStore.LoadScores();
	}

	public void Dispose()
	{
		File.Delete(ScoresFile);
	}

	[Fact]
	public void OnlyAHigherScoreForAKnownLevelReplacesTheStoredOne()
	{
		for (int i = 0; i < Levels.Length; i++)
		{
			Assert.Equal(0, HighScoreStore.GetScore(Levels[i]));
			Assert.True(HighScoreStore.TrySetScore(Levels[i], 10 + i));
			// An equal score is not higher, so the second try is refused.
			Assert.False(HighScoreStore.TrySetScore(Levels[i], 10 + i));
		}
		for (int i = 0; i < Levels.Length; i++)
		{
			Assert.Equal(10 + i, HighScoreStore.GetScore(Levels[i]));
		}
		// A name outside the six levels is refused and reads 0.
		Assert.False(HighScoreStore.TrySetScore("unknown", 50));
		Assert.Equal(0, HighScoreStore.GetScore("unknown"));
	}

	[Fact]
	public void SavedScoresLoadBackAndAMissingFileKeepsThoseInMemory()
	{
		for (int i = 0; i < Levels.Length; i++)
		{
			HighScoreStore.TrySetScore(Levels[i], 20 + i);
		}
		HighScoreStore.SaveScores();
		// This 99 is only in memory, so reloading the saved file must bring back 20.
		HighScoreStore.TrySetScore(Levels[0], 99);
		HighScoreStore.LoadScores();
		for (int i = 0; i < Levels.Length; i++)
		{
			Assert.Equal(20 + i, HighScoreStore.GetScore(Levels[i]));
		}
		// With the file gone, LoadScores leaves the scores in memory as they are, so the 99 stays.
		File.Delete(ScoresFile);
		HighScoreStore.TrySetScore(Levels[0], 99);
		HighScoreStore.LoadScores();
		Assert.Equal(99, HighScoreStore.GetScore(Levels[0]));
	}
}
