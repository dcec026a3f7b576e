using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Every test starts from an empty engine; what the engine prints is kept in Printed.</summary>
    public abstract class GameTest
    {
        protected readonly StringWriter Printed = new StringWriter();

        protected GameTest()
        {
            Engine.Reset();
            Console.SetOut(Printed);
        }

        protected static GameObject Make(string name, params Type[] components)
        {
            var made = new GameObject(name);
            foreach (var type in components) made.AddComponent(type);
            return made;
        }

        /// <summary>A player: the name the game's scripts look for, a body and a collider.</summary>
        protected static GameObject Player() => Make("Player", typeof(Rigidbody), typeof(Collider));

        protected int Count(string printed) => Regex.Matches(Printed.ToString(), Regex.Escape(printed)).Count;

        protected static void Click(string label) => Assert.True(Engine.Click(label), "nothing drawn is labelled " + label);

        protected static bool IsDrawn(string text) => Engine.Drawn.Exists(d => d.Text == text);
    }
}
