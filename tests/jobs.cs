using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class jobs
{
	public jobs()
	{
		Application.levelNames = new[] { "splash", "menu", "game", "tutorial", "market" };
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Host.Frame();
	}

	[Fact]
	public void splash_opens_the_menu_after_6_s()
	{
		new GameObject("splash").AddComponent<jump>();
		Frames(290);
		Assert.Equal(0, Application.loadedLevel);
		Frames(20);
		Assert.Equal(1, Application.loadedLevel);
	}
}
