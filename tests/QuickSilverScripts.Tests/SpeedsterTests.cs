using System;
using System.Drawing;
using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

namespace QuickSilver.Tests
{
    /// <summary>
    /// The speedster's rules that run on the stand-in host; what reaches MemoryAccess (the game's
    /// memory) cannot run here.
    /// </summary>
    public class SpeedsterTests
    {
        readonly Ped player;

        public SpeedsterTests()
        {
            StandIn.Reset();
            player = Game.Player.Character;
        }

        static void AssertClose(Vector3 expected, Vector3 actual)
        {
            // A tolerance is used because the velocities come from float vector math.
            Assert.True(expected.DistanceTo(actual) < 0.01f, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void ProofsAndIkAreSwitchedTogether()
        {
            // Proofs are all set to True, and the four IK natives are set to False in arm, head,
            // leg and torso order.
            SpeedsterHelper.SetPedProofs(player);
            SpeedsterHelper.DisablePedIk(player);
            Assert.Equal(new[]
            {
                "SET_ENTITY_PROOFS(" + player.Handle + ", True, True, True, True, True, True, True, True)",
                "SET_PED_CAN_ARM_IK(" + player.Handle + ", False)", "SET_PED_CAN_HEAD_IK(" + player.Handle + ", False)",
                "SET_PED_CAN_LEG_IK(" + player.Handle + ", False)", "SET_PED_CAN_TORSO_IK(" + player.Handle + ", False)"
            }, StandIn.Natives);

            // A new frame clears the recorded natives, so the reset calls are checked on their
            // own.
            StandIn.BeginFrame();
            SpeedsterHelper.ResetPedProofs(player);
            SpeedsterHelper.EnablePedIk(player);
            Assert.Equal("SET_ENTITY_PROOFS(" + player.Handle + ", False, False, False, False, False, False, False, False)", StandIn.Natives[0]);
            Assert.All(StandIn.Natives.Skip(1), native => Assert.EndsWith(", True)", native));
        }

        [Fact]
        public void TheSonicBoomSoundsOncePerCrossingOfTheSpeedOfSound()
        {
            var boomed = false;
            // The boom's one-shot particle effect is counted as the sign that it sounded.
            Func<int> booms = () => StandIn.Natives.Count(n => n.StartsWith("START_PARTICLE_FX_NON_LOOPED_AT_COORD"));

            // At 340 no boom sounds; at 350 one does, so the threshold lies between these speeds.
            player.Velocity = new Vector3(0, 340, 0);
            SpeedsterHelper.BreakSoundBarrier(player, ref boomed);
            Assert.Equal(0, booms());

            player.Velocity = new Vector3(0, 350, 0);
            SpeedsterHelper.BreakSoundBarrier(player, ref boomed);
            // The second call at the same speed adds nothing, because boomed is already true.
            SpeedsterHelper.BreakSoundBarrier(player, ref boomed);
            Assert.Equal(1, booms());
            Assert.True(boomed);

            // Falling below the threshold clears boomed, so the next crossing sounds again and the
            // count reaches 2.
            player.Velocity = new Vector3(0, 100, 0);
            SpeedsterHelper.BreakSoundBarrier(player, ref boomed);
            Assert.False(boomed);
            player.Velocity = new Vector3(0, 350, 0);
            SpeedsterHelper.BreakSoundBarrier(player, ref boomed);
            Assert.Equal(2, booms());
        }

        [Fact]
        public void TheFallVelocityIsTheCurrentSpeedForwardInThePedsFrame()
        {
            player.Velocity = new Vector3(3, 0, -4);
            // The speed is the length of (3, 0, -4), which is 5; scaled by 0.5 it gives 2.5 along
            // the ped's own forward axis.
            Assert.Equal(new Vector3(0, 2.5f, 0), SpeedsterHelper.GetDesiredFallVelocity(player, 0.5f));
        }

        [Fact]
        public void ThePedTurnsToTheMovementAtOnceFirstThenByItsRotationSpeed()
        {
            var initial = false;
            // The first call turns the ped straight to the movement direction, so +X gives heading
            // 270, and sets initial.
            SpeedsterHelper.SetRotation(player, new Vector3(1, 0, 0), 3f, ref initial);
            Assert.True(initial);
            Assert.Equal(270f, player.Heading, 2);

            // Once initial is set, the ped only turns part of the way toward +Y (heading 0): 270
            // becomes 279 at rotation speed 3.
            SpeedsterHelper.SetRotation(player, new Vector3(0, 1, 0), 3f, ref initial);
            Assert.Equal(279f, player.Heading, 2);

            // A zero movement vector leaves the heading as it is.
            SpeedsterHelper.SetRotation(player, Vector3.Zero, 3f, ref initial);
            Assert.Equal(279f, player.Heading, 2);
        }

        [Fact]
        public void TheVelocityLiesOnTheGroundAtTheChosenShareOfTheTopSpeed()
        {
            SpeedsterHelper.SetVelocity(player, 1f, Vector3.WorldUp, 0.5f, 2f);
            // With the ground normal straight up, the velocity lies flat along the ped's forward
            // axis (+Y at heading 0).
            AssertClose(new Vector3(0, 400, 0), player.Velocity);

            var slope = Vector3.Normalize(new Vector3(0, -1, 1));
            SpeedsterHelper.SetVelocity(player, 1f, slope, 0.25f, 1f);
            // On this slope the same forward motion, 100 long here, is projected onto the ground
            // plane, giving 70.71 on both Y and Z.
            AssertClose(new Vector3(0, 70.71f, 70.71f), player.Velocity);

            // Too high above the ground, the ped is pulled down to it; over water it keeps its height.
            SpeedsterHelper.SetVelocity(player, 1.5f, Vector3.WorldUp, 0f, 1f);
            AssertClose(new Vector3(0, 0, -5), player.Velocity);
            SpeedsterHelper.SetVelocity(player, 1.5f, Vector3.WorldUp, 0f, 1f, true);
            AssertClose(Vector3.Zero, player.Velocity);
        }

        [Fact]
        public void ThePunchRushesAtItsTargetAndEndsOnceTheTargetIsGone()
        {
            // The target stands 10 m along +X from the player.
            Entity target = new Ped(new Vector3(10, 0, 1));
            bool played = false, punched = false;
            var initialDistance = 0f;

            // The first update records the starting distance of 10, turns the player to face +X
            // (heading 270) and moves it along X only.
            SpeedsterHelper.UpdatePunch(player, ref target, ref played, ref initialDistance, ref punched);
            Assert.Equal(10f, initialDistance);
            Assert.Equal(270f, player.Heading, 2);
            Assert.True(player.Velocity.X > 0 && player.Velocity.Y == 0);

            target.Delete();
            // Once the target is deleted, the next update clears the target and resets the
            // distance to 0, ending the punch.
            SpeedsterHelper.UpdatePunch(player, ref target, ref played, ref initialDistance, ref punched);
            Assert.Null(target);
            Assert.Equal(0f, initialDistance);
        }

        [Fact]
        public void PickupTakesTheClosestPedAndTheNextPickupLetsItGo()
        {
            // Two peds, at 2 m and 1 m, so the closest one can be told apart.
            var far = new Ped(new Vector3(2, 0, 1));
            var near = new Ped(new Vector3(1, 0, 1));
            Vehicle handObj = null;
            Ped pickupPed = null;
            Entity food = null, projectile = null;

            // With the first flag false nothing is picked up.
            SpeedsterHelper.PickupStuff(player, ref handObj, ref pickupPed, ref food, ref projectile, false, true, true);
            Assert.Null(pickupPed);
            SpeedsterHelper.PickupStuff(player, ref handObj, ref pickupPed, ref food, ref projectile, true, true, true);
            Assert.Same(near, pickupPed);
            Assert.True(near.IsAttachedTo(player));
            Assert.False(far.IsAttachedTo(player));

            // A second pickup while holding a ped detaches it and ragdolls it.
            SpeedsterHelper.PickupStuff(player, ref handObj, ref pickupPed, ref food, ref projectile, true, true, true);
            Assert.Null(pickupPed);
            Assert.False(near.IsAttachedTo(player));
            Assert.Contains("SET_PED_TO_RAGDOLL(" + near.Handle + ", 1000, 1000, 0, 0, 0, 0)", StandIn.Natives);
        }

        [Fact]
        public void APropIsHeldInTheHandAndThrownForward()
        {
            // A ped is closer than the rock, but with the second flag false the prop is taken
            // instead.
            new Ped(new Vector3(1, 0, 1));
            var rock = new Prop(new Vector3(0, 1, 1)) { Model = "prop_rock_4_c" };
            Vehicle handObj = null;
            Ped pickupPed = null;
            Entity food = null, projectile = null;
            // Heading 0 puts the rock straight ahead on +Y, the axis it is then thrown along.
            player.Heading = 0;

            SpeedsterHelper.PickupStuff(player, ref handObj, ref pickupPed, ref food, ref projectile, true, false, true);
            Assert.Same(rock, projectile);
            Assert.Null(pickupPed);
            Assert.True(rock.IsAttachedTo(player));

            // The next call detaches the rock and throws it at 100 along the player's forward
            // axis.
            SpeedsterHelper.PickupStuff(player, ref handObj, ref pickupPed, ref food, ref projectile, true, false, true);
            Assert.Null(projectile);
            Assert.False(rock.IsAttachedTo(player));
            AssertClose(new Vector3(0, 100, 0), rock.Velocity);
        }

        [Fact]
        public void AnAiSpeedsterNearItsTargetStandsAndFacesIt()
        {
            var ped = new Ped(new Vector3(0, 0, 1));
            var ai = new AiController(ped);

            // The target is 3 m along +X, close enough for the ped to stand and face it (heading
            // 270) with no horizontal velocity.
            ai.Update(new Vector3(3, 0, 1));

            Assert.Equal(270f, ped.Heading, 2);
            Assert.Equal(0f, ped.Velocity.X);
            Assert.Equal(0f, ped.Velocity.Y);
            Assert.Contains("SET_ENTITY_COORDS(" + ped.Handle + ", 0, 0, 0, False, False, False, False)", StandIn.Natives);
            Assert.Contains("SET_PED_MOTION_BLUR(" + ped + ", True)", StandIn.Natives);
        }

        [Fact]
        public void AnAiSpeedsterFarFromItsTargetWarpsThereOnlyWhenItIsStuck()
        {
            var ped = new Ped(new Vector3(0, 0, 10));
            var ai = new AiController(ped);
            var target = new Vector3(200, 0, 10);
            // A warp shows up as a SET_ENTITY_COORDS call that puts the ped at the target's X of
            // 200.
            Func<bool> warped = () => StandIn.Natives.Any(n => n.StartsWith("SET_ENTITY_COORDS(" + ped.Handle + ", 200, "));

            // Running half a metre a frame for over 2.5 s is no sign of being stuck.
            for (var frame = 0; frame < 100; frame++)
            {
                // The ped is moved before each frame, so it keeps making progress toward the
                // target.
                ped.Position += new Vector3(0.5f, 0, 0);
                Frames.Run(() => ai.Update(target));
                Assert.False(warped(), "warped in frame " + frame);
            }
            // Standing still that long is.
            for (var frame = 0; frame < 100 && !warped(); frame++)
                Frames.Run(() => ai.Update(target));
            Assert.True(warped());
        }

        [Fact]
        public void AnEffectsColourIsGivenInSharesOfOneAndBeforeTheOneShotEffectStarts()
        {
            // Each channel is sent as its share of 255: 255, 0 and 51 become 1, 0 and 0.2.
            var colour = Color.FromArgb(255, 0, 51);
            Particles.StartParticleFxNonLoopedAtCoord(Particles.CoreFx, "boom", Vector3.Zero, Vector3.Zero, colour, 0.5f);
            player.StartParticleFxNonLoopedOnBone(Particles.CoreFx, "boom", Bone.SKEL_Head, Vector3.Zero, Vector3.Zero, colour, 0.5f);
            player.StartParticleNonLooped(Particles.CoreFx, "boom", Vector3.Zero, Vector3.Zero, colour, 0.5f);

            // Positions of every one-shot start; the colour and alpha natives must be the two
            // calls just before each one.
            var starts = Enumerable.Range(0, StandIn.Natives.Count).Where(i => StandIn.Natives[i].StartsWith("START_PARTICLE_FX_NON_LOOPED")).ToList();
            Assert.Equal(3, starts.Count);
            Assert.All(starts, i => Assert.Equal(new[] { "SET_PARTICLE_FX_NON_LOOPED_COLOUR(1, 0, 0.2)", "SET_PARTICLE_FX_NON_LOOPED_ALPHA(0.5)" },
                StandIn.Natives.Skip(i - 2).Take(2)));

            // A looped effect sends its colour with its handle (7) as soon as BaseColor is set.
            new ParticleFxLooped(7, Particles.CoreFx, "trail", Vector3.Zero, Vector3.Zero).BaseColor = colour;
            Assert.Equal("SET_PARTICLE_FX_LOOPED_COLOUR(7, 1, 0, 0.2)", StandIn.Natives.Last());
        }
    }
}
