/*
 * Declares an abstract texture type whose subclasses must supply play, stop and pause controls,
 * looping, readiness, duration and an audio clip.
 */
using UnityEngine;

public abstract class MovieTexture : Texture
{
    public abstract void Play();
    public abstract void Stop();
    public abstract void Pause();
    public abstract AudioClip audioClip { get; }
    public abstract bool loop { get; set; }
    public abstract bool isPlaying { get; }
    public abstract bool isReadyToPlay { get; }
    public abstract float duration { get; }
}
