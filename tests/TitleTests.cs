using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void StartCreatesSavePlaysOpeningAndFadeUnlocksButtons()
	{
		Launch();
		var title = Find("TitleManager").GetComponent<TitleManagerScript>();
		Assert.True(title.ButtonLock);
		Assert.True(File.Exists(Path.Combine(Data, "GameData.json")));
		Assert.Equal(0, Player.GameData.TutorialSt);
		Do("wait 2");
		Assert.False(title.ButtonLock);
		Assert.Null(Find("FadeCanvas"));
		Assert.Contains("[sound] BGM_OPENING", Out.ToString());
	}
}
