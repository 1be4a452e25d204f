// Stand-in for iTween (the tweening library): not its code. A tween is a component on the moved
// object that moves it over the given seconds of game time, easing out.
using System;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo }

	public static class Defaults
	{
		public static EaseType easeType = EaseType.easeOutExpo;
	}

	Vector3 from, to;
	float duration, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Move(target, target.transform.position, position, time);
	}

	public static void MoveFrom(GameObject target, Vector3 position, float time)
	{
		Move(target, position, target.transform.position, time);
	}

	/// <summary>Nothing is drawn, so the punch shows nothing and the scale stays as it was.</summary>
	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
	}

	static void Move(GameObject target, Vector3 from, Vector3 to, float time)
	{
		iTween running = target.GetComponent<iTween>();
		if (running)
			Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = to;
		tween.duration = time;
		target.transform.position = from;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Min(1, elapsed / duration);
		transform.position = from + (to - from) * (1 - (float)Math.Pow(2, -10 * t));
		if (t < 1)
			return;
		transform.position = to;
		Destroy(this);
	}
}
