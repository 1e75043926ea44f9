/*
 * Tests Rideing's gearbox and brake rules, the Drag countdown, DragAI and DragFinish in scene 2.
 * Most tests set fields directly and call gearbox or brake once, then read Rideing fields and the
 * wheel colliders reached through wheeltorque and wheelfront; the others drive keys, clicks and
 * frames through Play.Run. Statics such as Rideing.netrual, Drag.Go and Drag.DragTimer keep their
 * values between tests only until Play.Start restores them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules of riding, the countdown, the AI bike and the finish, on the example's drag strip.</summary>
public class RaceRuleTests
{
    static Rideing Ride { get { return Play.Find<Rideing>(); } }
    /// <summary>
    /// The colliders are fetched fresh on each use, because each test starts a new scene.
    /// </summary>
    static WheelCollider Rear { get { return Ride.wheeltorque.GetComponent<WheelCollider>(); } }
    static WheelCollider Front { get { return Ride.wheelfront.GetComponent<WheelCollider>(); } }

    [Theory]
    [InlineData(1, 11f, 17f)]
    [InlineData(2, 5.6666665f, 6.3333335f)]
    [InlineData(3, 4.5f, 1.5333333f)]
    [InlineData(4, 3.9473684f, 1.4f)]
    public void GearSetsRpmFromTheRearWheelAndPowerFromEngineRpm(int gear, float rpm, float power)
    {
        Play.Start(2);
        Rideing ride = Ride;
        ride.gear = gear;
        ride.enginerpm = 8;
        // With the rear wheel at 280 rpm and enginerpm 8, gear 1 gives 11 rpm and power 17, and
        // gear 4 gives about 3.947 and 1.4; four decimals absorb float error.
        Rear.rpm = 280;
        ride.gearbox();
        Assert.Equal(rpm, ride.rpm, 4);
        Assert.Equal(power, ride.power, 4);
    }

    [Theory]
    [InlineData(true, 0, true, 5f, 5.4f)]
    [InlineData(false, 0, true, 5f, 5.4f)]
    [InlineData(true, 2, true, 13f, 13f)]
    [InlineData(true, 2, false, 5f, 4.6f)]
    [InlineData(false, 0, false, 2f, 2f)]
    public void NeutralAndGearZeroFreeRevWithoutPower(bool neutral, int gear, bool throttle, float from, float to)
    {
        Play.Start(2);
        Rideing ride = Ride;
        // Neutral or gear 0 frees the revs. With throttle, 5 rises to 5.4, and 13 in neutral stays
        // at 13. Without throttle, 5 falls to 4.6 and 2 stays at 2. Power is zeroed in every row.
        Rideing.netrual = neutral;
        ride.gear = gear;
        ride.accelerate = throttle;
        ride.rpm = from;
        ride.power = 9;
        ride.gearbox();
        Assert.Equal(to, ride.rpm, 4);
        Assert.Equal(0, ride.power);
    }

    [Theory]
    [InlineData(true, true, false, false, 5f, 150f, 0f)]
    [InlineData(false, true, false, false, 5f, 15f, 90f)]
    [InlineData(false, false, true, true, 5f, 3f, 0f)]
    [InlineData(false, false, true, false, 5f, 3f, 0f)]
    [InlineData(false, false, false, true, 5f, 0f, 0f)]
    [InlineData(false, false, false, false, 5f, 15f, 0f)]
    [InlineData(false, false, false, true, 13.5f, 15f, 0f)]
    [InlineData(false, false, false, true, 14.5f, 150f, 0f)]
    public void BrakeTorquesFollowKeysRpmAndNeutral(bool rear, bool front, bool neutral, bool throttle, float rpm, float rearBrake, float frontBrake)
    {
        Play.Start(2);
        Rideing ride = Ride;
        ride.brakeing = rear;
        ride.frontbrake = front;
        Rideing.netrual = neutral;
        ride.accelerate = throttle;
        ride.rpm = rpm;
        // The motor torque 7 and front brake 1 start as non-zero values, so every write that brake
        // makes is visible.
        Rear.motorTorque = 7;
        Front.brakeTorque = 1;
        ride.brake();
        Assert.Equal(rearBrake, Rear.brakeTorque);
        Assert.Equal(frontBrake, Front.brakeTorque);
        // The rear brake is 150 and the motor is cut with the rear key; the front key gives 15
        // rear and 90 front. Neutral gives 3; throttle gives 0 at 5 rpm, 15 at 13.5, and 150 with
        // the motor cut above 14.
        Assert.Equal(rear || rpm > 14 ? 0 : 7, Rear.motorTorque);
    }

    [Fact]
    public void ShiftingHoldsNeutralAndStopsAtZeroAndMaxGears()
    {
        Play.Start(2);
        Rideing ride = Ride;
        Play.Run("down Z", "frame");
        Assert.True(Rideing.netrual);
        Play.Run("up Z", "frame");
        Assert.Equal(0, ride.gear);
        Assert.False(Rideing.netrual);
        // Six up-shifts are enough to reach the top; the gear must stop at maxgears.
        for (int i = 0; i < 6; i++) Play.Run("down A", "frame", "up A", "frame");
        Assert.Equal(ride.maxgears, ride.gear);
    }

    [Fact]
    public void GoComesOnlyWhenTheRoundedTimerReachesZero()
    {
        Play.Start(2);
        // The timer starts at 0.6, which rounds to 1, so Go must wait until a frame begins with
        // the timer below 0.5.
        Drag.DragTimer = 0.6f;
        Play.Run("click 25 315", "frame");
        Drag drag = Play.Find<Drag>();
        int frames = 0;
        while (!Drag.Go && frames++ < 100)
        {
            float before = Drag.DragTimer;
            Play.Run("frame");
            Assert.Equal(Mathf.Round(before) == 0, Drag.Go);
            // Neutral must be held on every frame before Go and released on the frame Go turns on.
            Assert.Equal(!Drag.Go, Rideing.netrual);
        }
        Assert.True(Drag.Go);
        Assert.Equal(0, drag.timer1);
        Assert.False(Drag.firstdrag);
    }

    [Fact]
    public void AiBikeHasNoTorqueBeforeGo()
    {
        Play.Start(2);
        DragAI ai = Play.Find<DragAI>();
        // Thirty frames pass without the drag button, so Go never comes.
        Play.Run("frame 30");
        Assert.False(ai.go);
        Assert.Equal(0, ai.wheel.GetComponent<WheelCollider>().motorTorque);
    }

    [Theory]
    [InlineData(5f, true)]
    [InlineData(10f, true)]
    [InlineData(15f, false)]
    public void AiPowerRisesUpToSpeed20AndFallsAbove(float velocity, bool rises)
    {
        Play.Start(2);
        DragAI ai = Play.Find<DragAI>();
        Drag.Go = true;
        ai.rigidbody.velocity = new Vector3(0, 0, velocity);
        Play.Run("frame");
        // Power is compared with 7: it must rise at speeds 5 and 10, fall at 15, and always equal
        // the wheel's motor torque.
        Assert.Equal(rises, ai.power > 7);
        Assert.Equal(ai.power, ai.wheel.GetComponent<WheelCollider>().motorTorque);
    }

    [Fact]
    public void AiLookShowsOneExhaustOneTyreSetAndEveryOutfit()
    {
        HashSet<int> outfits = new HashSet<int>();
        // Sixty fresh starts re-roll the AI's look; across them, all five outfits 0 to 4 must turn
        // up.
        for (int i = 0; i < 60; i++)
        {
            Play.Start(2);
            DragAI ai = Play.Find<DragAI>();
            Assert.Single(new[] { ai.eksatmisi1, ai.eksatmisi2, ai.eksatmisi3, ai.eksatmisi4 }.Where(e => e.activeSelf));
            Assert.Equal(ai.lastixa1.activeSelf, ai.lastixaP1.activeSelf);
            Assert.Equal(ai.lastixa2.activeSelf, ai.lastixaP2.activeSelf);
            Assert.NotEqual(ai.lastixa1.activeSelf, ai.lastixa2.activeSelf);
            outfits.Add(ai.clothesint);
        }
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, outfits.OrderBy(o => o));
    }

    [Theory]
    [InlineData("AI", "Player", "AI")]
    [InlineData("Player", "AI", "Player")]
    [InlineData("Untagged", "Untagged", null)]
    public void FirstTaggedBikeOverTheLineWins(string firstTag, string secondTag, string winner)
    {
        Play.Start(2);
        Transform first = Play.Find<DragAI>().transform, second = Ride.transform;
        first.gameObject.tag = firstTag;
        second.gameObject.tag = secondTag;
        // The first bike reaches z 99.5 one frame before the second, so the tags alone decide the
        // winner; untagged bikes leave no winner and finish false.
        first.position = new Vector3(1, 0, 99.5f);
        Play.Run("frame");
        second.position = new Vector3(-1, 0, 99.5f);
        Play.Run("frame");
        Assert.Equal(winner, Play.Find<DragFinish>().winner);
        Assert.Equal(winner != null, Play.Find<DragFinish>().finish);
    }
}
