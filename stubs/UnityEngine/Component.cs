// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : les composants posés sur un GameObject.

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	//les scripts : le moteur appelle leurs messages (Awake, Start, Update, OnGUI...) par leur nom
	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	//abstrait : on pose un MeshRenderer
	public abstract class Renderer : Component
	{
		public Material material = new Material(Shader.Find("Standard"));
	}

	public class MeshRenderer : Renderer
	{
	}

	/// <summary>
	/// No collisions are computed for this collider here, unlike Unity.
	/// </summary>
	public class BoxCollider : Component
	{
	}

	//le moteur deplace l'objet de velocity * Time.deltaTime apres chaque FixedUpdate
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}
	}
}
