/*
 * Tests the garage's achievements pop-up, the drink clip sequence with its easter-egg branch, and
 * the frame colour switch, all driven through Play. Each test calls Play.Start(1), which restores
 * every static such as achievements.giveachivement, bikecol.mainint and bikeselect.bikeint to its
 * start value and runs scene 1's first frame, before the test sets its own values. Played sounds
 * are checked by counting their lines in the player log.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of the achievements, the easter egg and the frame colour switch, in the example's garage.</summary>
public class GarageExtrasRuleTests
{
    /// <summary>
    /// Splitting the log on "sound " + clip gives one piece more than there are matches, so a log
    /// naming the clip twice splits into three pieces and returns 2. A clip name that prefixes
    /// others also counts their lines.
    /// </summary>
    static int Sounds(string clip) { return Play.Log.ToString().Split("sound " + clip).Length - 1; }

    [Theory]
    [InlineData(1, "firstmoding", "First MOD!")]
    [InlineData(2, "newtire", "New cool tires!")]
    [InlineData(3, "gotunning", "Tune UP!")]
    public void EachAchievementCodeShowsItsPopUpOnce(int code, string flag, string line)
    {
        Play.Start(1);
        achievements trophies = Play.Find<achievements>();
        achievements.giveachivement = code;
        achievements.achivement = true;
        Play.Run("frame 2");
        // Raising the flag again with the same code must not replay the pop-up: the flag field
        // below stays 1 and only one acA sound is logged.
        achievements.achivement = true;
        Play.Run("frame 2");
        // The flag field is read by name through reflection, so one theory covers all three codes.
        Assert.Equal(1, (int)typeof(achievements).GetField(flag).GetValue(trophies));
        Assert.Equal(line, trophies.achivementline1);
        Assert.Equal(1, Sounds("achievements: acA"));
        Assert.True(achievements.showachivement);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(4)]
    public void UnknownAchievementCodesShowNothing(int code)
    {
        Play.Start(1);
        achievements.giveachivement = code;
        achievements.achivement = true;
        // Forty frames give a pop-up time to start; codes 0 and 4 must leave no sound, no
        // showachivement and no background drawn.
        Play.Run("frame 40");
        Assert.Equal(0, Sounds("achievements: acA"));
        Assert.False(achievements.showachivement);
        Assert.DoesNotContain("achivementbackground", Play.Gui);
    }

    [Fact]
    public void PopUpHidesWhenItsTimerRoundsToZero()
    {
        Play.Start(1);
        achievements trophies = Play.Find<achievements>();
        achievements.giveachivement = 2;
        achievements.achivement = true;
        Play.Run("frame");
        // Starting the countdown at 0.52 puts it just above the rounding point, so the loop
        // reaches the hide frame quickly; frames++ < 100 caps the loop if it never hides.
        trophies.Timer = 0.52f;
        int frames = 0;
        while (achievements.showachivement && frames++ < 100)
        {
            float before = trophies.Timer;
            Play.Run("frame");
            // Each frame the timer is expected to move deltaTime/10 of the way to 0. With a 0.02 s
            // frame, 0.52 becomes about 0.519, which still rounds to 1, so the pop-up stays; on
            // the first frame whose value falls below 0.5 it must hide.
            Assert.Equal(Mathf.Round(Mathf.Lerp(before, 0, Time.deltaTime / 10)) == 0, !achievements.showachivement);
        }
        Assert.False(achievements.showachivement);
        Assert.False(achievements.achivement);
        Play.Run("frame");
        Assert.DoesNotContain("achivementbackground", Play.Gui);
    }

    [Theory]
    [InlineData(1, "easteraudiofull", 1)]
    [InlineData(2, null, 0)]
    public void DrinkSecondClipFollowsTheMainColour(int colour, string clip, int egg)
    {
        Play.Start(1);
        bikecol.mainint = colour;
        Play.Run("mouse drink", "frame 430");
        // The trailing newline limits this count to the plain clip, excluding easteraudioaw and
        // easteraudiofull, which share its prefix.
        Assert.Equal(1, Sounds("drink: easteraudio\n"));
        Assert.Equal(0, Sounds("drink: easteraudioaw"));
        // Colour 1 must add exactly one easteraudiofull line and set the easter egg flag; colour 2
        // must log only the first drink clip within these 430 frames.
        Assert.Equal(clip == null ? 1 : 2, Sounds("drink: "));
        if (clip != null) Assert.Equal(1, Sounds("drink: " + clip));
        Assert.Equal(egg, Play.Find<achievements>().eastereggachivement);
    }

    [Theory]
    [InlineData(0, true, false)]
    [InlineData(1, false, true)]
    [InlineData(2, false, false)]
    public void FrameColourSwitchChangesOnlyTheSelectedBikesMaterial(int bike, bool first, bool second)
    {
        Play.Start(1);
        allagifota fota = Play.Find<allagifota>();
        bikeselect.bikeint = bike;
        // Both materials start red, so a switch to the dark colour shows on whichever one changed.
        fota.fotamat.color = fota.fotazmat.color = new Color(1, 0, 0);
        Play.Run("mouse framecolor", "frame");
        Color dark = new Color(0.03F, 0.03F, 0.03F);
        Assert.Equal(first, fota.fotamat.color == dark);
        Assert.Equal(second, fota.fotazmat.color == dark);
        // The screw sound must play once for every bike value, including 2, where neither material
        // changes.
        Assert.Equal(1, Sounds("Main Camera: audioscrew"));
    }
}
