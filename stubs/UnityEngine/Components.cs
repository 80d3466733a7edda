// Stand-in for the Unity engine, which is not here and is not rebuilt: the built-in components and
// assets the game's scripts use. Nothing is drawn or heard; each keeps the state a script sets or
// asks for. See README.md.

namespace UnityEngine {

	public class Texture : Object {
	}

	public class Material : Object {
		public Color color = new Color (1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class GUIText : Component {
		public string text = "";
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class GUITexture : Component {
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;

		/// <summary>
		/// True when the screen point lies in the texture's rect: the object's x and y are fractions
		/// of the screen, pixelInset is added in pixels.
		/// </summary>
		public bool HitTest (Vector3 screenPosition) {
			Rect onScreen = new Rect (transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return onScreen.Contains (screenPosition);
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class ParticleEmitter : Component {
	}

	/// <summary>
	/// A box the size of the object's scale, centred on it.
	/// </summary>
	public class Collider : Component {
		public Bounds bounds { get { return new Bounds (transform.position, transform.localScale); } }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {

		/// <summary>
		/// The nearest active collider that the ray passes through.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			foreach (GameObject g in Host.objects) {
				float distance;
				if (g.active && g.collider && g.collider.bounds.IntersectRay (ray, out distance) && (!hitInfo.collider || distance < hitInfo.distance)) {
					hitInfo.collider = g.collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider;
		}
	}

	/// <summary>
	/// An orthographic camera looking along +z from its position.
	/// </summary>
	public class Camera : Component {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject found = Host.objects.Find (g => g.active && g.tag == "MainCamera" && g.GetComponent<Camera> ());
				return found ? found.GetComponent<Camera> () : null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 offset = new Vector3 ((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray (transform.position + offset, Vector3.forward);
		}
	}
}
