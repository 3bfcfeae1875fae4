using UnityEngine;
using Xunit;

// The engine stand-in and GameManager are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BettingScreenTests {

	[Fact]
	public void ShowsTheSavedBalance() {
		PlayerPrefs.SetInt("Balacne", 75);
		Scenes.Load(1);
		Engine.Frame();
		Assert.Equal("75", GameObject.Find("Balance").GetComponent<tk2dTextMesh>().text);
	}
}
