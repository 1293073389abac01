// Stand-in for UnityEngine's Resources, TextAsset, AudioClip, AudioSource and Collider. Text and sounds
// are read from the Resources folder beside the program; prefabs are the objects under the inactive
// root object named "Resources" that the host builds.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            if (typeof(T) == typeof(GameObject))
            {
                GameObject root = EngineLoop.roots.Find(go => go.name == "Resources");
                Transform prefab = root == null ? null : root.transform.Find(path);
                return prefab == null ? null : (T)(Object)prefab.gameObject;
            }
            if (typeof(T) == typeof(TextAsset) && File.Exists(file + ".txt"))
            {
                return (T)(Object)new TextAsset(File.ReadAllText(file + ".txt")) { name = name };
            }
            if (typeof(T) == typeof(AudioClip) && File.Exists(file + ".wav"))
            {
                return (T)(Object)new AudioClip(File.ReadAllBytes(file + ".wav")) { name = name };
            }
            return null;
        }

        /// <summary>Nothing loaded is held here, so there is nothing to unload.</summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds, from the WAV header: the data chunk's size over the byte rate.</summary>
        public float length { get; }

        internal AudioClip(byte[] wav)
        {
            int byteRate = 0;
            for (int at = 12; at + 8 <= wav.Length; at += 8 + BitConverter.ToInt32(wav, at + 4))
            {
                string chunk = System.Text.Encoding.ASCII.GetString(wav, at, 4);
                if (chunk == "fmt ")
                {
                    byteRate = BitConverter.ToInt32(wav, at + 16);
                }
                else if (chunk == "data")
                {
                    length = (float)BitConverter.ToInt32(wav, at + 4) / byteRate;
                    break;
                }
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        private float endTime = -1f;

        public bool isPlaying
        {
            get { return clip != null && Time.time < endTime; }
        }

        public void Play()
        {
            if (clip != null)
            {
                endTime = Time.time + clip.length;
                EngineLoop.SoundsStarted.Add(clip);
            }
        }

        public void Stop()
        {
            endTime = -1f;
        }

        /// <summary>Plays the clip on a new "One shot audio" object that goes when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject oneShot = new GameObject("One shot audio");
            oneShot.transform.position = position;
            AudioSource source = oneShot.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(oneShot, clip.length);
        }
    }

    /// <summary>A box of the given size about the object's position, in its local units.</summary>
    public class Collider : Component
    {
        public Vector3 size;
    }
}
