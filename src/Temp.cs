/*
 * Empty Unity component whose Start and Update callbacks do nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class Temp : MonoBehaviour{

	public void Start(){

	}

	public void Update(){

	}
}
