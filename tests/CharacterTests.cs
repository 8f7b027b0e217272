/*
 * Checks the character and colour pickers by building objects through Scene, wiring them into the
 * scripts' same-named fields, clicking tagged buttons and asserting which objects are active.
 * xUnit runs the constructor before every test, so each test begins with a reset engine. Shown
 * objects and the tags clicked are paired by index, so a click on tag n must leave only object n
 * active.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class CharacterTests
{
    static readonly string[] Colours = { "Red", "Pink", "Purple", "Orange", "Green", "Grey", "Brown", "Bluer", "Blue", "Yellow", "White" };
    static readonly string[] Characters = Enumerable.Range(1, 10).Select(k => "Character" + k).ToArray();

    public CharacterTests() => Engine.Reset();

    // An object per name, wired into the scripts' fields of that name; a button tagged so at height y.
    static GameObject[] Wired(string[] names, float y, params object[] scripts)
    {
        var shown = new GameObject[names.Length];
        for (int k = 0; k < names.Length; k++)
        {
            shown[k] = Scene.Make(names[k]);
            // A y of 0 makes no buttons, so colours wired that way can only be shown by the
            // scripts. Buttons sit at x k - 5, so ten characters span -5 to 4.
            if (y != 0) Scene.Button(names[k], k - 5, y);
            foreach (object s in scripts) Set(s, names[k], shown[k]);
        }
        return shown;
    }

    static void OnlyActive(GameObject[] all, int n, string step)
    {
        // An n of -1 matches no index, so it demands that every object is inactive.
        for (int k = 0; k < all.Length; k++) Assert.True(all[k].activeSelf == (k == n), $"{step}: {all[k].name}");
    }

    static void ClickEach(string[] tags, GameObject[] shown)
    {
        for (int n = 0; n < tags.Length; n++)
        {
            Scene.Click(GameObject.FindWithTag(tags[n]));
            OnlyActive(shown, n, "click " + tags[n]);
        }
    }

    [Fact]
    public void CharacterClick_ShowsOnlyThatCharacter()
    {
        Scene.MainCamera();
        ClickEach(Characters, Wired(Characters, 3, Scene.Make("Select").With<PlayerSelect>()));
    }

    [Fact]
    public void ColourClick_ShowsOnlyThatColour_MenuGoesBack()
    {
        Scene.MainCamera();
        PlayerColor pick = Scene.Make("Pick").With<PlayerColor>();
        pick.cameraMenu = Scene.Make("MenuCam", active: false);
        pick.cameraCharacter = Scene.Make("CharCam");
        ClickEach(Colours, Wired(Colours, 3, pick));
        Scene.Click(Scene.Button("Menu", 0, -3));
        Assert.True(pick.cameraMenu.activeSelf && !pick.cameraCharacter.activeSelf);
    }

    [Fact]
    public void CharacterThenColour_ColoursHiddenUntilAPick()
    {
        Scene.MainCamera();
        GameObject toStart = Scene.Make("ToStart"), none = Scene.Make("NoPlayerButColor");
        PlayerSelecting selecting = toStart.With<PlayerSelecting>();
        ToStartPlayer hint = Scene.Make("Hint").With<ToStartPlayer>();
        PlayerColorGroup group = Scene.Make("Group").With<PlayerColorGroup>();
        hint.ToStart = group.ToStart = toStart;
        group.NoPlayerButColor = none;
        // Colours get no buttons and go into both group and selecting; characters get buttons at y
        // 3 and go into group only.
        GameObject[] colours = Wired(Colours, 0, group, selecting), shown = Wired(Characters, 3, group);
        GameObject[] others = Wired(Enumerable.Range(1, 10).Select(k => "OtherColor" + k).ToArray(), 0, group);

        Engine.Step();
        Assert.True(selecting.enabled && none.activeSelf && toStart.activeSelf);
        OnlyActive(colours, -1, "before a pick");
        OnlyActive(others, -1, "before a pick");
        Scene.Click(GameObject.FindWithTag("Character4"));
        Assert.True(group.color && hint.color && !none.activeSelf);
        OnlyActive(shown, 3, "click Character4");
        Engine.Step();
        Assert.False(selecting.enabled || toStart.activeSelf);
        // After the pick and one more step, Red, at index 0, must be the only colour shown.
        OnlyActive(colours, 0, "after a pick");
        ClickEach(Characters, shown);
    }
}
