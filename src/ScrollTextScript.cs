using UnityEngine;

/// <summary>
/// Counts a text up from one number to another.
/// </summary>
public class ScrollTextScript : MonoBehaviour
{
	TextMesh text;
	int from, to;
	float duration, startTime;

	/// <summary>
	/// After the delay, the text counts from from to to over the seconds, and ends on to.
	/// </summary>
	internal static void Scroll(TextMesh text, int from, int to, float seconds, float delay)
	{
		ScrollTextScript scroll = text.gameObject.AddComponent<ScrollTextScript>();
		scroll.text = text;
		scroll.from = from;
		scroll.to = to;
		scroll.duration = seconds;
		scroll.startTime = Time.time + delay;
	}

	void Update()
	{
		if (Time.time < startTime)
			return;
		float t = Mathf.Clamp((Time.time - startTime) / duration, 0, 1);
		text.text = ((int)(from + (to - from) * t)).ToString();
		if (t >= 1)
			Destroy(this);
	}
}
