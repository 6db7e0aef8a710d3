/*
 * Each frame, turns this object to face the nearest object tagged "Cubes", or the nearest tagged
 * "busstop" when no "Cubes" object exists. Both branches run the same nearest-object scan.
 */
using UnityEngine;

public class Aim : MonoBehaviour {

	void Update () {
	
		if (GameObject.FindWithTag("Cubes") != null) 
			
			{ 	
			print ("cubes");
		
		GameObject[] gos;
 	gos = GameObject.FindGameObjectsWithTag("Cubes");
	GameObject closest;
    float distance = Mathf.Infinity;
    Vector3 position = transform.position;
    foreach (GameObject go in gos) {
        Vector3 diff = go.transform.position - position;
        float curDistance = diff.sqrMagnitude;
        // Squared distances sort the same way as real distances. LookAt runs on every new minimum,
        // so the last call faces the nearest object.
        if (curDistance < distance) {
            closest = go;
            distance = curDistance;
			transform.LookAt(go.transform);
			
        }
    }
		
			
			
			}
		else {
		print ("busstop");
		
		GameObject[] gos;
 	// With no "busstop" objects the array is empty and the rotation stays as it was.
 	gos = GameObject.FindGameObjectsWithTag("busstop");
	GameObject closest;
    float distance = Mathf.Infinity;
    Vector3 position = transform.position;
    foreach (GameObject go in gos) {
        Vector3 diff = go.transform.position - position;
        float curDistance = diff.sqrMagnitude;
        if (curDistance < distance) {
            closest = go;
            distance = curDistance;
			transform.LookAt(go.transform);
			
        }
    }	
			
		}
	}
}
