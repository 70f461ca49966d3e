/*
 * An empty Unity component: its Start and Update do nothing.
 */
using UnityEngine;

public class testSeat : MonoBehaviour {

	void Start () {
        
       
    }
	
	void Update () {


    }

   
}
