/*
 * Checks practicebutton's level buttons, finishgame's quit, guibutton's texture check and click
 * logs, and touchkey's level load when the pointer reaches it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PracticebuttonLoadsEachButtonsLevel()
    {
        foreach (var (y, level) in new[] { (225, "instructions"), (275, "level3"), (325, "story") })
        {
            // A new menu is needed each round, since loading a level destroys the whole scene at
            // the end of that Step.
            new GameObject("menu").AddComponent<practicebutton>();
            Click(175, y);
            Assert.Equal(level, Host.level);
        }
    }

    [Fact]
    public void FinishgameQuitsAndEndsTheLoop()
    {
        new GameObject("menu").AddComponent<finishgame>();
        // The pointer's y counts from the bottom, so Screen.height - 150 is 570, which is 150
        // pixels from the top in GUI rects.
        Host.Click(115, Screen.height - 150);
        Host.Run(10);
        Assert.True(Host.quit);
        // Quit ends Run after its first frame, so time stays at a single 0.02 s step.
        Assert.Equal(0.02f, Time.time);
    }

    [Fact]
    public void GuibuttonWantsATextureThenLogsClicks()
    {
        var buttons = new GameObject("menu").AddComponent<guibutton>();
        Host.Step(0.02f);
        Assert.Contains("Error: Please assign a texture on the inspector", Host.log);
        Assert.Empty(Host.gui);
        buttons.btnTexture = new Texture { name = "ball" };
        Click(35, 85);
        Assert.Contains("Clicked the button with text", Host.log);
        Assert.DoesNotContain("Clicked the button with an image", Host.log);
        Click(130, 480);
        Assert.Contains("Clicked the button with an image", Host.log);
    }

    [Fact]
    public void TouchkeyLoadsLevelZeroWhenThePointerMovesOntoIt()
    {
        Thing("key", new Vector3(300, 200, 0), radius: 20).AddComponent<touchkey>();
        Host.Step(0.02f);
        Assert.Null(Host.level);
        // The pointer is now about 11.2 units from the key's centre, inside its radius of 20, so
        // OnMouseEnter fires.
        Input.mousePosition = new Vector3(310, 205, 0);
        Host.Step(0.02f);
        Assert.Equal(0, Host.level);
    }
}
