// Stand-in for the Unity engine (Unity 4 API): the built-in components that the scripts use. They record
// what the scripts set; there is no rendering, sound or physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed = 1;
		List<string> triggers = new List<string>();
		Dictionary<string, int> ints = new Dictionary<string, int>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state;

		/// <summary>The triggers set so far, in order.</summary>
		public List<string> Triggers { get { return triggers; } }
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void Play(string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		public AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) { return name == state; }
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Material : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; Host.Records.Add("Play " + gameObject.name); }
		public void Stop() { playing = false; Host.Records.Add("Stop " + gameObject.name); }
		public void PlayOneShot(AudioClip clip) { Host.Records.Add("PlayOneShot " + clip.name); }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera of the first active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return GameObject.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
		/// <summary>Screen to world one to one, moved with the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position + new Vector3(transform.position.x, transform.position.y); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class ParticleSystem : Component { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour
	{
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		/// <summary>Axis-aligned around the transform's position, flat in z so that 2D overlaps ignore depth; empty
		/// when the collider is disabled or its object inactive.</summary>
		public override Bounds bounds
		{
			get
			{
				if (!enabled || !gameObject.activeInHierarchy) return new Bounds(Vector3.zero, Vector3.zero);
				Vector3 p = transform.position;
				return new Bounds(new Vector3(p.x, p.y, 0), size);
			}
		}
	}

	public static class Physics2D
	{
		/// <summary>The enabled collider of an active object in the mask that holds the point: lowest z first, the
		/// one added last on a tie.</summary>
		public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
		{
			return GameObject.scene.SelectMany(g => g.components).OfType<Collider2D>()
				.Where(c => c.enabled && c.gameObject.activeInHierarchy && (layerMask & (1 << c.gameObject.layer)) != 0 && c.bounds.Contains(point))
				.OrderBy(c => c.transform.position.z).ThenByDescending(c => c.serial).FirstOrDefault();
		}
	}
}
