using UnityEngine;

public class SetRenderQue : MonoBehaviour {

    public int SetRenderValue;
	// Use this for initialization
	void Start () {

        // Reading renderer.material gives this object its own material instance, so only it
        // changes queue.
        gameObject.renderer.material.renderQueue = SetRenderValue;
		
	}

}
