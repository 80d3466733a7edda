/*
 * An empty MonoBehaviour: its constructor and Main method do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Client : MonoBehaviour {
    public Client() {
    }
    public virtual void Main() {
    }
}
