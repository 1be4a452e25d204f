using UnityEngine;

/// <summary>
/// On the zombie's image: a dead zombie fades out, and its renderer goes off when it is gone.
/// </summary>
public class ZombieTextureChanger : MonoBehaviour
{
	public float fadeTime = 1;
	float alpha = 1;
	bool fading;

	internal void FadeZombie()
	{
		fading = true;
	}

	void Update()
	{
		if (!fading)
			return;
		alpha = Mathf.Max(0, alpha - Time.deltaTime / fadeTime);
		renderer.material.color = new Color(1, 1, 1, alpha);
		if (alpha <= 0)
		{
			renderer.enabled = false;
			fading = false;
		}
	}
}
