using UnityEngine;

public class SmoothRandom
{
    static FractalNoise s_Noise;

    public static Vector3 GetVector3 (float speed)
    {
        float t = Time.time * 0.01f * speed; // Low time resolution to reduce local swimming and make the values less tide to the actual camera position.
        return new Vector3(Get().HybridMultifractal (t, 15.73f, 0.58f), Get().HybridMultifractal(t, 63.94f, 0.58f), Get().HybridMultifractal(t, 0.2f, 0.58f));
    }

    public static float Get(float speed)
    {
        float t = Time.time * 0.01f * speed;
        // Time is scaled twice, so the rate is Time.time * 0.0001 * speed. For example, speed 1 at
        // 100 s gives t = 0.01.
        return Get().HybridMultifractal(t * 0.01f, 15.7f, 0.65f); // Lower time resolution
    }

    static FractalNoise Get()
    {
        if (s_Noise == null)
        {
            // Created once and shared by every caller.
            s_Noise = new FractalNoise(1.27f, 2.04f, 8.36f); // The fractal noise is created on first access
        }
        return s_Noise;
    }
}
