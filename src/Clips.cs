/*
 * Hands out clips from an array, either at random or in order, wrapping back to the first.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Clips
{
    private int i;
    public AudioClip[] clips;

    public AudioClip GetClip(bool random)
    {
        // Sequential mode steps i forward and returns to 0 after the last index; Random.Range with
        // int bounds excludes the upper bound, so any index 0..Length-1 can be drawn.
        i = random ? UnityEngine.Random.Range(0, clips.Length) : (i < clips.Length - 1 ? i + 1 : 0);
        return clips[i];
    }
}
