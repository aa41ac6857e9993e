/*
 * Shows textcar for car 0 and textcartwo for car 1, taken from selectCar.selected; for any other
 * value both keep their last state.
 */
using UnityEngine;

public class textureCar : MonoBehaviour {

	private GameObject texture;
	private GameObject texturetwo;

	// Use this for initialization
	void Start () {

		texture = GameObject.Find ("UI Root (3D)/textcar");
		texturetwo = GameObject.Find ("UI Root (3D)/textcartwo");

	}
	
	// Update is called once per frame
	void Update () {

		if (selectCar.selected == 0) {
			texture.SetActive (true);
			texturetwo.SetActive (false);
		} else if (selectCar.selected == 1) {
			texture.SetActive (false);
			texturetwo.SetActive (true);
		}
	}
}
