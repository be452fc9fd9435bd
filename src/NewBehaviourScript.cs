/*
 * Empty behaviour: attaching it has no effect, since Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {

	public virtual void Update() {
	}

    public virtual void Main() {
    }
}
