/*
 * Spawns a bow prefab under this object with a fixed pose and scale. Only the most recent bow is
 * tracked for destroyBow.
 */
using UnityEngine;

public class Bow : MonoBehaviour 
{
	private GameObject newBow;

    public GameObject bowPrefab;
    
	// Use this for initialization
	void Start () 
  {
  }
	
	// Update is called once per frame
	void Update () 
  {
  }
  
  public void makeBow()
  {
    newBow = Instantiate (bowPrefab,transform.position,transform.rotation) as GameObject;
    // The parent is set first so that the local rotation, scale and position below are relative to
    // this transform.
    newBow.transform.parent = transform;
    newBow.transform.localRotation = Quaternion.Euler(-15.8f,-6.3f,-51.2f);
    newBow.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
    newBow.transform.localPosition = new Vector3(0.013f,0.031f,0.588f);
  }
  
  public void destroyBow()
  {
  	Destroy( newBow);
  }
}
