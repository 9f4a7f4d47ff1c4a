/*
 * Builds a scene of a player, a zombie and a ground box around a Touch_move. It then replays
 * console lines of the form "taps x y" as touches, running 500 fixed frames (10 s) per line. It
 * prints each change of txt and, after each line, the player's position and facing.
 */
using System;
using UnityEngine;

public class Example
{
    public static Touch_move Scene()
    {
        GameObject player = new(), zombie = new() { name = "zombie_frame" }, ground = new();
        player.transform.localScale = new(1.597f, 1.597f, 1);
        zombie.transform.position = new(3, 0, 0);
        ground.transform = new() { position = new(0, -2, 0), localScale = new(40, 2, 1) };
        Physics.colliders = [new() { gameObject = zombie }, new() { gameObject = ground }];
        Touch_move move = new() { player = player, text_frame = new(), txt = new() };
        // SendMessage looks up only non-public instance methods, so Start is reached by
        // reflection.
        move.SendMessage("Start");
        return move;
    }

    static void Main()
    {
        Touch_move move = Scene();
        string text = "";
        for (int frame = 1; Console.ReadLine()?.Split(' ') is [var taps, var x, var y]; )
        {
            Input.touches = [new() { tapCount = int.Parse(taps), position = new(float.Parse(x), float.Parse(y), 0) }];
            // frame carries over between input lines, so the printed times keep rising. The touch
            // lasts one frame because FixedFrame clears Input.touches.
            for (int end = frame + 500; frame < end; frame++)
            {
                move.FixedFrame();
                if (move.txt.text != text)
                    Console.WriteLine($"{frame * 0.02:F2} s: \"{text = move.txt.text}\"");
            }
            Console.WriteLine($"player at {move.player.transform.position} facing {move.player.transform.localScale.x}");
        }
    }
}
