// Stand-in for Unity's AudioSource: nothing is heard; a clip is blank, so a source that does not loop stops when its frame ends.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public float pitch = 1;
    public float volume = 1;
    public bool loop;
    bool playing;
    int playedFrame;

    public bool isPlaying { get { return playing && (loop || playedFrame == Engine.frames); } }

    public void Play()
    {
        playing = true;
        playedFrame = Engine.frames;
    }

    public void Stop()
    {
        playing = false;
    }
}
