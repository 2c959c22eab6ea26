// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : la base des objets du moteur, Instantiate et Destroy.

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		//copie l'original avec tous ses composants (champs copiés, chaque Renderer avec son propre Material), dans la scene
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copie = new GameObject(source.name + "(Clone)");
			copie.transform.localScale = source.transform.localScale;
			copie.transform.position = position;
			copie.transform.rotation = rotation;
			foreach (Component composant in source.components)
			{
				if (composant is Transform)
					continue;
				Component exemplaire = (Component)composant.MemberwiseClone();
				if (exemplaire is Renderer rendu)
					rendu.material = (Material)rendu.material.MemberwiseClone();
				copie.Attach(exemplaire);
			}
			foreach (Component composant in copie.components.ToArray())
				Host.Send(composant, "Awake");
			return copie;
		}

		//retire l'objet et ses enfants de la scene ; null ne fait rien, un materiau n'a rien a liberer sans rendu
		public static void Destroy(Object obj)
		{
			// Removal is immediate here; Unity destroys the object only after the current frame's
			// update.
			if (obj is GameObject objet)
				objet.Remove();
		}
	}
}
