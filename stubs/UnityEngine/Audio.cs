// Stand-in for the Unity engine, which can't be had here: audio sources, clips and the mixer, with
// nothing heard. A sound played is printed by its clip's name, a mixer value by its name.
using System.Collections;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void Play() => Engine.Log($"sound {clip?.name}{(loop ? " (loop)" : "")}");

        /// <summary>Plays after the delay, with the loop setting it has then.</summary>
        public void PlayDelayed(float delay) => Engine.Run(this, Delayed(delay));

        public void PlayOneShot(AudioClip clip) => Engine.Log($"sound {clip.name}");

        IEnumerator Delayed(float delay)
        {
            yield return new WaitForSeconds(delay);
            Play();
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public bool SetFloat(string name, float value)
        {
            Engine.Log($"mixer {name} {value:0.##} dB");
            return true;
        }
    }
}
