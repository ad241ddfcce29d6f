/*
 * Checks the edge rules of the scene scripts by driving commands through Run, then reading
 * positions, components, active flags and saved preferences. Each test loads its own scene first,
 * and the Play constructor resets the level to zero, because the engine state is shared between
 * tests that run one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the scenes rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void ADropNeedsTheInsideOfTheBoxAndAMissGoesBack()
    {
        // A drop at y -1.91 falls outside the box, so after the 5-second wait the flour is back at
        // (-5, 2) and can still be dragged.
        Run("load Scene1", "drag flour 0 -1.91", "wait 5");
        GameObject flour = GameObject.Find("flour");
        Assert.Equal(-5f, flour.transform.position.x);
        Assert.Equal(2f, flour.transform.position.y);
        Assert.NotNull(flour.GetComponent<Drag1>());

        // A drop at y -3 lands inside, and the accepted item loses its Drag1 component, so it
        // cannot be picked up again.
        Run("drag flour 0 -3");
        Assert.Null(flour.GetComponent<Drag1>());
    }

    [Fact]
    public void APourKeepsTheOtherItemsFromBeingPickedUp()
    {
        // The water is dropped while the flour is still pouring, so it stays at x -3 and keeps its
        // Drag1.
        Run("load Scene1", "drag flour 0 -3", "drag water 0 -3");
        GameObject water = GameObject.Find("water");
        Assert.Equal(-3f, water.transform.position.x);
        Assert.NotNull(water.GetComponent<Drag1>());

        // Three seconds later the pour has ended, and the same drop is accepted.
        Run("wait 3", "drag water 0 -3");
        Assert.Null(water.GetComponent<Drag1>());
    }

    [Fact]
    public void SceneEightsButtonsCountSixTimesAndNoMore()
    {
        Run("load Scene8");
        // Seven rounds of the three buttons run past the six items of each kind; the extra round
        // must not throw, and every item ends up shown.
        for (int i = 0; i < 7; i++)
            Run("tap pani", "call Scene8 pasteButton", "call Scene8 sosButton");
        Run("wait 1.1");
        SceneEight scene = Script<SceneEight>();
        Assert.True(scene.pani.Concat(scene.paste).Concat(scene.sos).All(item => item.activeSelf));
        // After the 1.1-second wait, each button's x scale is 0.001, compared to three decimal
        // places.
        Assert.All(new[] { "pani", "pastebtn", "sause" }, button => Assert.Equal(0.001f, GameObject.Find(button).transform.localScale.x, 3));
    }

    [Fact]
    public void TheSpoonDeliversOnceWhatItLastDippedIn()
    {
        // Touching bowl1 loads the spoon, and the drop at (-1.4, -3) shows the first paste.
        Run("load Scene8", "touch spoon bowl1", "drag spoon -1.4 -3");
        SceneEight scene = Script<SceneEight>();
        Assert.True(scene.paste[0].activeSelf);
        // A second drop, at (3, -3), does not show the second paste.
        Run("drag spoon 3 -3");
        Assert.False(scene.paste[1].activeSelf);

        Run("touch spoon bowl3", "drag spoon -1.4 -3");
        Assert.True(scene.pani[0].activeSelf);
        // Dipping into bowl3 switches the load to pani, so only the first pani appears and no
        // other item is added.
        Assert.False(scene.pani[1].activeSelf || scene.paste[1].activeSelf || scene.sos[0].activeSelf);
    }

    [Fact]
    public void TheSpoonFollowsThePointerInsideEitherBowl()
    {
        Run("load Scene8");
        GameObject spoon = GameObject.Find("spoon");
        // The press happens with the pointer on the spoon, so each later drag is expected to put
        // the spoon exactly at the pointer.
        Input.mousePosition = spoon.transform.position;
        spoon.SendMessage("OnMouseDown");
        Vector3[] points = { new Vector3(-1f, 0.8f, 0f), new Vector3(-1f, -0.6f, 0f) };
        for (int i = 0; i < points.Length; i++)
        {
            Run("touch spoon bowl" + (i + 1));
            Input.mousePosition = points[i];
            spoon.SendMessage("OnMouseDrag");
            Assert.Equal(points[i], spoon.transform.position);
        }
    }

    [Fact]
    public void TheInterstitialShowsOnEveryOtherVisit()
    {
        // Starting ads at 0 makes the first visit the one that shows the ad; the counter then
        // flips to 1, and back to 0 on the next visit, which shows none.
        PlayerPrefs.SetInt("ads", 0);
        Assert.Contains("ad ShowInterstitial", Run("load Loading", "wait 3.1"));
        Assert.Equal(1, PlayerPrefs.GetInt("ads"));
        Assert.DoesNotContain("ad ShowInterstitial", Run("load Loading", "wait 3.1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ads"));
    }

    [Fact]
    public void TheCookButtonActsOnItsFirstPressOnly()
    {
        Run("load Scene4", "tap btn", "wait 4.1");
        SceneFour scene = Script<SceneFour>();
        // The flames are switched off by hand after the first press, so any flame lit after the
        // second press could only come from that press.
        foreach (GameObject flame in scene.particleCook)
            flame.SetActive(false);
        Run("tap btn", "wait 4.1");
        Assert.DoesNotContain(scene.particleCook, flame => flame.activeSelf);
    }
}
