// Stand-in for FractalNoise (from Unity's procedural examples, not the game's): written here from
// its callers, with noise of its own: gradient noise on a shuffled lattice, summed over octaves as
// a hybrid multifractal.
using System;
using System.Linq;

public class FractalNoise
{
	readonly float[] exponents;
	readonly float lacunarity, octaves;
	readonly int[] lattice = new int[512];

	public FractalNoise(float H, float lacunarity, float octaves)
	{
		this.lacunarity = lacunarity;
		this.octaves = octaves;
		exponents = new float[(int)octaves + 1];
		for (int i = 0; i < exponents.Length; i++)
			exponents[i] = (float)Math.Pow(lacunarity, -i * H);
		var random = new Random(0);
		int[] shuffled = Enumerable.Range(0, 256).OrderBy(i => random.Next()).ToArray();
		for (int i = 0; i < lattice.Length; i++)
			lattice[i] = shuffled[i & 255];
	}

	/// <summary>Smooth noise in about -1..1: each lattice corner's gradient, blended.</summary>
	float Noise(float x, float y)
	{
		int xi = (int)Math.Floor(x), yi = (int)Math.Floor(y);
		float fx = x - xi, fy = y - yi, u = Fade(fx), v = Fade(fy);
		xi &= 255;
		yi &= 255;
		float bottom = Lerp(u, Gradient(xi, yi, fx, fy), Gradient(xi + 1, yi, fx - 1, fy));
		float top = Lerp(u, Gradient(xi, yi + 1, fx, fy - 1), Gradient(xi + 1, yi + 1, fx - 1, fy - 1));
		return Lerp(v, bottom, top);
	}

	float Gradient(int x, int y, float dx, float dy)
	{
		int h = lattice[lattice[x] + y];
		return ((h & 1) == 0 ? dx : -dx) + ((h & 2) == 0 ? dy : -dy);
	}

	static float Fade(float t) { return t * t * t * (t * (t * 6 - 15) + 10); }
	static float Lerp(float t, float a, float b) { return a + t * (b - a); }

	/// <summary>Each octave adds its signal weighted by the ones before it, so smooth areas stay smooth.</summary>
	public float HybridMultifractal(float x, float y, float offset)
	{
		float result = (Noise(x, y) + offset) * exponents[0], weight = result;
		int i = 1;
		for (; i < (int)octaves; i++)
		{
			x *= lacunarity;
			y *= lacunarity;
			weight = Math.Min(weight, 1);
			float signal = (Noise(x, y) + offset) * exponents[i];
			result += weight * signal;
			weight *= signal;
		}
		float remainder = octaves - (int)octaves;
		if (remainder > 0)
			result += remainder * Noise(x * lacunarity, y * lacunarity) * exponents[i];
		return result;
	}
}
