/*
 * Tests DragGarage's shop and its bikechanges recomputation in scene 1. Most tests set public
 * fields directly and call bikechanges, or drive clicks and scrolls through Play.Run and read
 * fields and Play.Gui lines afterwards. Buy reproduces what a tile does: it sets itemid, a cost of
 * 10 and store, then clicks the dialog's Buy button, so every purchase leaves 990 of the starting
 * 1000. Reflection by field name lets one theory cover many owned flags, selectors and materials.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The shop and DragGarage.bikechanges rules, in the example's garage.</summary>
public class GarageRuleTests
{
    /// <summary>
    /// This is looked up on every use rather than cached, because each test starts a new player and
    /// loads the scene again.
    /// </summary>
    static DragGarage Garage { get { return Play.Find<DragGarage>(); } }

    /// <summary>
    /// A missing field makes GetField return null, and a field that is not an int fails the cast;
    /// either way the test fails.
    /// </summary>
    static int Field(object o, string name) { return (int)o.GetType().GetField(name).GetValue(o); }

    /// <summary>Opens the buy dialog for an item as its tile does and clicks Buy.</summary>
    static DragGarage Buy(int id, int tires = 0)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // The tyre code is set before the click because the thin-tyre buys move it from its
        // current value.
        g.tiresint = tires;
        g.itemid = id;
        // A cost of 10 against the starting 1000 gives the 990 that callers check.
        g.itemcost = 10;
        g.store = true;
        // The first frame draws the dialog, so the click at 550,316 hits its Buy button; the last
        // frame lets the garage act on the click.
        Play.Run("frame", "click 550 316", "frame");
        return g;
    }

    [Theory]
    [InlineData(1, "engine1buy", "engineint", 1)]
    [InlineData(2, "engine2buy", "engineint", 2)]
    [InlineData(3, "engine3buy", "engineint", 3)]
    [InlineData(4, "suspension1buy", "suspensionint", 1)]
    [InlineData(5, "suspension2buy", "suspensionint", 2)]
    [InlineData(6, "suspension3buy", "suspensionint", 3)]
    [InlineData(7, "suspension4buy", "suspensionint", 4)]
    [InlineData(8, "gearbox1buy", "gearboxint", 1)]
    [InlineData(9, "gearbox2buy", "gearboxint", 2)]
    [InlineData(10, "gearbox3buy", "gearboxint", 3)]
    [InlineData(11, "gearbox4buy", "gearboxint", 4)]
    [InlineData(12, "exhust1buy", "exhustint", 1)]
    [InlineData(13, "exhust2buy", "exhustint", 2)]
    [InlineData(14, "exhust3buy", "exhustint", 3)]
    [InlineData(15, "exhust4buy", "exhustint", 4)]
    [InlineData(16, "exhust5buy", "exhustint", 5)]
    [InlineData(17, "rim1buy", "rimint", 1)]
    [InlineData(18, "rim2buy", "rimint", 2)]
    [InlineData(19, "rim3buy", "rimint", 3)]
    [InlineData(20, "rim4buy", "rimint", 4)]
    [InlineData(21, "rim5buy", "rimint", 5)]
    [InlineData(22, "rim6buy", "rimint", 6)]
    [InlineData(31, "diskoplaka1buy", "diskoplakaint", 1)]
    [InlineData(32, "diskoplaka2buy", "diskoplakaint", 2)]
    [InlineData(33, "diskoplaka3buy", "diskoplakaint", 3)]
    [InlineData(34, "diskoplaka4buy", "diskoplakaint", 4)]
    [InlineData(35, "diskoplaka5buy", "diskoplakaint", 5)]
    [InlineData(36, null, "lightsint", 1)]
    [InlineData(37, null, "lightsint", 2)]
    [InlineData(38, null, "lightsint", 3)]
    public void BuyingAnItemMarksItOwnedAndSelectsIt(int id, string owned, string selector, int value)
    {
        DragGarage g = Buy(id);
        // Items 36 to 38 are light presets with no owned flag, so for them only the selector is
        // checked.
        if (owned != null) Assert.Equal(1, Field(g, owned));
        Assert.Equal(value, Field(g, selector));
        Assert.Equal(990, g.money);
        Assert.False(g.store);
    }

    [Theory]
    [InlineData(29, 0, 2, "wheel_rear wheel2_front")]
    [InlineData(29, 3, 1, "wheel2_front wheel2_rear")]
    [InlineData(29, 1, 1, "wheel2_front wheel2_rear")]
    [InlineData(30, 0, 3, "wheel_front wheel2_rear")]
    [InlineData(30, 2, 1, "wheel2_front wheel2_rear")]
    [InlineData(30, 3, 3, "wheel_front wheel2_rear")]
    public void ThinTyreBuysMoveTheTyreCode(int id, int from, int to, string shown)
    {
        // The tyre codes, as SelectorsShowTheirParts lists them: 0 is both standard wheels, 1 both
        // wheel2, 2 wheel2 front with a standard rear, and 3 a standard front with a wheel2 rear.
        // Buying 29 moves 0 to 2 and moves 1 or 3 to 1. Buying 30 moves 0 to 3, moves 2 to 1 and
        // leaves 3 unchanged.
        DragGarage g = Buy(id, from);
        Assert.Equal(id == 29 ? 1 : 0, g.tire1buy);
        Assert.Equal(id == 30 ? 1 : 0, g.tire2buy);
        Assert.Equal(to, g.tiresint);
        GameObject[] tyres = { g.tire1_f, g.tire1_b, g.tire2_f, g.tire2_b };
        // The tyres are joined in a fixed order, so the string of active names identifies the
        // shown tyre code.
        Assert.Equal(shown, string.Join(" ", tyres.Where(t => t.activeSelf).Select(t => t.name)));
    }

    [Theory]
    [InlineData(23, "zantainmat", 180, 180, 180)]
    [InlineData(24, "zantainmat", 10, 10, 10)]
    [InlineData(25, "zantainmat", 255, 236, 86)]
    [InlineData(26, "zantaout", 180, 180, 180)]
    [InlineData(27, "zantaout", 25, 25, 25)]
    [InlineData(28, "zantaout", 255, 236, 86)]
    public void RimColourItemsPaintTheRim(int id, string material, byte r, byte gr, byte b)
    {
        DragGarage g = Buy(id);
        // The expected colour is a Color32 converted to Color; 255,236,86 becomes about 1, 0.925
        // and 0.337.
        Assert.Equal((Color)new Color32(r, gr, b, 255), ((Material)g.GetType().GetField(material).GetValue(g)).color);
    }

    [Fact]
    public void TooLittleCashBuysNothingAndCancelCloses()
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.money = 300;
        // With only 300 the engine tile still opens the dialog, but the button at the Buy rect is
        // drawn in its off state.
        Play.Run("click 60 380", "frame", "click 300 380", "frame 2");
        Assert.Contains("button 490,296,129,40 buystorebuyoff", Play.Gui);
        // Clicking the off button must take no money, buy and select nothing, and keep the dialog
        // open.
        Play.Run("click 550 316", "frame");
        Assert.Equal(300, g.money);
        Assert.Equal(0, g.engine1buy);
        Assert.Equal(0, g.engineint);
        Assert.True(g.store);
        // The button at 250,316 is Cancel, which only closes the dialog.
        Play.Run("click 250 316", "frame");
        Assert.False(g.store);
    }

    [Fact]
    public void OwnedAndStockPartsSwitchFree()
    {
        Play.Start(1);
        DragGarage g = Garage;
        // Exhaust 3 is marked owned, so its tile switches to it at once and opens no dialog.
        g.exhust3buy = 1;
        Play.Run("click 420 380", "frame", "click 540 380", "frame");
        Assert.False(g.store);
        Assert.Equal(3, g.exhustint);
        // With engine 0, exhaust 3 brings the base 4 HP to 8.5.
        Assert.Equal(8.5f, g.bikehp);
        // Inside the exhaust menu this tile selects stock, code 0, which must also cost nothing.
        Play.Run("click 180 380", "frame");
        Assert.Equal(0, g.exhustint);
        Assert.Equal(1000, g.money);
    }

    [Theory]
    [InlineData(0, 0, 0, 4, 50)]
    [InlineData(1, 1, 1, 8.8f, 110)]
    [InlineData(2, 2, 2, 19.5f, 205)]
    [InlineData(3, 3, 3, 24.5f, 225)]
    [InlineData(0, 3, 4, 16.5f, 150)]
    public void HpAndCcAreBasePlusEnginePlusExhaust(int type, int engine, int exhaust, float hp, float cc)
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.biketype = type;
        // The test calls resetvisibility and then search after changing biketype and before
        // bikechanges; the gearbox theory follows the same order.
        g.resetvisibility();
        g.search();
        g.engineint = engine;
        g.exhustint = exhaust;
        g.bikechanges();
        // The values are a base for each bike type plus engine and exhaust amounts; type 0 with
        // engine 0 and exhaust 0 gives 4 HP and 50 cc, and with engine 3 and exhaust 4 it gives
        // 16.5 HP and 150 cc. The HP is compared to 4 decimals because sums such as 8.8 are
        // inexact as floats.
        Assert.Equal(hp, g.bikehp, 4);
        Assert.Equal(cc, g.bikecc);
    }

    [Theory]
    [InlineData(0, 0f)]
    [InlineData(1, -0.12f)]
    [InlineData(2, -0.16f)]
    [InlineData(3, -0.21f)]
    [InlineData(4, -0.05f)]
    public void SuspensionPacksSetTheHeightAndCustomLeavesIt(int pack, float height)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // The start value -0.05 matches no pack height except by chance, so the theory shows that
        // packs 0 to 3 overwrite the height, 0 resetting it to 0, while pack 4 leaves the slider's
        // height and sets shopcustomsusp.
        g.bsuspension = -0.05f;
        g.suspensionint = pack;
        g.bikechanges();
        Assert.Equal(height, g.bsuspension);
        Assert.Equal(pack == 4 ? 1 : 0, g.shopcustomsusp);
    }

    [Fact]
    public void CustomSuspensionSliderEasesTheBodyTowardItsHeight()
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.suspension4buy = 1;
        // The custom pack is marked owned, then the suspension menu and its custom tile are
        // opened; two frames let the slider label be drawn.
        Play.Run("click 180 380", "frame", "click 660 380", "frame 2");
        Assert.Contains("label 595,250,193,47 Custom Susp..", Play.Gui);
        // A click near the slider's left end sets the height to about -0.3.
        Play.Run("click 595 290", "frame");
        Assert.Equal(-0.3f, g.bsuspension, 2);
        float before = g.bikebody.transform.localPosition.y;
        Play.Run("frame 60");
        float after = g.bikebody.transform.localPosition.y;
        // After 60 frames the body must have moved down but not yet reached -0.3, showing that it
        // eases toward the height instead of jumping.
        Assert.True(after < before && after > -0.3f);
    }

    [Theory]
    [InlineData(0, 0, 1, 0, 0, 0, 0)]
    [InlineData(0, 2, 1, 0, 0, 0, 0)]
    [InlineData(1, 3, 2, 12, 20, 30, 40)]
    [InlineData(2, 0, 2, 16, 30, 40, 80)]
    [InlineData(2, 1, 2, 14, 27, 36, 60)]
    [InlineData(2, 2, 2, 15, 27, 40, 70)]
    [InlineData(3, 1, 3, 0, 0, 0, 0)]
    public void GearboxLayoutFollowsBikeTypeAndPack(int type, int pack, int layout, float g1, float g2, float g3, float g4)
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.biketype = type;
        g.resetvisibility();
        g.search();
        // Gear 4 starts at -1, so three-gear layout rows can show that gear 4 is left untouched.
        g.bikegear4 = -1;
        g.gearboxint = pack;
        g.bikechanges();
        Assert.Equal(layout, g.bikegearbox);
        // Type 2 with pack 0 gives the four-gear layout with ratios 16, 30, 40 and 80; types 0 and
        // 3 give layouts 1 and 3 with zero ratios.
        Assert.Equal(new[] { g1, g2, g3, layout == 1 ? -1 : g4 }, new[] { g.bikegear1, g.bikegear2, g.bikegear3, g.bikegear4 });
    }

    [Fact]
    public void CustomGearboxShowsItsSlidersInTheGearboxMenu()
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.bikegear1 = 33;
        g.gearboxint = 4;
        // Pack 4 is the custom gearbox, so bikechanges must keep the hand-set 33 and not overwrite
        // it with preset ratios.
        g.bikechanges();
        Assert.Equal(33, g.bikegear1);
        Play.Run("click 300 380", "frame 2");
        Assert.Contains("label 595,30,193,47 Custom Gearbox..", Play.Gui);
        // The custom slider must show the same 33 that is stored in bikegear1.
        Assert.Contains("scrollbar 595,50,193,40 33", Play.Gui);
    }

    [Theory]
    [InlineData("extraint", 0, "extra1 extra2")]
    [InlineData("extraint", 1, "extra2")]
    [InlineData("extraint", 2, "extra1")]
    [InlineData("extraint", 3, "")]
    [InlineData("exhustint", 0, "eksatmisi")]
    [InlineData("exhustint", 1, "eksatmisi1")]
    [InlineData("exhustint", 2, "eksatmisi2")]
    [InlineData("exhustint", 3, "eksatmisi3")]
    [InlineData("exhustint", 4, "eksatmisi4")]
    [InlineData("tiresint", 0, "wheel_front wheel_rear")]
    [InlineData("tiresint", 1, "wheel2_front wheel2_rear")]
    [InlineData("tiresint", 2, "wheel_rear wheel2_front")]
    [InlineData("tiresint", 3, "wheel_front wheel2_rear")]
    public void SelectorsShowTheirParts(string selector, int value, string shown)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // The selector is set by name, so one theory covers three different part groups.
        g.GetType().GetField(selector).SetValue(g, value);
        g.bikechanges();
        GameObject[] parts = selector == "extraint" ? new[] { g.extra1, g.extra2 }
            : selector == "exhustint" ? new[] { g.exhustdef, g.exhust1, g.exhust2, g.exhust3, g.exhust4 }
            : new[] { g.tire1_f, g.tire1_b, g.tire2_f, g.tire2_b };
        Assert.Equal(shown, string.Join(" ", parts.Where(p => p.activeSelf).Select(p => p.name)));
    }

    [Theory]
    [InlineData(0, 255, 255, 255)]
    [InlineData(1, 4, 4, 4)]
    [InlineData(2, 180, 25, 25)]
    [InlineData(3, 25, 39, 180)]
    [InlineData(4, 25, 180, 65)]
    [InlineData(5, 171, 180, 25)]
    [InlineData(6, 58, 58, 58)]
    [InlineData(7, 10, 20, 30)]
    public void LightPresetsTintTheFrontAndBackLights(int preset, byte r, byte gr, byte b)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // Both colours start at 10,20,30. Presets 1 to 6 overwrite them, and preset 7 must keep
        // them.
        g.lightscolor = g.backlightscolor = new Color32(10, 20, 30, 255);
        g.lightsint = g.backlightsint = preset;
        g.bikechanges();
        Color expected = new Color32(r, gr, b, 255);
        Assert.Equal(expected, g.lightmaterialz.color);
        Assert.Equal(expected, g.backlightmaterialx.color);
        // Preset 0 switches both lights to their default textures, and any other preset uses the
        // colour textures.
        Assert.Same(preset == 0 ? g.lightdefz : g.lightcolorz, g.lightmaterialz.mainTexture);
        Assert.Same(preset == 0 ? g.backlightdefx : g.backlightcolort, g.backlightmaterialx.mainTexture);
    }

    [Theory]
    [InlineData(2, "lightmaterialx", "_Color")]
    [InlineData(3, "backlightmaterialc", "_Color")]
    [InlineData(4, "zantainmat", "_Color")]
    [InlineData(5, "zantaout", "_Color")]
    [InlineData(6, "bikecolormain", "_Color")]
    [InlineData(7, "bikecolormain", "_SpecColor")]
    [InlineData(8, "bikecolormetal", "_Color")]
    [InlineData(9, "bikecolor2", "_Color")]
    public void CustomColourGoesToItsTarget(int id, string material, string property)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // Preset 7 keeps an existing light colour, as the preset theory shows, so the custom
        // colour written for ids 2 and 3 is not replaced.
        g.lightsint = g.backlightsint = 7;
        g.customcolorid = id;
        g.colorsliderr = 10;
        // 20.7 must still give a green of 20 in the Color32 below, so slider values are cut to
        // whole bytes rather than rounded.
        g.colorsliderg = 20.7f;
        g.colorsliderb = 30;
        g.bikechanges();
        Color expected = new Color32(10, 20, 30, 255);
        // The colour is read through its named shader property, because id 7 writes
        // bikecolormain's _SpecColor instead of _Color.
        Assert.Equal(expected, ((Material)g.GetType().GetField(material).GetValue(g)).GetColor(property));
    }

    [Fact]
    public void CustomColour9OverridesCarbon()
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.bikecolor2carbonint = 1;
        g.bikechanges();
        Assert.Same(g.carbontexture, g.bikecolor2.mainTexture);
        // Running custom colour 9 once must clear the carbon texture and the carbon flag, and the
        // result must hold after the id returns to 0.
        g.customcolorid = 9;
        g.bikechanges();
        g.customcolorid = 0;
        g.bikechanges();
        Assert.Null(g.bikecolor2.mainTexture);
        Assert.Equal(0, g.bikecolor2carbonint);
    }

    [Theory]
    [InlineData(60, 1)]
    [InlineData(300, 2)]
    [InlineData(420, 3)]
    public void PaintTypeIsReadBackFromTheMaterial(int x, int type)
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.colortype = 0;
        // The commands scroll to the paint tiles, open the paint menu and pick a paint type, then
        // scroll and pick the tile at x; colortype must be read back from the material and
        // colorptype set to 1.
        Play.Run("scroll 880", "frame", "click 740 380", "frame", "click 420 380", "frame", "scroll 1080", "frame", "click " + x + " 380", "frame 2");
        Assert.Equal(type, g.colortype);
        Assert.Equal(1, g.colorptype);
    }

    [Fact]
    public void PearlSpecularColourReadsAsPearl()
    {
        Play.Start(1);
        DragGarage g = Garage;
        Play.Run("scroll 880", "frame", "click 740 380", "frame", "scroll 1080", "frame", "click 180 380", "frame");
        Assert.Equal(7, g.customcolorid);
        // These clicks set the specular slider and press Apply; a pearl specular colour must read
        // back as colorptype 2 while colortype stays 1.
        Play.Run("click 700 118", "frame", "click 615 210", "frame");
        Assert.Equal(2, g.colorptype);
        Assert.Equal(1, g.colortype);
    }

    [Fact]
    public void ApplyWithoutCashChangesNothing()
    {
        Play.Start(1);
        DragGarage g = Garage;
        g.money = 50;
        // 50 is below the 100 paint cost, so Apply must keep the money, leave zantainmat white and
        // keep the editor open.
        Play.Run("click 780 380", "frame", "scroll 280", "frame", "click 740 380", "frame", "click 260 380", "frame", "click 700 70", "frame", "click 615 210", "frame");
        Assert.Equal(50, g.money);
        Assert.Equal(Color.white, g.zantainmat.color);
        Assert.True(g.customcoloreditor);
    }

    [Theory]
    [InlineData(0, 420, 0)]
    [InlineData(1, 300, 1)]
    [InlineData(3, 420, 2)]
    public void InnerRimsNeedExtra1Hidden(int extras, int x, int option)
    {
        Play.Start(1);
        DragGarage g = Garage;
        // Extras 0 shows extra1 and cannot take the inner rims, so its click at 420 leaves option
        // 0. Extras 1 and 3 hide extra1 and get options 1 and 2.
        g.extraint = extras;
        Play.Run("scroll 880", "frame", "click 620 380", "frame 2");
        Assert.Contains("button 360,320,120,120 psalidia2", Play.Gui);
        Play.Run("click " + x + " 380", "frame");
        Assert.Equal(option, g.psalidiaint);
        // Each option moves psalidi 0.4 along x, so option 2 sits at 0.8.
        Assert.Equal(option * 0.4f, g.psalidi.transform.localPosition.x, 4);
        Assert.Equal(option == 0, g.soustaextra1.activeSelf);
        // Only option 0 keeps the default mesh and the visible soustaextra1; the other options
        // leave the mesh null.
        Assert.Equal(option == 0 ? g.psalididefmesh1 : null, g.psalidiobj.GetComponent<MeshFilter>().mesh);
    }
}
