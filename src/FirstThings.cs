/*
 * An empty MonoBehaviour: its constructor and Main method do nothing.
 */
using UnityEngine;

[System.Serializable]
public class FirstThings : MonoBehaviour {
    public FirstThings() {
    }
    public virtual void Main() {
    }
}
