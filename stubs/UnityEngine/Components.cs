// Stand-in for Unity's Animator, Camera, Sprite, audio and UI components: they hold what the
// scripts set, for the start and the tests to read. Nothing is drawn or heard; not Unity's.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The bool parameters that the scripts set.</summary>
        public readonly SortedDictionary<string, bool> flags = new SortedDictionary<string, bool>();
        public void SetBool(string name, bool value) => flags[name] = value;
        public bool GetBool(string name) => flags.TryGetValue(name, out var v) && v;
    }

    public class Camera : Behaviour { }

    /// <summary>A blank placeholder for a picture.</summary>
    public class Sprite : Object { }

    /// <summary>A blank placeholder for a sound of the given length.</summary>
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>The clips started since the last Stop, in order.</summary>
        public readonly List<AudioClip> playing = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip, float volumeScale) => playing.Add(clip);
        public void Stop() => playing.Clear();
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        float current;
        public readonly SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Setting a new value calls the listeners, as moving the slider does.</summary>
        public float value
        {
            get => current;
            set { if (value == current) return; current = value; onValueChanged.Invoke(value); }
        }

        public class SliderEvent
        {
            Action<float> listeners;
            public void AddListener(Action<float> call) => listeners += call;
            public void Invoke(float value) => listeners?.Invoke(value);
        }
    }
}
