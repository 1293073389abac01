// Stand-in for UnityEngine.Color, UnityEngine.Gradient and GradientColorKey.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color operator +(Color a, Color b)
        {
            return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a);
        }

        public static Color operator *(Color a, Color b)
        {
            return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a);
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    public class Gradient
    {
        /// <summary>Keys in rising time order.</summary>
        public GradientColorKey[] colorKeys { get; set; }

        /// <summary>The colour at time (clamped to the keys), blended linearly between the two keys around it.</summary>
        public Color Evaluate(float time)
        {
            GradientColorKey last = colorKeys[0];
            if (time <= last.time)
            {
                return last.color;
            }
            foreach (GradientColorKey key in colorKeys)
            {
                if (time <= key.time)
                {
                    float t = (time - last.time) / (key.time - last.time);
                    return new Color(
                        last.color.r + (key.color.r - last.color.r) * t,
                        last.color.g + (key.color.g - last.color.g) * t,
                        last.color.b + (key.color.b - last.color.b) * t,
                        last.color.a + (key.color.a - last.color.a) * t);
                }
                last = key;
            }
            return last.color;
        }
    }
}
