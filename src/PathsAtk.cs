/*
 * Spawns an effect and a paths prefab at each of four target points on start, then pushes each
 * paths clone forward along its target's facing.
 */
using UnityEngine;

[System.Serializable]
public class PathsAtk : MonoBehaviour {
	public GameObject[] paths = new GameObject[4];
	public GameObject[] target = new GameObject[4];
	public GameObject effect;
	void Start ()
	{
		// Needs at least four entries in both paths and target, paired by index.
		for (int i = 0; i < 4;i++)
		{
			Instantiate(effect,
			            target[i].transform.position, target[i].transform.rotation);
			GameObject clone =(GameObject) Instantiate(paths[i],
			                                           target[i].transform.position, target[i].transform.rotation);
			clone.rigidbody.AddForce(clone.transform.forward * 10000);
		}
	}
}
