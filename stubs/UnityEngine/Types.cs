// Stand-in for the Unity engine: the values, clock, sensor and speaker that src/ uses. No sound plays.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    // The speaker: writes what it plays and stops to standard output.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public int timeSamples;

        /// <summary>
        /// isPlaying stays true until Stop here; in Unity it turns false when the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: Play " + clip.name);
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("sound: Stop " + clip.name);
            isPlaying = false;
        }

        /// <summary>
        /// Ignores volumeScale; Unity scales the one-shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine("sound: PlayOneShot " + clip.name);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public float sqrMagnitude => x * x + y * y + z * z;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Unity's Input.acceleration is read-only; the setter exists only in this stub.
    /// </summary>
    public static class Input
    {
        // The device's accelerometer reading in g, which the host sets.
        public static Vector3 acceleration { get; set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class SerializeField : Attribute { }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
