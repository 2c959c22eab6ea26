// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : la place d'un objet, relative a son parent (l'echelle du parent ne compte pas).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Vector3 localPosition;
		private Quaternion localRotation = Quaternion.identity;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = new Vector3(1, 1, 1);

		//l'enfant garde sa place par rapport a son parent quand le parent bouge
		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
					return localPosition;
				return parentTransform.position + Quaternion.Apply(parentTransform.rotation, localPosition);
			}
			set
			{
				if (parentTransform == null)
					localPosition = value;
				else
					localPosition = Quaternion.Apply(parentTransform.rotation.Inverse(), value - parentTransform.position);
			}
		}

		//une rotation (0,0,0,0) se lit comme aucune rotation
		public Quaternion rotation
		{
			get
			{
				if (parentTransform == null)
					return localRotation;
				return Quaternion.Multiply(parentTransform.rotation, localRotation);
			}
			set
			{
				if (parentTransform == null)
					localRotation = value.Normalized();
				else
					localRotation = Quaternion.Multiply(parentTransform.rotation.Inverse(), value.Normalized());
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get { return Quaternion.Apply(rotation, new Vector3(0, 0, 1)); }
		}

		public Vector3 right
		{
			get { return Quaternion.Apply(rotation, new Vector3(1, 0, 0)); }
		}

		//changer de parent garde la place de l'objet dans le monde
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 place = position;
				Quaternion tourne = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = place;
				rotation = tourne;
			}
		}

		//les enfants quittent l'objet et gardent leur place dans le monde
		public void DetachChildren()
		{
			foreach (Transform enfant in children.ToArray())
				enfant.parent = null;
		}

		//tourner autour des axes de l'objet
		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulers.x, eulers.y, eulers.z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Rotate(axis, angle, Space.Self);
		}

		//autour des axes du monde avec Space.World
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.World)
				rotation = Quaternion.Multiply(Quaternion.AngleAxis(angle, axis), rotation);
			else
				rotation = Quaternion.Multiply(rotation, Quaternion.AngleAxis(angle, axis));
		}
	}
}
