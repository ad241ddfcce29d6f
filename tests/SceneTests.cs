/*
 * Plays each scene from load to its Next button with the same command strings, then checks which
 * scene is loaded, the level the game manager ends on, and where objects come to rest. Many waits
 * bracket a timed step, such as 3.9 seconds and then 0.2 more, so the test pins the delay near
 * four seconds on both sides.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each scene played through, as the example loads it.</summary>
public class SceneTests : Play
{
    [Fact]
    public void SplashOpensTheMenuAtLevelZeroOnly()
    {
        // At level 0 the splash moves on to MainMenu between 3.9 and 4.1 seconds; at level 3 it is
        // still on Splash after 5 seconds.
        GameManager.Instance.level = 0;
        Run("load Splash", "wait 3.9");
        Assert.Equal("Splash", Loaded);
        Run("wait 0.2");
        Assert.Equal("MainMenu", Loaded);

        GameManager.Instance.level = 3;
        Run("load Splash", "wait 5");
        Assert.Equal("Splash", Loaded);
    }

    [Fact]
    public void LoadingOpensTheSceneOfTheLevel()
    {
        GameManager.Instance.level = 6;
        string output = Run("load Loading", "wait 3.9");
        // Only the output from the load command onward is compared, with carriage returns removed
        // so that either line ending matches; the consent and banner ad calls must come right
        // after the load.
        Assert.StartsWith("load Loading\nad LoadConsent\nad RequestBanner\n", output.Substring(output.IndexOf("load Loading")).Replace("\r", ""));
        Assert.Equal("Loading", Loaded);
        Run("wait 0.2");
        // Level 6 opens Scene5.
        Assert.Equal("Scene5", Loaded);

        GameManager.Instance.level = 0;
        // At level 0, Loading goes to MainMenu instead, within 3.1 seconds.
        Run("load Loading", "wait 3.1");
        Assert.Equal("MainMenu", Loaded);
    }

    [Fact]
    public void SceneOneKneadsTheDoughThenGoesOnToSceneTwo()
    {
        Run("load Scene1", "drag flour 0 -3");
        SceneOne scene = Script<SceneOne>();
        Assert.True(scene.particles[0].activeSelf);
        foreach (string item in new[] { "water", "salt", "suji" })
            Run("wait 4", "drag " + item + " 0 -3");
        Run("wait 5.1");
        Assert.DoesNotContain(scene.particles, effect => effect.activeSelf);
        // Once all four pours finish, every particle effect is off, the flour has moved away to x
        // -10, and the indicator sits at (-5, -3).
        Assert.Equal(-10f, At("flour").x, 2);
        Assert.Equal(-5f, At("ind").x, 2);
        Assert.Equal(-3f, At("ind").y, 2);

        // The steer drop prints its sound and plays the animation named 1.
        string output = Run("drag steer 0 -3");
        Assert.Contains("play steer", output);
        Assert.Contains("animate 1", output);
        Assert.False(scene.steerAndLayer[0].activeSelf);
        Run("wait 8.1");
        Assert.Equal(-10f, At("steer").x, 2);
        Assert.Equal(2.3f, At("Next").x, 2);

        // Next raises the level to 3 and goes through Loading, which opens Scene2 about four
        // seconds later.
        Run("tap Next");
        Assert.Equal(3, GameManager.Instance.level);
        Assert.Equal("Loading", Loaded);
        Run("wait 4.1");
        Assert.Equal("Scene2", Loaded);
    }

    [Fact]
    public void SceneTwoRollsTheDoughAndShowsNext()
    {
        // Calling roller_ind turns off the colliders of the three dough balls within 1.6 seconds.
        Run("load Scene2", "call Scene2 roller_ind", "wait 1.6");
        Assert.All(new[] { "fball-1", "fball-2", "fball-3" }, ball => Assert.False(GameObject.Find(ball).GetComponent<BoxCollider>().enabled));

        GameObject next = Script<SceneTwo>().nextbtn;
        // The next button is still hidden 9.9 seconds after afterRollerBread and can be tapped 0.2
        // seconds later.
        Run("call Scene2 afterRollerBread", "wait 9.9");
        Assert.False(next.activeSelf);
        Run("wait 0.2", "tap nextbtn");
        Assert.Equal(4, GameManager.Instance.level);
        Assert.Equal("Loading", Loaded);
    }

    [Fact]
    public void SceneThreeCutsThreeTimesAndFansTheSlicesOut()
    {
        Run("load Scene3");
        SceneThree scene = Script<SceneThree>();
        // Three calls make three cuts, and the first three slices are shown after 1.1 seconds.
        Run("call Scene3 SlicedPlacement", "call Scene3 SlicedPlacement", "call Scene3 SlicedPlacement", "wait 1.1");
        Assert.True(scene.Sliced.Take(3).All(slice => slice.activeSelf));
        Run("wait 6");
        // The fourth slice has faded to alpha 0.
        Assert.Equal(0f, scene.Sliced[3].GetComponent<tk2dSprite>().color.a);
        // The first three slices fan out 0.2 apart in x, from -1.6, rounded to two places so that
        // float drift does not fail the match.
        Assert.Equal(new[] { -1.6f, -1.4f, -1.2f }, scene.Sliced.Take(3).Select(slice => (float)System.Math.Round(slice.transform.position.x, 2)));
        Run("wait 10");
        // By then Next has come in below x 3.
        Assert.True(At("nextbtn").x < 3f);

        Run("tap nextbtn");
        Assert.Equal(5, GameManager.Instance.level);
    }

    [Fact]
    public void SceneFourCooksAndPlatesTheSlices()
    {
        Run("load Scene4", "tap btn", "wait 4.1");
        SceneFour scene = Script<SceneFour>();
        Assert.True(scene.particleCook.All(flame => flame.activeSelf));
        Assert.True(scene.sliced.All(slice => slice.GetComponent<BoxCollider>().enabled));

        // With counter set straight to 3, every panipuri must be fully opaque 13.1 seconds later.
        Run("set Scene4 counter 3", "wait 13.1");
        Assert.True(scene.panipuri.All(p => p.GetComponent<tk2dSprite>().color.a == 1f));
        // placePanipuri and panipuriOnPlate are called in that order; after 2.1 seconds the plate
        // shows every piece and the spoon none.
        Run("call Scene4 placePanipuri", "call Scene4 panipuriOnPlate", "wait 2.1");
        Assert.True(scene.PanipuriOnPlate.All(p => p.activeSelf));
        Assert.DoesNotContain(scene.panipuriOnSpoon, p => p.activeSelf);
        Assert.Equal(2.2f, At("Next").x, 2);

        Run("tap Next");
        Assert.Equal(6, GameManager.Instance.level);
    }

    [Fact]
    public void SceneFiveMixesSixBowls()
    {
        Run("load Scene5");
        // Each bowl is dropped at (0, 2), four seconds apart; after the last one the spoon settles
        // at (0, 2.86).
        for (int i = 1; i <= 6; i++)
            Run("drag ind_bowl_" + i + " 0 2", "wait 4");
        Run("wait 3.5");
        Assert.Equal(0f, At("spoon").x, 2);
        Assert.Equal(2.86f, At("spoon").y, 2);

        string output = Run("drag spoon 0 1.5");
        Assert.Contains("animate AnimationOfMixing", output);
        // Dropping the spoon plays the mixing animation and hides every ingredient bowl.
        Assert.DoesNotContain(Script<SceneFive>().ingr_bowl, bowl => bowl.activeSelf);
        Run("wait 8.6");
        Assert.Equal(2.3f, At("Next").x, 2);

        Run("tap Next");
        Assert.Equal(7, GameManager.Instance.level);
    }

    [Fact]
    public void SceneSixBlendsSixBowlsOnceWithItsButton()
    {
        Run("load Scene6");
        tk2dButton button = GameObject.Find("btn").GetComponent<tk2dButton>();
        // The button stays disabled until all six bowls are in, each given 6.5 seconds.
        for (int i = 1; i <= 6; i++)
        {
            Assert.False(button.enabled);
            Run("drag ind_bowl_" + i + " 0 3", "wait 6.5");
        }
        Assert.True(button.enabled);

        string output = Run("tap btn", "wait 2");
        Assert.Contains("animate animator", output);
        // One press disables the button, so the blend runs only once.
        Assert.False(button.enabled);
        Run("wait 5.1");
        Assert.Equal(2.3f, At("NextBtn").x, 2);

        Run("tap NextBtn");
        Assert.Equal(8, GameManager.Instance.level);
    }

    [Fact]
    public void SceneEightTakesSixPastesAndSixSauces()
    {
        // One dip into bowl1, followed by six drops at (-1.4, -3), shows all six pastes.
        Run("load Scene8", "touch spoon bowl1");
        for (int i = 0; i < 6; i++)
            Run("drag spoon -1.4 -3");
        SceneEight scene = Script<SceneEight>();
        Assert.True(scene.paste.All(paste => paste.activeSelf));
        // The three-second wait comes before dipping into bowl2 for the sauces.
        Run("wait 3", "touch spoon bowl2");
        for (int i = 0; i < 6; i++)
            Run("drag spoon -1.4 -3");
        Assert.True(scene.sos.All(sos => sos.activeSelf));
        Run("wait 15");
        // After 15 seconds Next is at x 2.3, compared to one decimal place.
        Assert.Equal(2.3f, At("Next").x, 1);

        Run("tap Next");
        // Here the level goes from 8 to 10.
        Assert.Equal(10, GameManager.Instance.level);
    }

    [Fact]
    public void PartialSceneEightTakesSixTaps()
    {
        // Five of the six taps leave Next at x 8.
        Run("load Scen8(partial)", "tap pastebtn", "tap pastebtn", "tap sause", "tap sause", "tap pani", "wait 3");
        Assert.Equal(8f, At("Next").x);
        // The sixth tap brings Next to x 2.3 and moves bowl1 to x -10.
        Run("tap pani", "wait 15");
        Assert.Equal(2.3f, At("Next").x, 1);
        Assert.Equal(-10f, At("bowl1").x, 1);

        Run("tap Next");
        Assert.Equal(11, GameManager.Instance.level);
    }

    [Fact]
    public void SceneNineServesTheDishAndItsFourButtons()
    {
        // The music sound is printed within 0.1 seconds of loading.
        Assert.Contains("play music", Run("load Scene9", "wait 0.1"));
        GameObject eat = Script<Scenenine>().Eat;
        // Tapping the background plays eat and hides Eat; a second tap plays the sound again.
        Assert.Contains("play eat", Run("tap Bg"));
        Assert.False(eat.activeSelf);
        Assert.Contains("play eat", Run("tap Bg"));

        // more and rate each open a store page, and repeat reloads Scene1, so Scene9 is loaded
        // again before home is tapped.
        string output = Run("tap more", "tap rate", "tap repeat");
        Assert.Contains("open https://play.google.com/store/apps/dev?id=", output);
        Assert.Contains("open https://play.google.com/store/apps/details?id=", output);
        Assert.Equal("Scene1", Loaded);
        Run("load Scene9", "tap home");
        Assert.Equal("MainMenu", Loaded);
    }

    [Fact]
    public void EscapeGoesBackOneSceneAndFlipsValue()
    {
        // With Value at 1, Escape goes back from Scene5 to Scene4 and sets Value to 2; a second
        // Escape goes to Scene3 and sets it back to 1.
        PlayerPrefs.SetInt("Value", 1);
        Run("load Scene5", "key Escape");
        Assert.Equal("Scene4", Loaded);
        Assert.Equal(2, PlayerPrefs.GetInt("Value"));
        Run("key Escape");
        Assert.Equal("Scene3", Loaded);
        Assert.Equal(1, PlayerPrefs.GetInt("Value"));
    }
}
