/*
 * Shared math helpers and the enums used across the game. MyMath's angles are radians with 0
 * pointing up the screen (negative Y) and growing clockwise, so GetAngle and GetVector invert each
 * other. WrapAngle360 works in degrees instead. The random helpers share one Random instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Daltevia
{
    static class MyMath
    {
        static Random randomize = new Random();

        /// <summary>
        /// Atan2(X, -Y) makes (0,-1) give 0 and (1,0) give π/2.
        /// </summary>
        public static float GetAngle(Vector2 Vector)
        {
            return (float)(Math.Atan2(Vector.X, -Vector.Y));
        }

        /// <summary>
        /// The inverse of GetAngle: π/2 gives about (1, 0), and 0 gives (0, -1).
        /// </summary>
        public static Vector2 GetVector(float Angle)
        {
            return new Vector2((float)(Math.Sin(Angle)), -(float)(Math.Cos(Angle)));
        }

        /// <summary>
        /// Returns the unit direction from Source toward Target. Equal points give a zero vector,
        /// whose normalization yields NaN components.
        /// </summary>
        public static Vector2 PointTo(Vector2 Source, Vector2 Target)
        {
            Target -= Source;
            Target.Normalize();
            return Target;
        }

        /// <summary>
        /// Both bounds are included, because Next excludes its upper bound: (1, 6) yields 1 to 6.
        /// </summary>
        public static int GetRandomInteger(int Min, int Max)
        {
            return (randomize.Next(Min, Max + 1));
        }

        public static double GetRandomDouble()
        {
            return (randomize.NextDouble());
        }

        /// <summary>
        /// Returns a uniformly random value between a and b.
        /// </summary>
        public static float Lerp(float a, float b)
        {
            return (MathHelper.Lerp(a, b, (float)(randomize.NextDouble())));
        }

        /// <summary>
        /// Adds or subtracts 360 at most once, so only inputs in [-360, 720) land in [0, 360): -90
        /// becomes 270 and 400 becomes 40.
        /// </summary>
        public static float WrapAngle360(float angle)
        {
            if (angle < 0f)
                angle += 360f;
            if (angle >= 360f)
                angle -= 360f;

            return angle;
        }

        /// <summary>
        /// Takes the shortest signed difference, wrapped to [-π, π], and clamps it to ±turnSpeed.
        /// For current 3.0 and desired -3.0, the difference -6.0 wraps to about 0.28. With
        /// turnSpeed 0.1 the result is 3.1, turning the short way across π.
        /// </summary>
        public static float Turn(float currentAngle, float desiredAngle, float turnSpeed)
        {
            float num = MathHelper.WrapAngle(desiredAngle - currentAngle);
            num = MathHelper.Clamp(num, -turnSpeed, turnSpeed);
            return MathHelper.WrapAngle(currentAngle + num);
        }

        public static Color Color_Pastel()
        {
            // Each channel is drawn from 128 to 255, so the colors stay light.
            return (new Color(randomize.Next(128, 256), randomize.Next(128, 256), randomize.Next(128, 256)));
        }

        public static Color Color_All()
        {
            return (new Color(randomize.Next(0, 256), randomize.Next(0, 256), randomize.Next(0, 256)));
        }
    }

    class head
    {
        public float Rotation;
        public Vector2 Position;
        public Vector2 Direction;
        public SpriteEffects Facing;

        public head(Vector2 position, Vector2 direction, SpriteEffects facing)
        {
            Position = position;
            Direction = direction;
            Facing = facing;
        }
    }

    internal enum jump_type
    {
        Arm,
        Head,
        Car
    }

    internal enum boss_type
    {
        Slut,
        Teacher,
        Cop,
        Ghost,
        Skull
    }

    internal enum action
    {
        Standing,
        Walking,
        Sliding,
        Jumping,
        Double_Jumping,
        Attacking,
        Healing,
        Attack_Close,
        Attack_Range,
        Attack_Special,
        Attack_Special_2,
        Attack_Special_3,
        Attack_Special_4,
        Boss_Lead_In,
        Boss_Intro,
        Boss_Intro2,
        Dying
    }

    internal enum pit_type
    {
        Bubble,
        Snake,
        Star,
        Hand,
        Spike
    }

    internal enum attack_stage
    {
        Left_Arm,
        Right_Arm,
        Final
    }

    internal enum fireball_type
    {
        Fireball,
        Laser
    }

    internal enum weapon
    {
        None,
        Claw,
        Knife
    }
    
    internal enum direction
    {
        From_Left,
        From_Right,
        Left,
        Right,
        Up
    }

    internal enum demon
    {
        Goblin,
        Head
    }

    internal enum bullet_type
    {
        Bodies,
        Fireballs,
        Lightning,
        Bubble,
        Star,
        Mist_Balls,
        Eye_Laser
    }

    /// <summary>
    /// Screens that FadeTo switches between. Check_Profile skips its checks while State is Load.
    /// </summary>
    internal enum state
    {
        Load,
        Title,
        Play,
        Splash,
        Highscores,
        Advisory
    }

    internal enum blood_target
    {
        Enemy,
        Boss,
        Girl
    }
}
