/*
 * Plays each scene through Play.Run's clicks, keys, mouse, scroll and send commands and checks
 * what a player would get. Scene 0 covers the language buttons; scene 1 covers the garage menus,
 * shop, paint editor, laptop, extras and server launch; scene 2 covers riding, the countdown, the
 * AI, the finish and the chase camera. Results are read from script fields, Play.Gui's control
 * lines and the sound and server lines in Play.Log. Tests that call Play.Start twice do so to
 * reset money and statics halfway through.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What a player does in each scene, played through the example's scenes.</summary>
public class SceneTests
{
    static DragGarage Garage { get { return Play.Find<DragGarage>(); } }

    [Theory]
    [InlineData(190, 0)]
    [InlineData(400, 1)]
    [InlineData(600, 2)]
    public void LanguageButtonStoresItsLanguageAndLoadsTheGarage(int x, int language)
    {
        Play.Start();
        // The value starts at -1, so the assert proves that the click wrote it.
        translation.bs = -1;
        Play.Run("click " + x + " 245", "frame 2");
        Assert.Equal(language, translation.bs);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Garage);
    }

    [Fact]
    public void GarageStartPutsTheBikeInTheSelectedSlotAndShowsHpAndCc()
    {
        Play.Start(1);
        DragGarage g = Garage;
        // The bike clone must be the only child of slot 1, with bikebody two levels below it;
        // slots 2 to 5 stay inactive and empty.
        Assert.Equal("YamahacryptonxBETA(Clone)", g.bikeslot1.transform.Cast<Transform>().Single().name);
        Assert.Equal(g.bikeslot1.transform, g.bikebody.transform.parent.parent);
        foreach (GameObject slot in new[] { g.bikeslot2, g.bikeslot3, g.bikeslot4, g.bikeslot5 })
        {
            Assert.False(slot.activeSelf);
            Assert.Equal(0, slot.transform.childCount);
        }
        Assert.False(g.tire2_f.activeSelf);
        // Both figures are drawn in the same label rect, as 50cc and 4HP.
        Assert.Contains("label 530,270,100,20 50cc", Play.Gui);
        Assert.Contains("label 530,270,100,20 4HP", Play.Gui);
    }

    [Fact]
    public void TuningTilesOpenTheirMenuTurnTheCameraAndScrollReachesFarTiles()
    {
        Play.Start(1);
        DragGarage g = Garage;
        // 120 frames give the camera time to travel to the suspension view.
        Play.Run("click 180 380", "frame 120");
        Assert.Equal(3, g.scrollmenu);
        Assert.Same(g.bikesuspensionlook, g.rotateto);
        Vector3 stop = g.bikesuspensionlook.position - new Vector3(0.2f, -0.24f, -2.82f);
        Assert.True((g.transform.position - stop).magnitude < 0.1f);
        Vector3 look = (g.bikesuspensionlook.position - g.transform.position).normalized;
        // A dot product above 0.99 keeps the camera within about 8 degrees of facing the target.
        Assert.True(Vector3.Dot(g.transform.forward, look) > 0.99f);
        Play.Run("click 60 380", "frame");
        Assert.Equal(1, g.scrollmenu);
        Assert.Same(g.bikelook, g.rotateto);
        // Scrolling by 880 brings the far tiles on screen, so the click at 740 opens menu 13.
        Play.Run("scroll 880", "frame", "click 740 380", "frame");
        Assert.Equal(13, g.scrollmenu);
    }

    [Fact]
    public void BuyingAnEnginePackTakesTheCostAndRecomputesHp()
    {
        Play.Start(1);
        DragGarage g = Garage;
        Play.Run("click 60 380", "frame", "click 300 380", "frame 2");
        string dialog = Play.Gui;
        Assert.Contains("Engine Tuning Pack 1", dialog);
        Assert.Contains("Current HP and CC: 4 HP 50 CC", dialog);
        Assert.Contains("Total HP and CC: 6.5 HP 80 CC", dialog);
        Assert.Contains("350$", dialog);
        Assert.Contains("Cash:1000$", dialog);
        Play.Run("click 550 316", "frame");
        // 1000 minus the 350 price leaves 650; engine pack 1 takes the bike from 4 HP and 50 cc to
        // 6.5 HP and 80 cc.
        Assert.Equal(650, g.money);
        Assert.Equal(1, g.engine1buy);
        Assert.Equal(1, g.engineint);
        Assert.Equal(6.5f, g.bikehp);
        Assert.Equal(80, g.bikecc);
        Assert.False(g.store);
    }

    [Fact]
    public void FreeOptionsChangeTheBikeAtNoCost()
    {
        Play.Start(1);
        DragGarage g = Garage;
        Play.Run("scroll 880", "frame", "click 380 380", "frame", "click 140 380", "frame");
        Assert.Equal(10, g.scrollmenu);
        Assert.Same(g.handletexture4, g.handlemat.mainTexture);
        // The commands return to the main menu and pick a rim ring texture tile; only selecting
        // owned or free looks must keep the money at 1000.
        Play.Run("scroll 0", "frame", "click 60 380", "frame", "click 780 380", "frame", "scroll 280", "frame", "click 740 380", "frame", "scroll 520", "frame", "click 740 380", "frame");
        Assert.Same(g.rimringt2, g.zantaout.mainTexture);
        Play.Run("scroll 0", "frame", "click 60 380", "frame", "click 60 380", "frame", "scroll 880", "frame", "click 740 380", "frame", "scroll 1200", "frame", "click 180 380", "frame 2");
        Assert.Equal(2, g.colortype);
        Assert.Equal(1000, g.money);
    }

    [Fact]
    public void CustomColourApplyTintsTheTargetAndTakesThePaintCost()
    {
        Play.Start(1);
        DragGarage g = Garage;
        Play.Run("click 780 380", "frame", "scroll 280", "frame", "click 740 380", "frame", "click 260 380", "frame");
        Assert.Equal(61, g.scrollmenu);
        Assert.Equal(4, g.customcolorid);
        // These clicks open the red slider and set it, then two frames update the preview sprite;
        // green and blue stay 0.
        Play.Run("click 700 70", "frame", "click 595 166", "frame 2");
        Color red = new Color32((byte)g.colorsliderr, 0, 0, 255);
        Assert.True(g.colorsliderr > 130);
        Assert.Equal(red, g.customcolorsprite.GetComponent<SpriteRenderer>().color);
        Play.Run("click 615 210", "frame");
        // Apply takes the paint cost of 100 from 1000, paints zantainmat and closes the editor.
        Assert.Equal(900, g.money);
        Assert.Equal(red, g.zantainmat.color);
        Assert.False(g.customcoloreditor);
        Play.Start(1);
        g = Garage;
        // After the restart this opens the engine dialog, cancels it and returns, so the paint
        // menu is reached from a fresh garage.
        Play.Run("click 60 380", "frame", "click 300 380", "frame 2", "click 250 316", "frame 2", "click 60 380", "frame");
        Play.Run("scroll 880", "frame", "click 740 380", "frame", "scroll 280", "frame", "click 740 380", "frame 2");
        Assert.Equal(6, g.customcolorid);
        Assert.Contains("Paint Cost:100$", Play.Gui);
        Play.Run("click 615 210", "frame");
        // Colour 6 shows the same 100 cost, so the money again ends at 900.
        Assert.Equal(900, g.money);
    }

    [Fact]
    public void LaptopGearboxWizardOpensTheSlidersAndCloseShutsThem()
    {
        Play.Start(1);
        DragGarage g = Garage;
        Play.Run("click 100 90", "frame 2");
        Assert.Equal(1, g.shopcustomgear);
        Assert.Same(g.laptopgearbox, g.laptopwindow.mainTexture);
        Assert.Contains("scrollbar 120,80,496,35 10", Play.Gui);
        // The click at 675,48 closes the gearbox window, clears shopcustomgear and removes every
        // slider.
        Play.Run("click 675 48", "frame 2");
        Assert.Equal(0, g.shopcustomgear);
        Assert.DoesNotContain("scrollbar", Play.Gui);
        Play.Run("click 100 170", "frame");
        Assert.Equal(2, g.laptopwindowint);
        Assert.Same(g.laptopedle, g.laptopwindow.mainTexture);
    }

    [Fact]
    public void HHidesAndShowsTheGarageGui()
    {
        Play.Start(1);
        // One full press and release hides the GUI, and the next press brings it back.
        Play.Run("down H", "frame", "up H", "frame");
        Assert.DoesNotContain("scrollmenumainengine", Play.Gui);
        Play.Run("down H", "frame");
        Assert.Contains("scrollmenumainengine", Play.Gui);
    }

    [Fact]
    public void RidingInFirstGearSpeedsUpAndDrivesTheHudSoundAndRider()
    {
        Play.Start(2);
        Rideing ride = Play.Find<Rideing>();
        // A shifts up to first gear, and UpArrow is held for 300 frames of throttle.
        Play.Run("down A", "frame", "up A", "down UpArrow", "frame 300");
        Assert.Equal(1, ride.gear);
        Assert.True(ride.speedo > 3);
        // The exhaust pitch is enginerpm divided by 8.
        Assert.Equal(ride.enginerpm / 4 / 2, ride.exhustaud.pitch);
        Assert.Equal("DragFeetUp", ride.riders.animation.playing);
        Assert.Contains("label 10,430,100,30 Gear:1", Play.Gui);
        Assert.Contains("label 10,370,100,30 Kmh:" + ride.speedo, Play.Gui);
        Play.Run("down Space", "frame 2");
        Assert.True(ride.smoke.GetComponent<ParticleEmitter>().emit);
    }

    [Fact]
    public void DragButtonHoldsNeutralUntilTheCountdownSaysGo()
    {
        Play.Start(2);
        // After the click the countdown holds neutral, and 300 frames later Go must release it.
        Play.Run("click 25 315", "frame 2");
        Assert.True(Drag.firstdrag);
        Assert.True(Rideing.netrual);
        Assert.False(Drag.Go);
        Play.Run("frame 300");
        Assert.True(Drag.Go);
        Assert.False(Rideing.netrual);
    }

    [Fact]
    public void AiBikeDrivesOnlyAfterGo()
    {
        Play.Start(2);
        DragAI ai = Play.Find<DragAI>();
        // Before the drag button is clicked, 60 frames must leave the AI standing still.
        Play.Run("frame 60");
        Assert.Equal(0, ai.rigidbody.velocity.z);
        Play.Run("click 25 315", "frame 400");
        Assert.True(ai.go);
        Assert.True(ai.rigidbody.velocity.z > 0);
    }

    [Fact]
    public void FirstBikeOverTheLineIsShownAsWinner()
    {
        Play.Start(2);
        // With first gear and full throttle for 900 frames, the player must cross first and be
        // named in the label.
        Play.Run("click 25 315", "down A", "frame", "up A", "down UpArrow", "frame 900");
        Assert.Equal("Player", Play.Find<DragFinish>().winner);
        Assert.Contains("label 10,30,100,30 Winner Player", Play.Gui);
    }

    [Fact]
    public void ChaseCameraFollowsTheBike()
    {
        Play.Start(2);
        Play.Run("click 25 315", "down A", "frame", "up A", "down UpArrow", "frame 400");
        Transform bike = GameObject.Find("YamahacryptonxBETA(Clone)").transform;
        Transform cam = Play.Find<Camerabehave>().transform;
        Assert.True(bike.position.z > 10);
        // The camera must sit 6 behind and 2 above the bike, to three decimals.
        Assert.Equal(bike.position.z - 6, cam.position.z, 3);
        Assert.Equal(bike.position.y + 2, cam.position.y, 3);
    }

    [Fact]
    public void AKeepsItsObjectUpright()
    {
        Play.Start(2);
        Transform ai = Play.Find<a>().transform;
        ai.rotation = Quaternion.Euler(20, 30, 40);
        Play.Run("frame");
        Assert.Equal(0, ai.rotation.x, 5);
        Assert.Equal(0, ai.rotation.z, 5);
        Assert.NotEqual(0, ai.rotation.y);
    }

    [Fact]
    public void AchievementPopUpShowsOnceAndOneObjectSurvivesLoads()
    {
        Play.Start(1);
        achievements trophies = Play.Find<achievements>();
        achievements.giveachivement = 1;
        achievements.achivement = true;
        Play.Run("frame 40");
        Assert.Equal(1, trophies.firstmoding);
        Assert.Equal(1, Play.Log.ToString().Split("sound achievements: acA").Length - 1);
        Assert.Equal(0, trophies.animatepos);
        Assert.Contains("label 370,14,100,40 First MOD!", Play.Gui);
        // Reloading scene 1 must replay no sound and keep the same single achievements object.
        Play.Run("load 1", "frame 2");
        Assert.Equal(1, Play.Log.ToString().Split("sound achievements: acA").Length - 1);
        Assert.Same(trophies, Play.Find<achievements>());
        Assert.Single(Object.FindObjectsOfType(typeof(achievements)));
    }

    [Fact]
    public void DrinkPlaysItsClipThenTheAwClipSevenSecondsLater()
    {
        Play.Start(1);
        Play.Run("mouse drink", "frame");
        Assert.EndsWith("sound drink: easteraudio\n", Play.Log.ToString().Replace("\r", ""));
        // The aw clip must not come within 400 frames and must come by 420.
        Play.Run("frame 400");
        Assert.DoesNotContain("easteraudioaw", Play.Log.ToString());
        Play.Run("frame 20");
        Assert.Contains("sound drink: easteraudioaw", Play.Log.ToString());
    }

    [Fact]
    public void FrameColourSwitchTogglesTheGreyWithASound()
    {
        Play.Start(1);
        allagifota fota = Play.Find<allagifota>();
        Play.Run("mouse framecolor", "frame");
        Assert.Equal(new Color(0.6F, 0.6F, 0.6F), fota.fotamat.color);
        Assert.Contains("sound Main Camera: audioscrew", Play.Log.ToString());
        // Each click toggles between the 0.6 grey and the 0.03 dark.
        Play.Run("mouse framecolor", "frame");
        Assert.Equal(new Color(0.03F, 0.03F, 0.03F), fota.fotamat.color);
    }

    [Fact]
    public void FenderSwitchCyclesItsOptionAndLabel()
    {
        Play.Start(1);
        TextMesh label = Play.Find<allagilaspotira>().guitext;
        Play.Run("mouse fender", "frame 2");
        Assert.Equal(1, bikeselect.extrastatus);
        Assert.Equal("xoreis laspotira", label.text);
        // Three clicks cycle through the three labels, and extrastatus ends back at 0.
        Play.Run("mouse fender", "frame 2");
        Assert.Equal("dragster", label.text);
        Play.Run("mouse fender", "frame 2");
        Assert.Equal(0, bikeselect.extrastatus);
        Assert.Equal("me laspotira", label.text);
    }

    [Fact]
    public void AmbientSoundIsMutedWhileTheMusicPlays()
    {
        Play.Start(1);
        AudioSource ambient = GameObject.Find("ambient").audio;
        Play.Run("send music Play", "frame 2");
        Assert.Equal(0, ambient.volume);
        Play.Run("send music Stop", "frame 2");
        // Stopping the music restores the ambient volume to 0.169.
        Assert.Equal(0.169f, ambient.volume);
    }

    [Fact]
    public void LaunchServerStartsA32ConnectionServerOnPort25000()
    {
        Play.Start(1);
        Play.Run("send launcher LaunchServer");
        Assert.True(Network.isServer);
        // The expected NAT setting follows Network.HavePublicAddress: off with a public address,
        // on without one.
        string nat = Network.HavePublicAddress() ? "off" : "on";
        Assert.Contains("server: port 25000, 32 connections, NAT " + nat + ", password YOUR_SERVER_PASSWORD", Play.Log.ToString());
    }
}
