// Stand-in helper shared by the DOTween and iTween stand-ins: the easing curves that the game names, and each tool's default.
using System;

static class Easing
{
	public static float OutQuad(float t) { return t * (2 - t); }
	public static float OutExpo(float t) { return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t); }

	public static float OutBounce(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1 / d) return n * t * t;
		if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
		return n * (t -= 2.625f / d) * t + 0.984375f;
	}

	public static float OutElastic(float t)
	{
		return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
	}

	public static float InOutElastic(float t)
	{
		const double c = 2 * Math.PI / 4.5;
		if (t <= 0 || t >= 1) return t;
		return (float)(t < 0.5 ? -(Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * c)) / 2 : Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * c) / 2 + 1);
	}
}
