/*
 * Checks a scene of tweens by sampling positions after waits. At accepts a position within 0.05
 * either way on x and on y.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TweenTests
    {
        static void At(float x, float y, Transform t)
        {
            Assert.InRange(t.position.x, x - 0.05f, x + 0.05f);
            Assert.InRange(t.position.y, y - 0.05f, y + 0.05f);
        }

        [Fact]
        public void BasicsCubesGoByMinusTwoTwoAndBackForever()
        {
            Shell shell = Play.Start("tween");
            Transform a = Play.Object("cubeA").transform, b = Play.Object("cubeB").transform;
            // The cubes reach (-3, 2) and (-1, 2) near the one-second mark, move on to (-1, 0) and
            // (1, 0) a second later, and are back on the first point after eleven seconds.
            shell.Run("wait 0.98");
            At(-3f, 2f, a);
            At(-1f, 2f, b);
            shell.Run("wait 1");
            At(-1f, 0f, a);
            At(1f, 0f, b);
            shell.Run("wait 9");
            At(-3f, 2f, a);
        }

        [Fact]
        public void SequenceMovesTurnsScalesThenLoopsFourTimesAndStops()
        {
            Shell shell = Play.Start("tween");
            Transform target = Play.Object("target").transform;
            // The sequence moves, turns to 135 degrees, squashes y to 0.2 and comes back. After
            // four loops it rests at (0, -2) with a scale of 1.
            shell.Run("wait 0.98");
            At(2f, 2f, target);
            Assert.Equal(135f, target.eulerAngles.y, 1);
            shell.Run("wait 1");
            At(4f, 2f, target);
            Assert.Equal(0.2f, target.localScale.y, 2);
            shell.Run("wait 2");
            At(0f, -2f, target);
            shell.Run("wait 3");
            At(2f, 2f, target);
            shell.Run("wait 10");
            At(0f, -2f, target);
            Assert.Equal(1f, target.localScale.y, 2);
        }
    }
}
