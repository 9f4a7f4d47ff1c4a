/*
 * Tests Touch_move in the example scene. xUnit builds a new instance, and so a new scene, for each
 * test.
 */
using UnityEngine;
using Xunit;

public class Touch_moveTests
{
    Touch_move move = Example.Scene();

    /// <summary>
    /// The default y of 100 maps to ray y (100 - 300) / 100 = -2, inside the ground box spanning -3
    /// to -1. An x of 0 maps to ray x -4.
    /// </summary>
    float Frames(int frames, int tapCount = 0, float x = 0, float y = 100)
    {
        if (tapCount > 0)
            Input.touches = [new() { tapCount = tapCount, position = new(x, y, 0) }];
        for (int i = 0; i < frames; i++)
            move.FixedFrame();
        return move.player.transform.position.x;
    }

    [Fact]
    public void TapWalksThere()
    {
        // Screen point (400, 550) gives ray (0, 2.5), which is above every collider, so the player
        // stays at 0.
        Assert.Equal(0, Frames(1, 1, 400, 550));
        Assert.Equal(-0.06f, Frames(1, 1, 0));
        Assert.NotNull(move.object1);
        Assert.Equal(-1.597f, move.player.transform.localScale.x);
        Assert.Equal(-2, Frames(100));
    }

    [Fact]
    public void DoubleTapRunsThere()
    {
        Assert.Equal(-0.16f, Frames(1, 2, 0));
        Assert.Equal(-1.597f, move.player.transform.localScale.x);
    }

    [Fact]
    public void TalkTypesHelloAlex()
    {
        // Screen point (700, 300) gives ray (3, 0), the zombie's centre.
        Frames(18, 1, 700, 300);
        Assert.True(move.text_frame.activeSelf);
        Frames(249);
        Assert.Equal("hello alex", move.txt.text);
        Frames(1);
        Assert.Equal("", move.txt.text);
        Assert.False(move.text_frame.activeSelf);
    }
}
