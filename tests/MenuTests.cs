/*
 * Drives StartMenu through two clicks aimed by the main camera. Clicking the character select
 * button hides the menu camera and shows the character camera, while the counter stays off.
 * Clicking Start shows the play camera and both scores, hides Play, enables the counter, makes the
 * player's body non-kinematic and disables the menu itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    public MenuTests() => Engine.Reset();

    [Fact]
    public void StartMenu_StartsPlayAndOpensCharacterSelect()
    {
        // Clicks are aimed through Camera.main, so the camera must exist before the first Click;
        // at z -10 it looks at the buttons on z 0.
        Scene.MainCamera();
        GameObject menuCam = Scene.Make("MenuCam"), playCam = Scene.Make("PlayCam", active: false);
        GameObject charCam = Scene.Make("CharCam", active: false), play = Scene.Make("Play");
        GameObject score = Scene.Make("Score", active: false), score2 = Scene.Make("Score2", active: false);
        GameObject text = Scene.Make("Text");
        text.With<Text>();
        Counter counter = text.With<Counter>();
        counter.enabled = false;
        GameObject player = Scene.Make("Player", "Player", 0, -20);
        Rigidbody2D body = player.With<Rigidbody2D>();
        body.isKinematic = true;
        StartMenu menu = player.With<StartMenu>();
        menu.cameraMenu = menuCam; menu.cameraPlay = playCam; menu.cameraCharacter = charCam;
        menu.Score = score; menu.Score2 = score2; menu.Play = play;
        menu.Player = player.transform; menu.Text = text.transform; menu.rigidbodies = new[] { body };

        Scene.Click(Scene.Button("Cha Select", 3, 0));
        Assert.False(menuCam.activeSelf);
        Assert.True(charCam.activeSelf);
        Assert.False(counter.enabled);

        Scene.Click(Scene.Button("Start"));
        Assert.True(playCam.activeSelf && score.activeSelf && score2.activeSelf);
        Assert.False(play.activeSelf);
        Assert.True(counter.enabled);
        Assert.False(body.isKinematic);
        Assert.False(menu.enabled);
    }
}
